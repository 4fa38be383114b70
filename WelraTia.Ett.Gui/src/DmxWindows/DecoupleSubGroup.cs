/*
 * Dialog content that hands its OK action to a DecoupleSubGroupPresenter and lets that presenter
 * fill a read-only multiline text box and close the window through the IDecoupleSubGroup methods.
 * The presenter is created last in the constructor, so the controls are already built and
 * translated when it receives this view. Return and Escape act like the OK and Cancel buttons.
 */
using System;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui.DmxWindows
{
    public partial class DecoupleSubGroup : UserControl, IDecoupleSubGroup
    {
        private DecoupleSubGroupPresenter m_Presenter;

        public DecoupleSubGroup()
        {
            InitializeComponent();
			Translate();
			m_Presenter = new DecoupleSubGroupPresenter(this);
        }

        /// <summary>
        /// Each array element becomes one line of the box.
        /// </summary>
        public void SetTextBox(string[] name)
        {
            textBox_Elements.Lines = name;
        }

        public void SetTextBox(string name)
        {
            textBox_Elements.Text = name;
        }

        /// <summary>
        /// Requires the control to be hosted in a Form, since the top-level control is cast to Form
        /// before closing.
        /// </summary>
        public void CloseWindow()
        {
            ((Form)this.TopLevelControl).Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes the key so it does not reach the focused control; other keys
            // return false and go through normal handling.
            if (keyData == Keys.Return)
            {
                ok_button_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Cancle_button_Click(new object(), new EventArgs());
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Translating all visible elements at runtime.
        /// </summary>
        private void Translate()
        {
            ETTTranslator t = ETTTranslator.Instance;
            t.TranslateUserControl(ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
        }

        private void Cancle_button_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            m_Presenter.Execute();
        }
    }
}
