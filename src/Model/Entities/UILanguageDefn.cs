using System.Collections.Generic;
using System.Reflection;
using Boomerang.Model.Utility;

namespace Boomerang.Model.Entities
{
    /// <summary>
    /// The texts of one UI language, read from its embedded data file
    /// ("Boomerang.Model.Languages.&lt;code&gt;.txt", columns Key and Text).
    /// </summary>
    public class UILanguageDefn
    {
        /// <summary>
        /// Index 0 is English and index 1 is Persian; the home page relies on this order.
        /// </summary>
        public static readonly List<string> AllSupportedLanguageCodes = new List<string> { "en", "fa" };

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public UILanguageDefn(string languageCode)
        {
            LanguageCode = languageCode;

            var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("Boomerang.Model.Languages.{0}.txt", languageCode));
            foreach (dynamic row in new TextDataReader<dynamic>(stream).GetRawData())
            {
                _texts[(string)row.Key] = (string)row.Text;
            }
        }

        public string LanguageCode { get; private set; }

        public bool IsRightToLeft
        {
            get { return LanguageCode == "fa"; }
        }

        /// <summary>
        /// The text for a key given with its "@"; an unknown key is given back as it is.
        /// </summary>
        public string GetTextValue(string key)
        {
            string text;
            return key != null && _texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
