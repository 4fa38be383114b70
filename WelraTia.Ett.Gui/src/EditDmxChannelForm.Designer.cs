namespace WelraTia.Ett.Gui
{
    partial class EditDmxChannelForm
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
            this.editDmxChannel1 = new WelraTia.Ett.Gui.EditDmxChannel();
            this.SuspendLayout();
            // 
            // editDmxChannel1
            // 
            this.editDmxChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editDmxChannel1.Location = new System.Drawing.Point(6, 6);
            this.editDmxChannel1.Name = "editDmxChannel1";
            this.editDmxChannel1.Size = new System.Drawing.Size(429, 602);
            this.editDmxChannel1.TabIndex = 0;
            // 
            // EditDmxChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 614);
            this.Controls.Add(this.editDmxChannel1);
            this.MinimumSize = new System.Drawing.Size(457, 350);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDmxChannelForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EditDmxChannelForm";
            this.ResumeLayout(false);

        }

        #endregion

        private EditDmxChannel editDmxChannel1;
    }
}
