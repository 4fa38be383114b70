using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Host window of GatewayModeSelector (File > New): the control closes it through its
    /// TopLevelControl.
    /// </summary>
    public partial class GatewayModeSelectorForm : Form
    {
        public GatewayModeSelectorForm()
        {
            InitializeComponent();
            this.Translate();
        }

        private void Translate()
        {
            ETTTranslator.Instance.Translate
                (ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Only owned dialogs left at Manual start are placed here, relative to the owner and
            // to how many forms it already owns.
            if (this.Owner != null && this.StartPosition == FormStartPosition.Manual)
            {
                this.Location = WindowPositionHelper.CalculatePos(
                    this.Owner.Left, this.Owner.Width, this.Width,
                    this.Owner.Top, this.Owner.Height, this.Height, this.Owner.OwnedForms.Length);
            }

            // Registered once shown; OnClosed removes it again.
            WindowManager.Instance.AddWindow(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            WindowManager.Instance.RemoveWindow(this);
        }
    }
}
