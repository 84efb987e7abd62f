using System;
using System.IO;
using System.Xml;
using Boomerang.Model.Entities;

namespace Boomerang.Model
{
    /// <summary>
    /// Loads the user's settings file, or defaults when there is none, and writes it back when the
    /// window closes. Elements of the file that this model does not own, such as the update
    /// source, are kept as they are.
    /// </summary>
    public class MainWindowModel
    {
        private const string DefaultLanguageCode = "en";
        private readonly XmlDocument _document = new XmlDocument();

        public MainWindowModel(int maxWidth, int maxHeight)
        {
            Settings = new SettingsModel(DefaultLanguageCode);
            WindowSettings = new WindowSettings
            {
                Width = Math.Min(1024, maxWidth),
                Height = Math.Min(768, maxHeight),
                Left = Math.Max(0, (maxWidth - 1024) / 2),
                Top = Math.Max(0, (maxHeight - 768) / 2)
            };

            var root = LoadSettingsFile(_document);
            if (root == null)
            {
                _document.RemoveAll();
                root = _document.CreateElement("Settings");
                _document.AppendChild(root);
            }
            else
            {
                Settings.ExtractFromXml(root);
                WindowSettings.ExtractFromXml(root);
            }

            UpdateLanguageData();
        }

        /// <summary>
        /// The settings file, under the user's application-data folder.
        /// </summary>
        internal static string SettingsFilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Boomerang", "settings.xml"); }
        }

        public SettingsModel Settings { get; private set; }

        public WindowSettings WindowSettings { get; private set; }

        public string CurrentLanguageCode
        {
            get { return Settings.LanguageSettings.AppliedSettings.UILanguageCode; }
        }

        public UILanguageDefn CurrentLanguage { get; private set; }

        /// <summary>
        /// Reloads the texts of the applied language.
        /// </summary>
        public void UpdateLanguageData()
        {
            CurrentLanguage = new UILanguageDefn(CurrentLanguageCode);
        }

        public void SaveState(int width, int height, int left, int top, bool isMaximised)
        {
            WindowSettings.Width = width;
            WindowSettings.Height = height;
            WindowSettings.Left = left;
            WindowSettings.Top = top;
            WindowSettings.IsMaximised = isMaximised;

            Settings.SaveToXml(_document, _document.DocumentElement);
            WindowSettings.SaveToXml(_document, _document.DocumentElement);

            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFilePath));
            _document.Save(SettingsFilePath);
        }

        /// <summary>
        /// The root element of the settings file, or null when there is none or it cannot be read.
        /// </summary>
        internal static XmlElement LoadSettingsFile(XmlDocument document)
        {
            try
            {
                document.Load(SettingsFilePath);
                return document.DocumentElement;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
