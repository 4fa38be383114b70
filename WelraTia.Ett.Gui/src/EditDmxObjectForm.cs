using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Host window of the EditDmxObject control, opened from the DMX tree.
    /// </summary>
    public partial class EditDmxObjectForm : Form
    {
        public EditDmxObjectForm()
        {
            InitializeComponent();
            this.Translate();
        }

        private void Translate()
        {
            ETTTranslator.Instance.Translate
                (ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Placed over the owner, cascading by the number of forms the owner already owns.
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
