/*
 * A fixed-size dialog that hosts a DmxSettings control filling its client area, with its texts
 * translated on construction. When it is shown it is placed relative to its owner and registered
 * with WindowManager, and it is unregistered when closed.
 */
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui.DmxWindows
{
    public class DmxSettingsForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DmxSettings dmxSettings1;

        public DmxSettingsForm()
        {
            InitializeComponent();

            Translate();
        }

        void Translate()
        {
            string nameSpaceString = ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod());

            ETTTranslator.Instance.Translate(nameSpaceString, this);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            // InitializeComponent sets Manual placement, so only forms shown with an owner are
            // repositioned. The owner's count of owned forms is passed to WindowPositionHelper
            // along with the sizes.
            if (Owner != null && StartPosition == FormStartPosition.Manual)
            {
                Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, Width, Owner.Top, Owner.Height, Height, Owner.OwnedForms.Length);
            }

            // Registration happens on every show, and OnClosed removes it again.
            WindowManager.Instance.AddWindow(this);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            WindowManager.Instance.RemoveWindow(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dmxSettings1 = new DmxSettings();
            this.SuspendLayout();
            // 
            // dmxSettings1
            // 
            this.dmxSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmxSettings1.Location = new System.Drawing.Point(0, 0);
            this.dmxSettings1.Name = "dmxSettings1";
            this.dmxSettings1.Size = new System.Drawing.Size(444, 133);
            this.dmxSettings1.TabIndex = 0;
            // 
            // DmxSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 133);
            this.Controls.Add(this.dmxSettings1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 171);
            this.Name = "DmxSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DmxSettingsForm";
            this.ResumeLayout(false);
        }
    }
}
