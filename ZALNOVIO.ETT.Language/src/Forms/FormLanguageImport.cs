using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using ZALNOVIO.ETT.Language.Translate;

namespace ZALNOVIO.ETT.Language.Forms
{
    /// <summary>
    /// The export dialog reading the csv file it writes back into the language files of the work
    /// directory; a column whose language file does not exist is skipped, empty cells are skipped.
    /// </summary>
    public class FormLanguageImport : FormLanguageExport
    {
        public FormLanguageImport(string _WorkDir) : base(_WorkDir)
        {
        }

        protected override void Execute()
        {
            string[] aLines = File.ReadAllLines(textBoxFile.Text, Encoding.UTF8);
            string[] aHeader = aLines[0].Split(LanguageDefines.constCvsSeparator);

            // columns 0-2: namespace, region, key; then one column per language
            for (int c = 3; c < aHeader.Length; c++)
            {
                string sFile = LanguageHelper.BuildFilePath(m_WorkDir, aHeader[c]);
                XmlDocument oXmlDocument = new XmlDocument();

                if (!LanguageHelper.Load(oXmlDocument, sFile))
                    continue;

                for (int r = 1; r < aLines.Length; r++)
                {
                    string[] aCells = aLines[r].Split(LanguageDefines.constCvsSeparator);

                    if (aCells.Length <= c || string.IsNullOrEmpty(aCells[c]))
                        continue;

                    TranslatorItem oItem = new TranslatorItem();
                    oItem.Position = LanguageDefines.constTokenSeparator + LanguageDefines.constXmlRoot
                                   + LanguageDefines.constTokenSeparator + aCells[0]
                                   + LanguageDefines.constTokenSeparator + aCells[1];
                    oItem.Input = aCells[2];
                    oItem.Output = aCells[c];

                    TranslatorHelper.CreateTextItem(oXmlDocument, oItem);
                }

                LanguageHelper.Save(oXmlDocument, sFile);
            }
        }
    }
}
