using System;
using System.IO;
using System.Reflection;
using Xunit;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Language.Translate;

namespace WelraTia.Ett.Tests.Core
{
    public class LanguageTests
    {
        // The translator reads <name>.lan from the folder of the Core assembly.
        static void WriteLan(string name, string body)
        {
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(AssemblyInfo.AssemblyPath()), name + ".lan"),
                "<ZALNOVIO.ETT.ETTCore.Language version=\"2.0\" name=\"" + name + "\" key=\"xx\" english=\"Test\" native=\"Testisch\">" + body + "</ZALNOVIO.ETT.ETTCore.Language>");
        }

        // Replaces the editor hook (a modal dialog) of the shared translator.
        static void SetEditor(Delegate editor)
        {
            object tr = typeof(ETTTranslatorBase).GetField("m_Translator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ETTTranslator.Instance);
            FieldInfo f = tr.GetType().GetField("EditorTranslateItem", BindingFlags.NonPublic | BindingFlags.Instance);
            f.SetValue(tr, editor == null ? null : Delegate.CreateDelegate(f.FieldType, editor.Method));
        }

        static bool Edit(ref TranslatorItem item) { item.Output = "Neuer Text"; return true; }
        delegate bool EditDelegate(ref TranslatorItem item);

        [Fact]
        public void LoadedLanguageGivesStoredTextAndFallbackForMissing()
        {
            WriteLan("testlang", "<NS><Form1><SaveFile output=\"Datei speichern\"/></Form1></NS>");
            ETTTranslator t = ETTTranslator.Instance;
            t.Load("testlang");
            SetEditor(null);
            string missing = null;
            t.NoTranslationFound += (s, e) => missing = e.Input;

            Assert.Equal("Testisch", t.Native);
            Assert.Equal("Datei speichern", t.Translate("NS", "Form1", "SaveFile"));
            Assert.Equal("!NO TEXT!", t.Translate("NS", "Form1", "Other"));
            Assert.Equal("Other", missing);
        }

        [Fact]
        public void EditedMissingTextIsStoredInLanguageFile()
        {
            WriteLan("testedit", "");
            ETTTranslator t = ETTTranslator.Instance;
            t.Load("testedit");
            SetEditor(new EditDelegate(Edit));

            Assert.Equal("Neuer Text", t.Translate("NS", "NewText"));
            SetEditor(null);
            t.Load("testedit");
            Assert.Equal("Neuer Text", t.Translate("NS", "NewText"));
        }
    }
}
