/*
 * View for choosing DMX master or slave mode, backed by a GatewayModeSelectorPresenter. OK and
 * Return call the presenter's Confirm, while Cancel and Escape close the hosting form. Besides
 * reading the mode, the presenter can use IGatewayModeSelector to ask for a yes/no/cancel answer,
 * show a warning, or open a save-as dialog whose chosen path it reads back with GetFileSavePath.
 */
using System;
using System.Windows.Forms;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;


namespace WelraTia.Ett.Gui
{
    public partial class GatewayModeSelector : UserControl, IGatewayModeSelector
    {
        private GatewayModeSelectorPresenter m_Presenter;
        /// <summary>
        /// Null until a save-as dialog is confirmed; a cancelled dialog keeps the previous path.
        /// </summary>
        private string m_FileSavePath;

        public GatewayModeSelector()
        {
            // The presenter is created before InitializeComponent, so while its constructor runs
            // the control fields are still null.
            m_Presenter = new GatewayModeSelectorPresenter(this);

            InitializeComponent();
			Translate();
        }

        public void CloseWindow()
        {
            ((Form)this.TopLevelControl).Close();
        }

        public void SetElements(string text) 
        {
        }

        public bool GetMasterMode()
        {
            // The designer checks neither button, so this returns false until master is chosen.
            if (radioButton_DmxMaster.Checked)
            {
                return true;
            }
            return false;
        }

        private void Cancle_button_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            m_Presenter.Confirm();
        }

        public Logic.CustomDialogResult ShowYesNoCancel(string text, string caption)
        {
            // The cast keeps the numeric DialogResult value, so CustomDialogResult must match Yes,
            // No and Cancel by value.
            return (Logic.CustomDialogResult)MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #region Ownly for SaveAs Dialog
        public string GetFileSavePath()
        {
            return m_FileSavePath;
        }

        /// <summary>
        /// Shows the Save as Dialog and executes SaveProjectAs.
        /// </summary>
        public void ShowSaveAsDialog(bool canOverride)
        {
            saveFileDialog_SaveProject.Filter = "DMX-Gate3 Project|*.dmxgw3";
            saveFileDialog_SaveProject.Title = "title_SaveProject";
            if (saveFileDialog_SaveProject.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The path is stored before SaveProjectAs runs so the presenter can fetch it through
            // GetFileSavePath.
            m_FileSavePath = saveFileDialog_SaveProject.FileName;

            m_Presenter.SaveProjectAs();
        }
        #endregion

        public void ShowNotification(string p)
        {
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
			ZALNOVIO.ETT.Language.ETTTranslator t = ZALNOVIO.ETT.Language.ETTTranslator.Instance;
			t.TranslateUserControl(ZALNOVIO.ETT.Language.ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), this);
		}
	
    }
}
