/*
 * Checks the translation table against the Translate calls in the program's sources, and checks
 * that a missing key or language falls back to the key.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class LanguagesTests
    {
        [Fact]
        public void EveryKeyTheSourcesUseHasEnglishAndPolishText()
        {
            DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
            // Climbs up from the output folder to the first folder holding src. If none exists,
            // dir.Parent becomes null and the loop throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "src")))
                dir = dir.Parent;
            // Captures only literal first arguments of Translate("..."). Keys built at runtime or
            // containing escaped quotes are not seen.
            string[] keys = Directory.GetFiles(Path.Combine(dir.FullName, "src"), "*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "Translate\\(\"([^\"]*)\"").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToArray();
            // Fails if the scan found far fewer keys than the sources use, such as when it reads a
            // wrong src folder.
            Assert.True(keys.Length >= 221);
            // Translate returns the key itself when it lacks a text, so equality with the key
            // marks a missing translation.
            Assert.Empty(keys.Where(k => Languages.Translate(k, "English") == k || Languages.Translate(k, "Polski") == k));
        }

        [Fact]
        public void UnknownKeyOrLanguageGivesTheKey()
        {
            Assert.Equal("no_such_key", Languages.Translate("no_such_key", "English"));
            // An unknown language also gives the key, not the English text.
            Assert.Equal("menu_file", Languages.Translate("menu_file", "Deutsch"));
            Assert.Equal("Plik", Languages.Translate("menu_file", "Polski"));
        }
    }
}
