namespace WelraTia.Ett.Gui
{
    partial class GatewayModeSelectorForm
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
            this.gatewayModeSelector1 = new WelraTia.Ett.Gui.GatewayModeSelector();
            this.SuspendLayout();
            // 
            // gatewayModeSelector1
            // 
            this.gatewayModeSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gatewayModeSelector1.Location = new System.Drawing.Point(6, 6);
            this.gatewayModeSelector1.Name = "gatewayModeSelector1";
            this.gatewayModeSelector1.Size = new System.Drawing.Size(436, 156);
            this.gatewayModeSelector1.TabIndex = 0;
            // 
            // GatewayModeSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 168);
            this.Controls.Add(this.gatewayModeSelector1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GatewayModeSelectorForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GatewayModeSelectorForm";
            this.ResumeLayout(false);

        }

        #endregion

        private GatewayModeSelector gatewayModeSelector1;
    }
}
