namespace WelraTia.Ett.Gui
{
    partial class EditDmxGroupForm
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
            this.editDmxGroup1 = new WelraTia.Ett.Gui.EditDmxGroup();
            this.SuspendLayout();
            // 
            // editDmxGroup1
            // 
            this.editDmxGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editDmxGroup1.Location = new System.Drawing.Point(6, 6);
            this.editDmxGroup1.Name = "editDmxGroup1";
            this.editDmxGroup1.Size = new System.Drawing.Size(314, 101);
            this.editDmxGroup1.TabIndex = 0;
            // 
            // EditDmxGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 113);
            this.Controls.Add(this.editDmxGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDmxGroupForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EditDmxGroupForm";
            this.ResumeLayout(false);

        }

        #endregion

        private EditDmxGroup editDmxGroup1;
    }
}
