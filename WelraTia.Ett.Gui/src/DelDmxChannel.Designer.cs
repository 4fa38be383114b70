namespace WelraTia.Ett.Gui
{
    partial class DelDmxChannel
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ok_button = new System.Windows.Forms.Button();
            this.grBox_Delete = new System.Windows.Forms.GroupBox();
            this.textBox_Elements = new System.Windows.Forms.TextBox();
            this.label_WarningMessage = new System.Windows.Forms.Label();
            this.cancle_button = new System.Windows.Forms.Button();
            this.grBox_Delete.SuspendLayout();
            this.SuspendLayout();
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(176, 179);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 0;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // grBox_Delete
            // 
            this.grBox_Delete.Controls.Add(this.textBox_Elements);
            this.grBox_Delete.Controls.Add(this.label_WarningMessage);
            this.grBox_Delete.Location = new System.Drawing.Point(3, 3);
            this.grBox_Delete.Name = "grBox_Delete";
            this.grBox_Delete.Size = new System.Drawing.Size(329, 170);
            this.grBox_Delete.TabIndex = 38;
            this.grBox_Delete.TabStop = false;
            this.grBox_Delete.Text = "Löschen";
            // 
            // textBox_Elements
            // 
            this.textBox_Elements.BackColor = System.Drawing.Color.White;
            this.textBox_Elements.Location = new System.Drawing.Point(9, 32);
            this.textBox_Elements.Multiline = true;
            this.textBox_Elements.Name = "textBox_Elements";
            this.textBox_Elements.ReadOnly = true;
            this.textBox_Elements.Size = new System.Drawing.Size(313, 130);
            this.textBox_Elements.TabIndex = 1;
            // 
            // label_WarningMessage
            // 
            this.label_WarningMessage.AutoSize = true;
            this.label_WarningMessage.Location = new System.Drawing.Point(6, 16);
            this.label_WarningMessage.Name = "label_WarningMessage";
            this.label_WarningMessage.Size = new System.Drawing.Size(182, 13);
            this.label_WarningMessage.TabIndex = 0;
            this.label_WarningMessage.Text = "Folgende Elemente werden gelöscht:";
            // 
            // cancle_button
            // 
            this.cancle_button.Location = new System.Drawing.Point(257, 179);
            this.cancle_button.Name = "cancle_button";
            this.cancle_button.Size = new System.Drawing.Size(75, 23);
            this.cancle_button.TabIndex = 1;
            this.cancle_button.Text = "Abbrechen";
            this.cancle_button.UseVisualStyleBackColor = true;
            this.cancle_button.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // DelDmxChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.grBox_Delete);
            this.Controls.Add(this.cancle_button);
            this.Name = "DelDmxChannel";
            this.Size = new System.Drawing.Size(340, 207);
            this.grBox_Delete.ResumeLayout(false);
            this.grBox_Delete.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.GroupBox grBox_Delete;
        private System.Windows.Forms.TextBox textBox_Elements;
        private System.Windows.Forms.Label label_WarningMessage;
        private System.Windows.Forms.Button cancle_button;
    }
}
