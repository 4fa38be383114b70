/*
 * Wraps the designer dialog: each string property reads or writes one text box directly, so values
 * set before showing appear in the fields, and Output read after closing holds the user's edit.
 */
using System.Windows.Forms;

namespace ZALNOVIO.ETT.Language.Forms
{
    /// <summary>
    /// Editor for a text that has no translation yet; only Output can be changed.
    /// </summary>
    public partial class FormEditTranslateItem : Form
    {
        public FormEditTranslateItem()
        {
            // Must run first, because the properties below use the text boxes it creates.
            InitializeComponent();
        }

        public string Language
        {
            get { return textBoxLanguage.Text; }
            set { textBoxLanguage.Text = value; }
        }

        public string Position
        {
            get { return textBoxPosition.Text; }
            set { textBoxPosition.Text = value; }
        }

        public string Input
        {
            get { return textBoxInput.Text; }
            set { textBoxInput.Text = value; }
        }

        public string Output
        {
            get { return textBoxOutput.Text; }
            set { textBoxOutput.Text = value; }
        }
    }
}
