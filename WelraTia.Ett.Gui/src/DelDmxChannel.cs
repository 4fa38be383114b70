/*
 * Confirmation view for deleting DMX channels. The presenter is created in the constructor with
 * this control, and SetElements writes the affected elements into a read-only multiline box. OK or
 * Return calls the presenter's Confirm; Cancel or Escape only closes the hosting form, with no
 * call to the presenter.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Gui
{
    public partial class DelDmxChannel : UserControl,IDelDmxChannel
    {
        private DelDmxChannelPresenter presenter;

        public DelDmxChannel()
        {
            InitializeComponent();

            this.Translate();

            presenter = new DelDmxChannelPresenter(this);
        }


        public void SetElements(string text)
        {
            textBox_Elements.Text = text;
        }

        public void showNotification(string p)
        {
            System.Windows.Forms.MessageBox.Show(p, p, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Part of the view surface. It assumes the control is hosted in a Form, because
        /// TopLevelControl is cast without a check.
        /// </summary>
        public void CloseWindow()
        {
             ((Form)TopLevelControl).Close();
        }

        /// <summary>
        /// Returns true only for Return and Escape, which marks them as handled; every other key
        /// returns false without running the base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Return)
            {
                this.btn_Ok_Click(new object(), new EventArgs());
            }
            else if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.btn_Cancel_Click(new object(), new EventArgs());
            }
            else
            {
                return false;
            }
            return true;
        }

        private void Translate()
        {
            ETTTranslator.Instance.TranslateUserControl
               (ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
        }


        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.presenter.Confirm();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.CloseWindow();
        }
    }
}
