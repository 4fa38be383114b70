namespace WelraTia.Ett.Gui
{
    partial class FormProjectDownload
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxProgress = new System.Windows.Forms.GroupBox();
            this.labelMajorInfo = new System.Windows.Forms.Label();
            this.progressBarMajor = new System.Windows.Forms.ProgressBar();
            this.labelMinorInfo = new System.Windows.Forms.Label();
            this.labelMinorProzent = new System.Windows.Forms.Label();
            this.progressBarMinor = new System.Windows.Forms.ProgressBar();
            this.labelRuntime = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            this.groupBoxProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxProgress
            // 
            this.groupBoxProgress.Controls.Add(this.labelMajorInfo);
            this.groupBoxProgress.Controls.Add(this.progressBarMajor);
            this.groupBoxProgress.Controls.Add(this.labelMinorInfo);
            this.groupBoxProgress.Controls.Add(this.labelMinorProzent);
            this.groupBoxProgress.Controls.Add(this.progressBarMinor);
            this.groupBoxProgress.Location = new System.Drawing.Point(12, 12);
            this.groupBoxProgress.Name = "groupBoxProgress";
            this.groupBoxProgress.Size = new System.Drawing.Size(423, 153);
            this.groupBoxProgress.TabIndex = 0;
            this.groupBoxProgress.TabStop = false;
            this.groupBoxProgress.Text = "groupBoxProgress";
            // 
            // labelMajorInfo
            // 
            this.labelMajorInfo.Location = new System.Drawing.Point(7, 25);
            this.labelMajorInfo.Name = "labelMajorInfo";
            this.labelMajorInfo.Size = new System.Drawing.Size(408, 13);
            this.labelMajorInfo.TabIndex = 0;
            this.labelMajorInfo.Text = "labelMajorInfo";
            // 
            // progressBarMajor
            // 
            this.progressBarMajor.Location = new System.Drawing.Point(7, 51);
            this.progressBarMajor.Name = "progressBarMajor";
            this.progressBarMajor.Size = new System.Drawing.Size(408, 23);
            this.progressBarMajor.TabIndex = 1;
            // 
            // labelMinorInfo
            // 
            this.labelMinorInfo.Location = new System.Drawing.Point(7, 94);
            this.labelMinorInfo.Name = "labelMinorInfo";
            this.labelMinorInfo.Size = new System.Drawing.Size(350, 13);
            this.labelMinorInfo.TabIndex = 2;
            this.labelMinorInfo.Text = "labelMinorInfo";
            // 
            // labelMinorProzent
            // 
            this.labelMinorProzent.Location = new System.Drawing.Point(363, 94);
            this.labelMinorProzent.Name = "labelMinorProzent";
            this.labelMinorProzent.Size = new System.Drawing.Size(52, 13);
            this.labelMinorProzent.TabIndex = 3;
            this.labelMinorProzent.Text = "labelMinorProzent";
            this.labelMinorProzent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBarMinor
            // 
            this.progressBarMinor.Location = new System.Drawing.Point(7, 120);
            this.progressBarMinor.Name = "progressBarMinor";
            this.progressBarMinor.Size = new System.Drawing.Size(408, 23);
            this.progressBarMinor.TabIndex = 4;
            // 
            // labelRuntime
            // 
            this.labelRuntime.Location = new System.Drawing.Point(12, 172);
            this.labelRuntime.Name = "labelRuntime";
            this.labelRuntime.Size = new System.Drawing.Size(100, 13);
            this.labelRuntime.TabIndex = 1;
            this.labelRuntime.Text = "labelRuntime";
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 192);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(260, 13);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Text = "labelInfo";
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(360, 187);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // FormProjectDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 222);
            this.Controls.Add(this.groupBoxProgress);
            this.Controls.Add(this.labelRuntime);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProjectDownload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormProjectDownload";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProjectDownload_FormClosing);
            this.Load += new System.EventHandler(this.FormProjectDownload_Load);
            this.groupBoxProgress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxProgress;
        private System.Windows.Forms.Label labelMajorInfo;
        private System.Windows.Forms.ProgressBar progressBarMajor;
        private System.Windows.Forms.Label labelMinorInfo;
        private System.Windows.Forms.Label labelMinorProzent;
        private System.Windows.Forms.ProgressBar progressBarMinor;
        private System.Windows.Forms.Label labelRuntime;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonExit;
    }
}
