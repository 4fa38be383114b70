/*
 * Dialog for defining a new language. Its template combos list the known languages, and picking an
 * entry by name or key shows that template read-only and enables the take-over button. Taking the
 * template copies its values into the edit boxes, and the Language property reads or writes those
 * boxes. A shared flag keeps the two combos from triggering each other while one of them is being
 * synchronised.
 */
using System;
using System.Windows.Forms;

using ZALNOVIO.ETT.Language.Translate;

namespace ZALNOVIO.ETT.Language.Forms
{
    public partial class FormLanguageNew : Form
    {
        /// <summary>
        /// Template last picked through either combo; null until a pick yields an item.
        /// </summary>
        private LanguageItem m_Selected;
        private LanguageItems m_Items;
        /// <summary>
        /// False while the constructor runs and while a combo handler is updating the other combo,
        /// so nested SelectedIndexChanged events return at once.
        /// </summary>
        private bool m_ChangeEventsEnabled;

        public FormLanguageNew()
        {
            // Cleared before InitializeComponent so that events raised during setup are ignored.
            m_ChangeEventsEnabled = false;
            
            InitializeComponent();
            
            m_Selected = null;

            // Replaces the designer placeholder texts in the edit boxes with the values of a fresh
            // LanguageItem.
            Language = new LanguageItem();

            InitTemplates();

            m_ChangeEventsEnabled = true;
        
        }

        private void InitTemplates()
        {
            m_Items = LanguageHelper.KnownLanguages();

            // Both combos stay unsorted and are filled in the same loop, so index i in either one
            // refers to item i of m_Items; MngLanguageItem depends on this.
            comboBoxTemplateName.Sorted = false;
            comboBoxTemplateName.Items.Clear();
            comboBoxTemplateKey.Sorted = false;
            comboBoxTemplateKey.Items.Clear();

            foreach( LanguageItem item in m_Items)
            {
                comboBoxTemplateName.Items.Add(item.Name);
                comboBoxTemplateKey.Items.Add(item.Key);
            }

            textBoxTemplateEnglish.Text = string.Empty;
            textBoxTemplateNative.Text = string.Empty;

            // The combos were just cleared and have no selection, so the take-over button starts
            // disabled.
            EnableUebernahme();
        
        }

        private void EnableUebernahme()
        {
            // SelectedIndex is -1 when nothing is chosen.
            buttonTakeTemplate.Enabled = (comboBoxTemplateName.SelectedIndex >= 0);
        
        }
        
        private void comboBoxTemplateName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_ChangeEventsEnabled)
                return;

            m_ChangeEventsEnabled = false;
            
            int idx = comboBoxTemplateName.SelectedIndex;

            MngLanguageItem(idx);
        
            m_ChangeEventsEnabled = true;
        }

        private void comboBoxTemplateKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_ChangeEventsEnabled)
                return;

            m_ChangeEventsEnabled = false;
            
            int idx = comboBoxTemplateKey.SelectedIndex;

            MngLanguageItem(idx);

            m_ChangeEventsEnabled = true;
        }

        private void MngLanguageItem(int idx)
        {
            // If GetItem yields null for this index, the template fields and the button keep their
            // current state.
            m_Selected = m_Items.GetItem(idx);

            if (m_Selected == null)
                return;

            // Setting Text on a DropDownList combo selects the matching entry, which raises the
            // other combo's SelectedIndexChanged; the cleared flag makes that handler return.
            comboBoxTemplateName.Text = m_Selected.Name;
            comboBoxTemplateKey.Text = m_Selected.Key;
            textBoxTemplateEnglish.Text = m_Selected.English;
            textBoxTemplateNative.Text = m_Selected.Native;

            EnableUebernahme();
     
        }

        private void buttonTakeTemplate_Click(object sender, EventArgs e)
        {
            if( m_Selected != null )
            {
                // Copies the template's values into the edit boxes through the setter; later edits
                // change only the boxes.
                Language = m_Selected;
            }
        
        }

        public LanguageItem Language
        {
            // Builds a new item from the current box texts on each call; Short is passed as the
            // first argument, and the setter reads it back from Name.
            get { return new LanguageItem(Short, Key, English, Native); }

            set
            {
                Short = value.Name;
                Key = value.Key;
                English = value.English;
                Native = value.Native;
            }
        
        }

        public string Short
        {
            get { return textBoxName.Text; }
            set { textBoxName.Text = value; }

        }

        public string Key
        {
            get { return textBoxKey.Text; }
            set { textBoxKey.Text = value; }

        }

        public string English
        {
            get { return textBoxEnglish.Text; }
            set { textBoxEnglish.Text = value; }

        }

        public string Native
        {
            get { return textBoxNative.Text; }
            set { textBoxNative.Text = value; }
        }
        
    }
}
