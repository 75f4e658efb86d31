/*
 * Checks the shared TranslationManager: a language file switches both the static DiaText strings
 * and a form's caption, and setting the English definition back restores the defaults. The finally
 * block resets the active language, so a failing assertion cannot leave the manager translated for
 * other tests.
 */
using System.IO;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using Xunit;

namespace JalvoNix.Tests
{
    /// <summary>The translation rules every form rests on (RALLARIO.Winform TranslationManager).</summary>
    public class TranslationTests
    {
        [Fact]
        public void NamesListTranslatableFieldsAndLanguageTextsAreAppliedThenRestored()
        {
            // The CSV import takes its column captions from these names.
            Assert.Equal("Card ID", ImportDescriptions.Descriptions["rshCardID"]);

            var manager = TranslationManager.Manager;
            LanguageDefinition english = manager.LanguageDefinitionCollection[0];
            var other = new LanguageDefinition { Name = "Test", Code = "TS", File = "TS-test.xml" };
            // The file goes to the application base directory under the definition's File name.
            // Sections are keyed by full type name, and each Key names a member or a control.
            File.WriteAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, other.File),
                "<Texts><Section Name=\"RALLARIO.Winform.Translations.DiaText\"><Text Key=\"OK\">Okej</Text></Section>" +
                "<Section Name=\"System.Windows.Forms.Form\"><Text Key=\"Form1\">Okno</Text></Section></Texts>");
            try
            {
                manager.ActiveLanguage = other;
                // DiaText values change only when LoadStrings runs after a switch, so it is called
                // again after each change of language.
                new DiaText().LoadStrings();
                Assert.Equal("Okej", DiaText.OK);
                var form = new Form { Name = "Form1", Text = "Window" };
                TranslationManager.LoadStrings(form);
                Assert.Equal("Okno", form.Text);

                manager.ActiveLanguage = english;
                new DiaText().LoadStrings();
                Assert.Equal("OK", DiaText.OK);
            }
            finally
            {
                manager.ActiveLanguage = english;
            }
        }
    }
}
