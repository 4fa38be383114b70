namespace WelraTia.Ett.Gui
{
    partial class DelDmxChannelForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.delDmxChannel1 = new WelraTia.Ett.Gui.DelDmxChannel();
            this.SuspendLayout();
            // 
            // delDmxChannel1
            // 
            this.delDmxChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.delDmxChannel1.Location = new System.Drawing.Point(6, 6);
            this.delDmxChannel1.Name = "delDmxChannel1";
            this.delDmxChannel1.Size = new System.Drawing.Size(340, 207);
            this.delDmxChannel1.TabIndex = 0;
            // 
            // DelDmxChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 219);
            this.Controls.Add(this.delDmxChannel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelDmxChannelForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DelDmxChannelForm";
            this.ResumeLayout(false);

        }

        #endregion

        private DelDmxChannel delDmxChannel1;
    }
}
