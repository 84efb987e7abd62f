/*
 * Collects every text key the program uses and checks that each supported interface language gives
 * each key a real text. Each kind of file has its own pattern for finding keys. The keys from all
 * three kinds are merged without duplicates before the lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Boomerang.Model.Entities;
using Xunit;

namespace Boomerang.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// The "@keys" in the program's string literals, its views and its data files.
        /// </summary>
        private static string[] UsedKeys()
        {
            var src = AppContext.BaseDirectory;
            // Walks up from the test output folder until it finds the solution file, because the
            // sources lie under that file's src folder.
            while (!File.Exists(Path.Combine(src, "Boomerang.sln")))
                src = Path.GetDirectoryName(src);
            src = Path.Combine(src, "src");

            string[] Find(string pattern, string regex) => Directory.GetFiles(src, pattern, SearchOption.AllDirectories)
                .Where(i => !i.Contains(Path.DirectorySeparatorChar + "obj" + Path.DirectorySeparatorChar) && !i.Contains(Path.Combine("Model", "Languages")))
                .SelectMany(i => Regex.Matches(File.ReadAllText(i), regex, RegexOptions.Multiline).Select(m => m.Groups[1].Value))
                .ToArray();

            return Find("*.cs", "\"(@[a-z][a-z0-9_]*)\"")
                .Concat(Find("*.xaml", "[\\s='\"{](@[a-z][a-z0-9_]*)"))
                .Concat(Find("*.txt", "(?:^|\\t)(@[a-z][a-z0-9_]*)(?=\\t|\\r?$)"))
                .Distinct().ToArray();
        }

        [Fact]
        public void EveryKeyInTheSourcesViewsAndDataHasAnEnglishAndAPersianText()
        {
            var keys = UsedKeys();
            Assert.Contains("@refrigerant", keys);
            Assert.Contains("@tehran", keys);

            foreach (var code in UILanguageDefn.AllSupportedLanguageCodes)
            {
                var language = new UILanguageDefn(code);
                // A key fails when its text is blank or equals the key itself.
                Assert.Empty(keys.Where(i => string.IsNullOrWhiteSpace(language.GetTextValue(i)) || language.GetTextValue(i) == i));
            }
        }
    }
}
