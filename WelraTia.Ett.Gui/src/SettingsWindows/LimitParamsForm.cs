/*
 * Dialog whose whole client area is one docked LimitParams control. After the designer setup it
 * translates its texts. When shown, it places itself over its owner and registers with
 * WindowManager, and it leaves WindowManager again on close.
 */
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui.SettingsWindows
{
    /// <summary>
    /// Host of the limit parameters; DmxView opens it from a limit's context menu.
    /// </summary>
    public class LimitParamsForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private LimitParams limitParams1;

        public LimitParamsForm()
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

            if (Owner != null && StartPosition == FormStartPosition.Manual)
            {
                // The owner's owned-form count already includes this form. For an owner at Left
                // 100 with width 800 and this 415-wide form, x = 100 + (800 - 415) / 2 + 1 * 20 =
                // 100 + 192 + 20 = 312.
                Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, Width, Owner.Top, Owner.Height, Height, Owner.OwnedForms.Length);
            }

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
            this.limitParams1 = new LimitParams();
            this.SuspendLayout();
            // 
            // limitParams1
            // 
            this.limitParams1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.limitParams1.Location = new System.Drawing.Point(0, 0);
            this.limitParams1.Name = "limitParams1";
            this.limitParams1.Size = new System.Drawing.Size(415, 440);
            this.limitParams1.TabIndex = 0;
            // 
            // LimitParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 440);
            this.Controls.Add(this.limitParams1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LimitParamsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LimitParamsForm";
            this.ResumeLayout(false);
        }
    }
}
