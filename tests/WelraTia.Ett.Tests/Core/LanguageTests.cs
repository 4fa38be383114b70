/*
 * Tests the translator singleton. Each test writes or reuses a language file in the folder of the
 * Core assembly, loads it and checks the translated text, the fallback for missing text, the
 * saving of edited text, or a CSV export and import round trip. Each test changes shared state:
 * the loaded language, the editor delegate, and in the last test deutsch.lan on disk. A finally
 * block puts that state back, so the tests that follow see "deutsch" with no editor set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelraTia.Ett.Tests.Knx;
using Xunit;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Language.Forms;
using ZALNOVIO.ETT.Language.Translate;

namespace WelraTia.Ett.Tests.Core
{
    // The translator is the program's one instance: these tests load other languages and load
    // "deutsch" again at the end, so they run apart from the others.
    [Collection("Knx")]
    public class LanguageTests
    {
        // The translator reads <name>.lan from the folder of the Core assembly.
        static readonly string s_Dir = Path.GetDirectoryName(AssemblyInfo.AssemblyPath());

        /// <summary>
        /// Builds a minimal language file. The root carries the name, key, English and native
        /// names. The body nests the lookup path as elements, and the last element holds the text
        /// in an output attribute. A file with the same name is overwritten.
        /// </summary>
        static void WriteLan(string name, string body)
        {
            File.WriteAllText(Path.Combine(s_Dir, name + ".lan"),
                "<ZALNOVIO.ETT.ETTCore.Language version=\"2.0\" name=\"" + name + "\" key=\"xx\" english=\"Test\" native=\"Testisch\">" + body + "</ZALNOVIO.ETT.ETTCore.Language>");
        }

        /// <summary>
        /// Editor callback that sets every missing text to a fixed string and returns true, which
        /// the second test expects to be kept.
        /// </summary>
        static bool Edit(ref TranslatorItem item) { item.Output = "Neuer Text"; return true; }
        delegate bool EditDelegate(ref TranslatorItem item);

        [Fact]
        public void LoadedLanguageGivesStoredTextAndFallbackForMissing()
        {
            WriteLan("testlang", "<NS><Form1><SaveFile output=\"Datei speichern\"/></Form1></NS>");
            ETTTranslator t = ETTTranslator.Instance;
            t.Load("testlang");
            // Clears any editor left by another test, so a miss gives the fallback text and is not
            // edited.
            Translation.Editor(null);
            string missing = null;
            t.NoTranslationFound += (s, e) => missing = e.Input;
            try
            {
                Assert.Equal("Testisch", t.Native);
                Assert.Equal("Datei speichern", t.Translate("NS", "Form1", "SaveFile"));
                // A missing item gives "!NO TEXT!" and raises NoTranslationFound with the item
                // name "Other" as the input.
                Assert.Equal("!NO TEXT!", t.Translate("NS", "Form1", "Other"));
                Assert.Equal("Other", missing);
            }
            finally
            {
                // Loads the default language again for the other tests in the collection.
                t.Load("deutsch");
            }
        }

        [Fact]
        public void EditedMissingTextIsStoredInLanguageFile()
        {
            // With an empty body, every lookup misses.
            WriteLan("testedit", "");
            ETTTranslator t = ETTTranslator.Instance;
            t.Load("testedit");
            Translation.Editor(new EditDelegate(Edit));
            try
            {
                // The miss goes to Edit, and its output is returned at once.
                Assert.Equal("Neuer Text", t.Translate("NS", "NewText"));
                Translation.Editor(null);
                // Clearing the editor and reloading from disk shows that the text was written into
                // testedit.lan, not only held in memory.
                t.Load("testedit");
                Assert.Equal("Neuer Text", t.Translate("NS", "NewText"));
            }
            finally
            {
                Translation.Editor(null);
                t.Load("deutsch");
            }
        }

        /// <summary>The export and import dialogs of ETTTranslator.LanguagesExportCvs/ImportCvs, confirmed with OK.</summary>
        static void Confirm(Form dialog)
        {
            // The dialog is shown before its accept button is clicked; Close then closes it after
            // its OK handler has run.
            dialog.Show();
            ((Button)dialog.AcceptButton).PerformClick();
            dialog.Close();
        }

        [Fact]
        public void TextChangedInTheCsvFileIsImportedIntoTheLanguageFile()
        {
            string lan = Path.Combine(s_Dir, "deutsch.lan");
            // The original bytes are kept because the import rewrites deutsch.lan, and the finally
            // block writes them back.
            byte[] shipped = File.ReadAllBytes(lan);
            ETTTranslator t = ETTTranslator.Instance;
            try
            {
                KnxUi.Run(() => Confirm(new FormLanguageExport(s_Dir)));
                string csv = t.CvsFile(s_Dir);
                string[] lines = File.ReadAllLines(csv);
                // The header row has one column per language, so the "deutsch" column is found by
                // name.
                int column = Array.IndexOf(lines[0].Split('\t'), "deutsch");
                // Rows are keyed by namespace, form and item, separated by tabs. The trailing tab
                // stops a longer item name that begins with "Caption" from matching.
                int row = Array.FindIndex(lines, l => l.StartsWith("WelraTia.Ett.Gui\tFormGui\tCaption\t"));
                string[] cells = lines[row].Split('\t');
                Assert.Equal("DMX-Gate3", cells[column]);
                cells[column] = "DMX-Gate3 neu";
                lines[row] = string.Join("\t", cells);
                File.WriteAllLines(csv, lines);

                // The import reads the edited CSV back in. Reloading "deutsch" then shows the
                // changed caption.
                KnxUi.Run(() => Confirm(new FormLanguageImport(s_Dir)));
                t.Load("deutsch");
                Assert.Equal("DMX-Gate3 neu", t.Translate("WelraTia.Ett.Gui", "FormGui", "Caption"));
            }
            finally
            {
                File.WriteAllBytes(lan, shipped);
                t.Load("deutsch");
            }
        }
    }
}
