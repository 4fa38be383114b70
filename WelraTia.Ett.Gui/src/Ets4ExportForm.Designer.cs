using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    public partial class Ets4ExportForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ets4Export1 = new WelraTia.Ett.Gui.Ets4Export();
            this.SuspendLayout();
            //
            // ets4Export1
            //
            this.ets4Export1.Location = new System.Drawing.Point(12, 12);
            this.ets4Export1.Name = "ets4Export1";
            this.ets4Export1.Size = new System.Drawing.Size(383, 104);
            this.ets4Export1.TabIndex = 0;
            //
            // Ets4ExportForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 106);
            this.Controls.Add(this.ets4Export1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ets4ExportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ets4ExportForm";
            this.ResumeLayout(false);
        }

        #endregion

        private WelraTia.Ett.Gui.Ets4Export ets4Export1;
    }
}
