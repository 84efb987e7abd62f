using System.Xml;
using Boomerang.Model.Entities;

namespace Boomerang.Model
{
    /// <summary>
    /// One language setting: the UI language code.
    /// </summary>
    public class LanguageSettingsInfo : ISettingsInfo
    {
        public string UILanguageCode { get; set; }

        public bool SetValues(ISettingsInfo other)
        {
            var language = other as LanguageSettingsInfo;
            if (language == null)
            {
                return false;
            }

            UILanguageCode = language.UILanguageCode;
            return true;
        }

        public bool IsEqualTo(ISettingsInfo other)
        {
            var language = other as LanguageSettingsInfo;
            return language != null && language.UILanguageCode == UILanguageCode;
        }
    }

    /// <summary>
    /// The language being chosen (CurrentSettings) and the one in use (AppliedSettings); only the
    /// applied one is saved.
    /// </summary>
    public class LanguageSettings : ISettingsSerialiser
    {
        private const string ElementName = "Language";

        public LanguageSettings(string languageCode)
        {
            CurrentSettings = new LanguageSettingsInfo { UILanguageCode = languageCode };
            AppliedSettings = new LanguageSettingsInfo { UILanguageCode = languageCode };
        }

        public LanguageSettingsInfo CurrentSettings { get; private set; }

        public LanguageSettingsInfo AppliedSettings { get; private set; }

        public void SaveToXml(XmlDocument targetDocument, XmlElement targetElement)
        {
            var old = targetElement[ElementName];
            if (old != null)
            {
                targetElement.RemoveChild(old);
            }

            var element = targetDocument.CreateElement(ElementName);
            element.SetAttribute("Code", AppliedSettings.UILanguageCode);
            targetElement.AppendChild(element);
        }

        public bool ExtractFromXml(XmlElement parentElement)
        {
            var element = parentElement[ElementName];
            if (element == null || !UILanguageDefn.AllSupportedLanguageCodes.Contains(element.GetAttribute("Code")))
            {
                return false;
            }

            AppliedSettings.UILanguageCode = element.GetAttribute("Code");
            CurrentSettings.SetValues(AppliedSettings);
            return true;
        }
    }

    /// <summary>
    /// The user's settings; the language is chosen first and takes effect when applied.
    /// </summary>
    public class SettingsModel : ISettingsSerialiser
    {
        public SettingsModel(string languageCode)
        {
            LanguageSettings = new LanguageSettings(languageCode);
        }

        public LanguageSettings LanguageSettings { get; private set; }

        /// <summary>
        /// Makes the chosen language the applied one; true when that changed it.
        /// </summary>
        public bool ApplyLanguageSettings()
        {
            if (LanguageSettings.AppliedSettings.IsEqualTo(LanguageSettings.CurrentSettings))
            {
                return false;
            }

            return LanguageSettings.AppliedSettings.SetValues(LanguageSettings.CurrentSettings);
        }

        /// <summary>
        /// Sets the chosen language back to the applied one; true when that changed it.
        /// </summary>
        public bool RevertLanguageSettings()
        {
            if (LanguageSettings.CurrentSettings.IsEqualTo(LanguageSettings.AppliedSettings))
            {
                return false;
            }

            return LanguageSettings.CurrentSettings.SetValues(LanguageSettings.AppliedSettings);
        }

        public void SaveToXml(XmlDocument targetDocument, XmlElement targetElement)
        {
            LanguageSettings.SaveToXml(targetDocument, targetElement);
        }

        public bool ExtractFromXml(XmlElement parentElement)
        {
            return LanguageSettings.ExtractFromXml(parentElement);
        }
    }
}
