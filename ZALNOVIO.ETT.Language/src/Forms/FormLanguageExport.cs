/*
 * Exports the translated texts of every language file in the work directory into one
 * separator-delimited UTF-8 text file, one row per key and one column per language. Execute reads
 * each language file in turn and fills that language's column in a sorted dictionary of rows,
 * keyed by namespace, region and key. It then writes a header followed by the rows in key order.
 * The OK handler runs the virtual Execute, and the import dialog derives from this form and
 * overrides it. If Execute throws, the handler shows the message and resets DialogResult to None,
 * which keeps the modal dialog open so the user can correct the file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using ZALNOVIO.ETT.Language.Helper;
using ZALNOVIO.ETT.Language.Translate;

namespace ZALNOVIO.ETT.Language.Forms
{
    /// <summary>
    /// Writes all languages of the work directory into the csv file: one row per
    /// namespace/region/key, one column per language file.
    /// </summary>
    public partial class FormLanguageExport : Form
    {
        protected string m_WorkDir;

        public FormLanguageExport(string _WorkDir)
        {
            InitializeComponent();

            m_WorkDir = _WorkDir;
            textBoxFile.Text = ETTTranslator.Instance.CvsFile(_WorkDir);
        }

        private void FormLanguageExport_Load(object sender, EventArgs e)
        {
            ETTTranslator oTranslator = ETTTranslator.Instance;
            string sNamespace = Infos.NameSpace(MethodBase.GetCurrentMethod());
            // The import dialog shows these controls too; its texts stand under its own class name.
            string sRegion = GetType().Name;

            Text = oTranslator.Translate(sNamespace, sRegion, "Caption");
            labelFile.Text = oTranslator.Translate(sNamespace, sRegion, labelFile.Name);
            buttonOk.Text = oTranslator.Translate(sNamespace, sRegion, buttonOk.Name);
            buttonCancel.Text = oTranslator.Translate(sNamespace, sRegion, buttonCancel.Name);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                Execute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The work of the OK button; FormLanguageImport reads the file instead.
        /// </summary>
        protected virtual void Execute()
        {
            List<TranslatorInfo> oLanguages = LanguageHelper.Languages(m_WorkDir);
            // Ordinal comparison keeps the row order independent of the current culture, so
            // repeated exports list the keys in the same order.
            SortedDictionary<string, string[]> oRows = new SortedDictionary<string, string[]>(StringComparer.Ordinal);
            string sSeparator = LanguageDefines.constCvsSeparator.ToString();
            string sHeader = "NameSpace" + sSeparator + "Region" + sSeparator + "Key";

            for (int i = 0; i < oLanguages.Count; i++)
            {
                sHeader += sSeparator + oLanguages[i].Name;

                XmlDocument oXmlDocument = new XmlDocument();
                LanguageHelper.Load(oXmlDocument, LanguageHelper.BuildFilePath(m_WorkDir, oLanguages[i].Name));

                // root/namespace/region/key with its output attribute
                foreach (XmlElement oItem in oXmlDocument.SelectNodes("/" + LanguageDefines.constXmlRoot + "/*/*/*[@" + LanguageDefines.constTxtOutput + "]"))
                {
                    // Namespace N, region R and key K give "N", separator, "R", separator, "K".
                    // This string is both the dictionary key and the first three cells of the
                    // written row, which are the cells the import splits back into namespace,
                    // region and key.
                    string sKey = oItem.ParentNode.ParentNode.Name + sSeparator + oItem.ParentNode.Name + sSeparator + oItem.Name;

                    // A row is created by the first language that has the key. Languages without
                    // that key leave their slot null, and string.Join writes a null as an empty
                    // cell, which the import skips.
                    if (!oRows.ContainsKey(sKey))
                        oRows[sKey] = new string[oLanguages.Count];

                    // If the same namespace/region/key occurs twice in one file, the later
                    // element's output overwrites the earlier one in that column.
                    oRows[sKey][i] = oItem.GetAttribute(LanguageDefines.constTxtOutput);
                }
            }

            List<string> oLines = new List<string>();
            oLines.Add(sHeader);

            foreach (KeyValuePair<string, string[]> oRow in oRows)
            {
                oLines.Add(oRow.Key + sSeparator + string.Join(sSeparator, oRow.Value));
            }

            File.WriteAllLines(textBoxFile.Text, oLines.ToArray(), Encoding.UTF8);
        }
    }
}
