using System;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.Reflection;

namespace WelraTia.Ett.Gui
{
    #region EditDmxGroup

    /// <summary>
    /// gui for add dmx group
    /// </summary>
    public partial class EditDmxGroup : UserControl, IEditDmxGroup
    {
        /// <summary>
        /// presenter
        /// </summary>
        private EditDmxGroupPresenter m_Presenter;

        #region EditDmxGroup constructors

        /// <summary>
        /// constructor
        /// </summary>
        public EditDmxGroup()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the controls exist when their texts are replaced.
            Translate();

            // create presenter
            m_Presenter = new EditDmxGroupPresenter(this);
        }

        #endregion

        #region Translate

        /// <summary>
        /// translate ui
        /// </summary>
        private void Translate()
        {
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
        }

        #endregion

        #region IEditDmxGroup Members

        /// <summary>
        /// show notification about false data
        /// </summary>
        /// <param name="text">text to show</param>
        public void showNotification(string text)
        {
            MessageBox.Show(text, text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// group name
        /// </summary>
        /// <returns>Group name</returns>
        public string GetName()
        {
            return textBox_name.Text;
        }

        /// <summary>
        /// group name
        /// </summary>
        /// <param name="name">Group name</param>
        public void SetName(string name)
        {
            textBox_name.Text = name;
        }

        /// <summary>
        /// start channel
        /// </summary>
        public int StartChannel
        {
            get
            {
                // Value stays within the designer's Minimum 1 and Maximum 512, so the cast cannot
                // overflow.
                return (int)numericUpDown_StartChannel.Value;
            }
            set
            {
                // Values outside 1–512 make NumericUpDown throw ArgumentOutOfRangeException, so
                // callers must pass a valid start channel.
                numericUpDown_StartChannel.Value = value;
            }
        }

        /// <summary>
        /// close gui
        /// </summary>
        public void CloseWindow()
        {
            ((Form)this.TopLevelControl).Close();
        }

        #endregion

        /// <summary>
        /// processcmdkey
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Return acts like the OK button; the dummy sender is never read, and returning
                // true keeps the key from the focused control.
                btn_Ok_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Escape cancels the same way; any other key returns false.
                btn_Cancel_Click(new object(), new EventArgs());
                return true;
            }
            return false;
        }

        #region EventHandler

        /// <summary>
        /// ok button event
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // This handler does not close the window; closing is left to the presenter.
            m_Presenter.Save();
        }

        /// <summary>
        /// cancel button event
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // CloseWindow casts TopLevelControl to Form, so this control must be hosted on a Form.
            CloseWindow();
        }

        #endregion
    }

    #endregion
}
