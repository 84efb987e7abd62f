/*
 * Checks what a restart keeps through the settings file: the chosen interface language and the
 * window bounds. It also checks the updater, which reads its source from the same file. The
 * constructor removes the file, so each test starts from defaults, and a model built later in a
 * test reads what an earlier one saved. The updater test writes the file itself, starts a check
 * and waits on the status event.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Boomerang.Model;
using Boomerang.Model.Updater;
using Boomerang.ViewModel;
using Xunit;

namespace Boomerang.Tests
{
    public class SettingsAndUpdateTests
    {
        /// <summary>
        /// XDG_CONFIG_HOME points at a per-process temporary folder, set by the module initializer
        /// before this field is read.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Boomerang", "settings.xml");

        public SettingsAndUpdateTests()
        {
            // File.Delete does nothing when the file is absent, so the first test starts cleanly
            // too.
            File.Delete(SettingsFile);
        }

        [Fact]
        public void J2_ChosenLanguageIsAppliedShownSavedAndRestored()
        {
            var model = new MainWindowModel(1920, 1080);
            Assert.Equal("en", model.CurrentLanguageCode);
            Assert.False(model.CurrentLanguage.IsRightToLeft);
            Assert.Equal("Refrigerant", model.CurrentLanguage.GetTextValue("@refrigerant"));

            model.Settings.LanguageSettings.CurrentSettings.UILanguageCode = "fa";
            // Apply reports true only when the choice differs from the applied one, so the
            // repeated call returns false.
            Assert.True(model.Settings.ApplyLanguageSettings());
            Assert.False(model.Settings.ApplyLanguageSettings());
            // As the main window's view model does on a change: reload, then publish.
            model.UpdateLanguageData();
            CommonViewModel.Current.LanguageDefn = model.CurrentLanguage;
            Assert.True(CommonViewModel.Current.IsRightToLeft);
            Assert.Equal("مبرد", CommonViewModel.Current.LanguageDefn.GetTextValue("@refrigerant"));
            // Saving writes the applied language with the window bounds, and the next model built
            // reads fa from it.
            model.SaveState(800, 600, 10, 20, false);

            var restarted = new MainWindowModel(1920, 1080);
            Assert.Equal("fa", restarted.CurrentLanguageCode);
            Assert.True(restarted.CurrentLanguage.IsRightToLeft);

            restarted.Settings.LanguageSettings.CurrentSettings.UILanguageCode = "en";
            // Revert puts back the last applied value, fa, and reports false once there is nothing
            // to undo.
            Assert.True(restarted.Settings.RevertLanguageSettings());
            Assert.Equal("fa", restarted.Settings.LanguageSettings.CurrentSettings.UILanguageCode);
            Assert.False(restarted.Settings.RevertLanguageSettings());

            restarted.Settings.LanguageSettings.CurrentSettings.UILanguageCode = "en";
            Assert.True(restarted.Settings.ApplyLanguageSettings());
            restarted.UpdateLanguageData();
            CommonViewModel.Current.LanguageDefn = restarted.CurrentLanguage;
            Assert.False(CommonViewModel.Current.IsRightToLeft);
            Assert.Equal("Refrigerant", CommonViewModel.Current.LanguageDefn.GetTextValue("@refrigerant"));
        }

        [Fact]
        public void J19_WindowBoundsAreKeptForTheNextStart()
        {
            var defaults = new MainWindowModel(800, 600);
            // On an 800×600 screen the default window must fit inside it.
            Assert.True(defaults.WindowSettings.Width <= 800 && defaults.WindowSettings.Height <= 600);

            defaults.SaveState(1000, 700, 30, 40, true);

            // Bounds saved on a small screen come back unchanged on a larger one, together with
            // the maximised flag.
            var window = new MainWindowModel(1920, 1080).WindowSettings;
            Assert.Equal(new[] { 1000, 700, 30, 40 }, new[] { window.Width, window.Height, window.Left, window.Top });
            Assert.True(window.IsMaximised);
        }

        [Fact]
        public void J20_UpdaterChecksTheSourceAndCopiesTheNewBuild()
        {
            // With no update source in the file, the check must end stopped.
            Assert.Equal(UpdaterStatus.Stoped, RunCheck(null).Status);

            var source = Directory.CreateTempSubdirectory().FullName;
            // 0.9 must count as no newer than the running build, and 99.0 as newer.
            File.WriteAllText(Path.Combine(source, "version.txt"), "0.9");
            Assert.Equal(UpdaterStatus.NoUpdate, RunCheck(source).Status);

            File.WriteAllText(Path.Combine(source, "version.txt"), "99.0");
            var updater = RunCheck(source);
            Assert.Equal(UpdaterStatus.NewUpdateWaitForUserPermission, updater.Status);

            // The package holds one entry. A successful update places it in the test output
            // folder, where its text is checked and then removed in finally.
            var package = Path.Combine(source, "Boomerang.zip");
            var updated = Path.Combine(AppContext.BaseDirectory, "update-check.txt");
            using (var zip = ZipFile.Open(package, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("update-check.txt").Open()))
            {
                writer.Write("new build");
            }
            try
            {
                updater.UserIssueUpdateCommand();
                Assert.Equal(UpdaterStatus.UpdateSuccessfully, updater.Status);
                Assert.Equal("new build", File.ReadAllText(updated));

                // Without the package, a second attempt must fail rather than keep the earlier
                // success status.
                File.Delete(package);
                updater.UserIssueUpdateCommand();
                Assert.Equal(UpdaterStatus.UpdateFailed, updater.Status);
            }
            finally
            {
                File.Delete(updated);
            }
        }

        /// <summary>
        /// Starts an updater on a settings file naming the source, and waits for its check.
        /// </summary>
        private static Updater RunCheck(string source)
        {
            // The source is an attribute of Update. A null source writes an empty settings
            // document, meaning no source.
            File.WriteAllText(SettingsFile, source == null ? "<Settings />" : $"<Settings><Update Source=\"{source}\" /></Settings>");
            var updater = new Updater();
            var checkedSource = new ManualResetEventSlim();
            // Any status other than Started ends the check. The handler is attached before Start
            // so no change is missed, and a wait of more than ten seconds fails the test.
            updater.StatusChanged += (s, e) =>
            {
                if (updater.Status != UpdaterStatus.Started)
                    checkedSource.Set();
            };
            updater.Start();
            Assert.True(checkedSource.Wait(TimeSpan.FromSeconds(10)));
            return updater;
        }
    }
}
