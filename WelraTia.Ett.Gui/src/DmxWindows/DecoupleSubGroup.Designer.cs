namespace WelraTia.Ett.Gui.DmxWindows
{
    partial class DecoupleSubGroup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_Elements = new System.Windows.Forms.TextBox();
            this.button_Ok = new System.Windows.Forms.Button();
            this.label_WarningMessage = new System.Windows.Forms.Label();
            this.grBox_Decouple = new System.Windows.Forms.GroupBox();
            this.grBox_Decouple.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(257, 166);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Cancle_button_Click);
            // 
            // textBox_Elements
            // 
            this.textBox_Elements.BackColor = System.Drawing.Color.White;
            this.textBox_Elements.Location = new System.Drawing.Point(6, 32);
            this.textBox_Elements.Multiline = true;
            this.textBox_Elements.Name = "textBox_Elements";
            this.textBox_Elements.ReadOnly = true;
            this.textBox_Elements.Size = new System.Drawing.Size(313, 115);
            this.textBox_Elements.TabIndex = 1;
            // 
            // button_Ok
            // 
            this.button_Ok.Location = new System.Drawing.Point(176, 166);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 0;
            this.button_Ok.Text = "button_Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // label_WarningMessage
            // 
            this.label_WarningMessage.AutoSize = true;
            this.label_WarningMessage.Location = new System.Drawing.Point(6, 16);
            this.label_WarningMessage.Name = "label_WarningMessage";
            this.label_WarningMessage.Size = new System.Drawing.Size(118, 13);
            this.label_WarningMessage.TabIndex = 0;
            this.label_WarningMessage.Text = "label_WarningMessage";
            // 
            // grBox_Decouple
            // 
            this.grBox_Decouple.Controls.Add(this.textBox_Elements);
            this.grBox_Decouple.Controls.Add(this.label_WarningMessage);
            this.grBox_Decouple.Location = new System.Drawing.Point(6, 3);
            this.grBox_Decouple.Name = "grBox_Decouple";
            this.grBox_Decouple.Size = new System.Drawing.Size(326, 157);
            this.grBox_Decouple.TabIndex = 35;
            this.grBox_Decouple.TabStop = false;
            this.grBox_Decouple.Text = "grBox_Decouple";
            // 
            // DecoupleSubGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.grBox_Decouple);
            this.Name = "DecoupleSubGroup";
            this.Size = new System.Drawing.Size(342, 196);
            this.grBox_Decouple.ResumeLayout(false);
            this.grBox_Decouple.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_Elements;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Label label_WarningMessage;
        private System.Windows.Forms.GroupBox grBox_Decouple;


    }
}
