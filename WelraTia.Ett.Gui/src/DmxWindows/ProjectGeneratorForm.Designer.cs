namespace WelraTia.Ett.Gui.DmxWindows
{
    partial class ProjectGeneratorForm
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
            this.projectGenerator1 = new WelraTia.Ett.Gui.DmxWindows.ProjectGenerator();
            this.SuspendLayout();
            // 
            // projectGenerator1
            // 
            this.projectGenerator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectGenerator1.Location = new System.Drawing.Point(6, 6);
            this.projectGenerator1.Name = "projectGenerator1";
            this.projectGenerator1.Size = new System.Drawing.Size(330, 277);
            this.projectGenerator1.TabIndex = 0;
            // 
            // ProjectGeneratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 289);
            this.Controls.Add(this.projectGenerator1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectGeneratorForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ProjectGeneratorForm";
            this.ResumeLayout(false);

        }

        #endregion

        private ProjectGenerator projectGenerator1;
    }
}
