/*
 * Modal dialog for switching languages. When the dialog loads, it translates itself, lists the
 * available languages and preselects the current one by its native name. OK loads the chosen
 * language by its Name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using ZALNOVIO.ETT.Language.Helper;
using ZALNOVIO.ETT.Language.Translate;

namespace ZALNOVIO.ETT.Language.Forms
{
    public partial class FormLanguageSelect : Form
    {
        private List<TranslatorInfo> m_Languages;
        
        private ETTTranslator m_Translator;
        private Icon m_Icon;
        
        public FormLanguageSelect( Icon _Icon, ETTTranslator _Translator )
        {
            InitializeComponent();

            this.m_Icon = _Icon;
            this.m_Translator = _Translator;
        }

        public FormLanguageSelect( ETTTranslator _Translator )
            : this( null, _Translator)
        {
            
        }

        private void FormSpracheAuswahl_Load(object sender, EventArgs e)
        {
            if (m_Icon != null)
                this.Icon = m_Icon;

            // The namespace is derived from this load method, so the dialog's texts are looked up
            // under that namespace.
            string sNamespace = Infos.NameSpace( System.Reflection.MethodBase.GetCurrentMethod());
            
            m_Translator.Translate( sNamespace, this );

            m_Languages = m_Translator.Languages();

            foreach( TranslatorInfo info in m_Languages)
            {
                comboBoxLanguage.Items.Add(info);
            }
            
            // On a DropDownList combo this selects the entry whose text matches Native; if no
            // entry matches, nothing is selected.
            comboBoxLanguage.Text = m_Translator.Native;


        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With no selection the cast yields null and nothing is loaded, though the OK button
            // still closes the dialog.
            TranslatorInfo info = comboBoxLanguage.SelectedItem as TranslatorInfo;
            
            if( info != null )
            {
                m_Translator.Load(info.Name);
            }
        }
    }
}
