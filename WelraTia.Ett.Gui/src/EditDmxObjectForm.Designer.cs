namespace WelraTia.Ett.Gui
{
    partial class EditDmxObjectForm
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
            this.editDmxObject1 = new WelraTia.Ett.Gui.EditDmxObject();
            this.SuspendLayout();
            // 
            // editDmxObject1
            // 
            this.editDmxObject1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editDmxObject1.Location = new System.Drawing.Point(6, 6);
            this.editDmxObject1.Name = "editDmxObject1";
            this.editDmxObject1.Size = new System.Drawing.Size(310, 238);
            this.editDmxObject1.TabIndex = 0;
            // 
            // EditDmxObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 250);
            this.Controls.Add(this.editDmxObject1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDmxObjectForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EditDmxObjectForm";
            this.ResumeLayout(false);

        }

        #endregion

        private EditDmxObject editDmxObject1;
    }
}
