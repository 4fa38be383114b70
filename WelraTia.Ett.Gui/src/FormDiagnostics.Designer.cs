namespace WelraTia.Ett.Gui
{
    partial class FormDiagnostics
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.groupBox_Version = new System.Windows.Forms.GroupBox();
            this.button_Retry = new System.Windows.Forms.Button();
            this.label_MacCap = new System.Windows.Forms.Label();
            this.label_IPCap = new System.Windows.Forms.Label();
            this.label_VersCap = new System.Windows.Forms.Label();
            this.label_MacAddr = new System.Windows.Forms.Label();
            this.label_IPAddr = new System.Windows.Forms.Label();
            this.button_Restart = new System.Windows.Forms.Button();
            this.label_Version = new System.Windows.Forms.Label();
            this.groupBox_Version.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(182, 156);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // groupBox_Version
            // 
            this.groupBox_Version.Controls.Add(this.button_Retry);
            this.groupBox_Version.Controls.Add(this.label_MacCap);
            this.groupBox_Version.Controls.Add(this.label_IPCap);
            this.groupBox_Version.Controls.Add(this.label_VersCap);
            this.groupBox_Version.Controls.Add(this.label_MacAddr);
            this.groupBox_Version.Controls.Add(this.label_IPAddr);
            this.groupBox_Version.Controls.Add(this.button_Restart);
            this.groupBox_Version.Controls.Add(this.label_Version);
            this.groupBox_Version.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Version.Name = "groupBox_Version";
            this.groupBox_Version.Size = new System.Drawing.Size(251, 138);
            this.groupBox_Version.TabIndex = 3;
            this.groupBox_Version.TabStop = false;
            this.groupBox_Version.Text = "groupBox_Version";
            // 
            // button_Retry
            // 
            this.button_Retry.Location = new System.Drawing.Point(6, 109);
            this.button_Retry.Name = "button_Retry";
            this.button_Retry.Size = new System.Drawing.Size(75, 23);
            this.button_Retry.TabIndex = 0;
            this.button_Retry.Text = "button_Retry";
            this.button_Retry.UseVisualStyleBackColor = true;
            this.button_Retry.Click += new System.EventHandler(this.button_Retry_Click);
            // 
            // label_MacCap
            // 
            this.label_MacCap.AutoSize = true;
            this.label_MacCap.Location = new System.Drawing.Point(16, 76);
            this.label_MacCap.Name = "label_MacCap";
            this.label_MacCap.Size = new System.Drawing.Size(75, 13);
            this.label_MacCap.TabIndex = 9;
            this.label_MacCap.Text = "label_MacCap";
            // 
            // label_IPCap
            // 
            this.label_IPCap.AutoSize = true;
            this.label_IPCap.Location = new System.Drawing.Point(16, 53);
            this.label_IPCap.Name = "label_IPCap";
            this.label_IPCap.Size = new System.Drawing.Size(64, 13);
            this.label_IPCap.TabIndex = 8;
            this.label_IPCap.Text = "label_IPCap";
            // 
            // label_VersCap
            // 
            this.label_VersCap.AutoSize = true;
            this.label_VersCap.Location = new System.Drawing.Point(16, 28);
            this.label_VersCap.Name = "label_VersCap";
            this.label_VersCap.Size = new System.Drawing.Size(75, 13);
            this.label_VersCap.TabIndex = 7;
            this.label_VersCap.Text = "label_VersCap";
            // 
            // label_MacAddr
            // 
            this.label_MacAddr.AutoSize = true;
            this.label_MacAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MacAddr.Location = new System.Drawing.Point(125, 76);
            this.label_MacAddr.Name = "label_MacAddr";
            this.label_MacAddr.Size = new System.Drawing.Size(91, 13);
            this.label_MacAddr.TabIndex = 6;
            this.label_MacAddr.Text = "label_MacAddr";
            this.label_MacAddr.Click += new System.EventHandler(this.label_MacAddr_Click);
            // 
            // label_IPAddr
            // 
            this.label_IPAddr.AutoSize = true;
            this.label_IPAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_IPAddr.Location = new System.Drawing.Point(125, 53);
            this.label_IPAddr.Name = "label_IPAddr";
            this.label_IPAddr.Size = new System.Drawing.Size(79, 13);
            this.label_IPAddr.TabIndex = 5;
            this.label_IPAddr.Text = "label_IPAddr";
            this.label_IPAddr.Click += new System.EventHandler(this.label_IPAddr_Click);
            // 
            // button_Restart
            // 
            this.button_Restart.Location = new System.Drawing.Point(87, 109);
            this.button_Restart.Name = "button_Restart";
            this.button_Restart.Size = new System.Drawing.Size(158, 23);
            this.button_Restart.TabIndex = 1;
            this.button_Restart.Text = "button_Restart";
            this.button_Restart.UseVisualStyleBackColor = true;
            this.button_Restart.Click += new System.EventHandler(this.button_Restart_Click);
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Version.Location = new System.Drawing.Point(125, 28);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(83, 13);
            this.label_Version.TabIndex = 0;
            this.label_Version.Text = "label_Version";
            this.label_Version.Click += new System.EventHandler(this.label_Version_Click);
            // 
            // FormDiagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 191);
            this.Controls.Add(this.groupBox_Version);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDiagnostics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormDiagnostics";
            this.groupBox_Version.ResumeLayout(false);
            this.groupBox_Version.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.GroupBox groupBox_Version;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Button button_Restart;
        private System.Windows.Forms.Label label_MacCap;
        private System.Windows.Forms.Label label_IPCap;
        private System.Windows.Forms.Label label_VersCap;
        private System.Windows.Forms.Label label_MacAddr;
        private System.Windows.Forms.Label label_IPAddr;
        private System.Windows.Forms.Button button_Retry;
    }
}
