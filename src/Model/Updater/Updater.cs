using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Xml;

namespace Boomerang.Model.Updater
{
    /// <summary>
    /// Updates the program from a folder (local or a network share) named in the settings file,
    /// as &lt;Update Source="..." IsSilent="false"/&gt;. The folder holds version.txt, the newest
    /// version, and Boomerang.zip, that build's files.
    /// </summary>
    public class Updater
    {
        private const string VersionFileName = "version.txt";
        private const string PackageFileName = "Boomerang.zip";
        private readonly string _source;

        public Updater()
        {
            var root = MainWindowModel.LoadSettingsFile(new XmlDocument());
            var element = root != null ? root["Update"] : null;
            if (element != null)
            {
                _source = element.GetAttribute("Source");
                IsSilentUpdate = element.GetAttribute("IsSilent") == "true";
            }
        }

        public event EventHandler StatusChanged;

        public UpdaterStatus Status { get; private set; }

        /// <summary>
        /// A silent update starts as soon as a newer version is found, without asking.
        /// </summary>
        public bool IsSilentUpdate { get; private set; }

        /// <summary>
        /// Reports Started, then checks the source off the calling thread.
        /// </summary>
        public void Start()
        {
            SetStatus(UpdaterStatus.Started);
            new Thread(CheckForUpdate) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Copies the package's files over the program folder; a file in use is renamed aside first.
        /// </summary>
        public void UserIssueUpdateCommand()
        {
            SetStatus(UpdaterStatus.Updating);
            try
            {
                var programFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                using (var package = ZipFile.OpenRead(Path.Combine(_source, PackageFileName)))
                {
                    foreach (var entry in package.Entries)
                    {
                        if (string.IsNullOrEmpty(entry.Name))
                        {
                            continue;
                        }

                        var target = Path.Combine(programFolder, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        if (File.Exists(target))
                        {
                            var aside = target + ".old";
                            File.Delete(aside);
                            File.Move(target, aside);
                        }
                        entry.ExtractToFile(target);
                    }
                }
                SetStatus(UpdaterStatus.UpdateSuccessfully);
            }
            catch (Exception)
            {
                SetStatus(UpdaterStatus.UpdateFailed);
            }
        }

        private void CheckForUpdate()
        {
            try
            {
                if (string.IsNullOrEmpty(_source))
                {
                    SetStatus(UpdaterStatus.Stoped);
                    return;
                }

                var newest = new Version(File.ReadAllText(Path.Combine(_source, VersionFileName)).Trim());
                if (newest <= Assembly.GetExecutingAssembly().GetName().Version)
                {
                    SetStatus(UpdaterStatus.NoUpdate);
                }
                else if (IsSilentUpdate)
                {
                    UserIssueUpdateCommand();
                }
                else
                {
                    SetStatus(UpdaterStatus.NewUpdateWaitForUserPermission);
                }
            }
            catch (Exception)
            {
                SetStatus(UpdaterStatus.Stoped);
            }
        }

        private void SetStatus(UpdaterStatus status)
        {
            Status = status;
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
