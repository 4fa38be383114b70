namespace ZALNOVIO.ETT.Gateway.WinForms
{
  partial class FormDownloadFirmwareAndEraseProject
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadFirmwareAndEraseProject));
      this.groupBoxParameter = new System.Windows.Forms.GroupBox();
      this.labelFileName = new System.Windows.Forms.Label();
      this.groupBoxInfo = new System.Windows.Forms.GroupBox();
      this.labelProzent = new System.Windows.Forms.Label();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.labelInfo = new System.Windows.Forms.Label();
      this.buttonStart = new System.Windows.Forms.Button();
      this.buttonExit = new System.Windows.Forms.Button();
      this.labelRuntime = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.progressBarMajor = new System.Windows.Forms.ProgressBar();
      this.labelMajorInfo = new System.Windows.Forms.Label();
      this.labelMinorProzent = new System.Windows.Forms.Label();
      this.progressBarMinor = new System.Windows.Forms.ProgressBar();
      this.labelMinorInfo = new System.Windows.Forms.Label();
      this.labelRuntimeFW = new System.Windows.Forms.Label();
      this.groupBoxWeb = new System.Windows.Forms.GroupBox();
      this.labelPercentWeb = new System.Windows.Forms.Label();
      this.progressBarWeb = new System.Windows.Forms.ProgressBar();
      this.labelInfoWeb = new System.Windows.Forms.Label();
      this.labelRuntimeWeb = new System.Windows.Forms.Label();
      this.groupBoxParameter.SuspendLayout();
      this.groupBoxInfo.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBoxWeb.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxParameter
      // 
      this.groupBoxParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxParameter.Controls.Add(this.labelFileName);
      this.groupBoxParameter.Location = new System.Drawing.Point(12, 12);
      this.groupBoxParameter.Name = "groupBoxParameter";
      this.groupBoxParameter.Size = new System.Drawing.Size(423, 52);
      this.groupBoxParameter.TabIndex = 2;
      this.groupBoxParameter.TabStop = false;
      this.groupBoxParameter.Text = "groupBoxParameter";
      // 
      // labelFileName
      // 
      this.labelFileName.AutoSize = true;
      this.labelFileName.Location = new System.Drawing.Point(6, 19);
      this.labelFileName.Name = "labelFileName";
      this.labelFileName.Size = new System.Drawing.Size(73, 13);
      this.labelFileName.TabIndex = 0;
      this.labelFileName.Text = "labelFileName";
      // 
      // groupBoxInfo
      // 
      this.groupBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxInfo.Controls.Add(this.labelProzent);
      this.groupBoxInfo.Controls.Add(this.progressBar);
      this.groupBoxInfo.Controls.Add(this.labelInfo);
      this.groupBoxInfo.Location = new System.Drawing.Point(12, 70);
      this.groupBoxInfo.Name = "groupBoxInfo";
      this.groupBoxInfo.Size = new System.Drawing.Size(423, 82);
      this.groupBoxInfo.TabIndex = 3;
      this.groupBoxInfo.TabStop = false;
      this.groupBoxInfo.Text = "groupBoxInfo";
      // 
      // labelProzent
      // 
      this.labelProzent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelProzent.Location = new System.Drawing.Point(371, 23);
      this.labelProzent.Name = "labelProzent";
      this.labelProzent.Size = new System.Drawing.Size(41, 13);
      this.labelProzent.TabIndex = 1;
      this.labelProzent.Text = "labelProzent";
      this.labelProzent.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // progressBar
      // 
      this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBar.Location = new System.Drawing.Point(6, 49);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(408, 23);
      this.progressBar.TabIndex = 2;
      // 
      // labelInfo
      // 
      this.labelInfo.AutoSize = true;
      this.labelInfo.Location = new System.Drawing.Point(6, 23);
      this.labelInfo.Name = "labelInfo";
      this.labelInfo.Size = new System.Drawing.Size(47, 13);
      this.labelInfo.TabIndex = 0;
      this.labelInfo.Text = "labelInfo";
      // 
      // buttonStart
      // 
      this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonStart.Location = new System.Drawing.Point(279, 481);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(75, 23);
      this.buttonStart.TabIndex = 0;
      this.buttonStart.Text = "buttonStart";
      this.buttonStart.UseVisualStyleBackColor = true;
      this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
      // 
      // buttonExit
      // 
      this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonExit.Location = new System.Drawing.Point(360, 481);
      this.buttonExit.Name = "buttonExit";
      this.buttonExit.Size = new System.Drawing.Size(75, 23);
      this.buttonExit.TabIndex = 1;
      this.buttonExit.Text = "buttonExit";
      this.buttonExit.UseVisualStyleBackColor = true;
      this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
      // 
      // labelRuntime
      // 
      this.labelRuntime.AutoSize = true;
      this.labelRuntime.Location = new System.Drawing.Point(12, 336);
      this.labelRuntime.Name = "labelRuntime";
      this.labelRuntime.Size = new System.Drawing.Size(68, 13);
      this.labelRuntime.TabIndex = 4;
      this.labelRuntime.Text = "labelRuntime";
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.progressBarMajor);
      this.groupBox1.Controls.Add(this.labelMajorInfo);
      this.groupBox1.Controls.Add(this.labelMinorProzent);
      this.groupBox1.Controls.Add(this.progressBarMinor);
      this.groupBox1.Controls.Add(this.labelMinorInfo);
      this.groupBox1.Location = new System.Drawing.Point(12, 180);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(423, 153);
      this.groupBox1.TabIndex = 5;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "groupBox1";
      // 
      // progressBarMajor
      // 
      this.progressBarMajor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBarMajor.Location = new System.Drawing.Point(7, 51);
      this.progressBarMajor.Name = "progressBarMajor";
      this.progressBarMajor.Size = new System.Drawing.Size(408, 23);
      this.progressBarMajor.TabIndex = 4;
      // 
      // labelMajorInfo
      // 
      this.labelMajorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelMajorInfo.AutoSize = true;
      this.labelMajorInfo.Location = new System.Drawing.Point(7, 25);
      this.labelMajorInfo.Name = "labelMajorInfo";
      this.labelMajorInfo.Size = new System.Drawing.Size(73, 13);
      this.labelMajorInfo.TabIndex = 3;
      this.labelMajorInfo.Text = "labelMajorInfo";
      // 
      // labelMinorProzent
      // 
      this.labelMinorProzent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.labelMinorProzent.Location = new System.Drawing.Point(371, 94);
      this.labelMinorProzent.Name = "labelMinorProzent";
      this.labelMinorProzent.Size = new System.Drawing.Size(41, 13);
      this.labelMinorProzent.TabIndex = 2;
      this.labelMinorProzent.Text = "labelMinorProzent";
      this.labelMinorProzent.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // progressBarMinor
      // 
      this.progressBarMinor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBarMinor.Location = new System.Drawing.Point(6, 120);
      this.progressBarMinor.Name = "progressBarMinor";
      this.progressBarMinor.Size = new System.Drawing.Size(408, 23);
      this.progressBarMinor.TabIndex = 1;
      // 
      // labelMinorInfo
      // 
      this.labelMinorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.labelMinorInfo.AutoSize = true;
      this.labelMinorInfo.Location = new System.Drawing.Point(6, 94);
      this.labelMinorInfo.Name = "labelMinorInfo";
      this.labelMinorInfo.Size = new System.Drawing.Size(73, 13);
      this.labelMinorInfo.TabIndex = 0;
      this.labelMinorInfo.Text = "labelMinorInfo";
      // 
      // labelRuntimeFW
      // 
      this.labelRuntimeFW.AutoSize = true;
      this.labelRuntimeFW.Location = new System.Drawing.Point(12, 155);
      this.labelRuntimeFW.Name = "labelRuntimeFW";
      this.labelRuntimeFW.Size = new System.Drawing.Size(85, 13);
      this.labelRuntimeFW.TabIndex = 6;
      this.labelRuntimeFW.Text = "labelRuntimeFW";
      // 
      // groupBoxWeb
      // 
      this.groupBoxWeb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxWeb.Controls.Add(this.labelPercentWeb);
      this.groupBoxWeb.Controls.Add(this.progressBarWeb);
      this.groupBoxWeb.Controls.Add(this.labelInfoWeb);
      this.groupBoxWeb.Location = new System.Drawing.Point(12, 364);
      this.groupBoxWeb.Name = "groupBoxWeb";
      this.groupBoxWeb.Size = new System.Drawing.Size(423, 86);
      this.groupBoxWeb.TabIndex = 7;
      this.groupBoxWeb.TabStop = false;
      this.groupBoxWeb.Text = "groupBoxWeb";
      // 
      // labelPercentWeb
      // 
      this.labelPercentWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelPercentWeb.Location = new System.Drawing.Point(371, 29);
      this.labelPercentWeb.Name = "labelPercentWeb";
      this.labelPercentWeb.Size = new System.Drawing.Size(45, 13);
      this.labelPercentWeb.TabIndex = 4;
      this.labelPercentWeb.Text = "labelPercentWeb";
      this.labelPercentWeb.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // progressBarWeb
      // 
      this.progressBarWeb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBarWeb.Location = new System.Drawing.Point(7, 55);
      this.progressBarWeb.Name = "progressBarWeb";
      this.progressBarWeb.Size = new System.Drawing.Size(408, 23);
      this.progressBarWeb.TabIndex = 5;
      // 
      // labelInfoWeb
      // 
      this.labelInfoWeb.AutoSize = true;
      this.labelInfoWeb.Location = new System.Drawing.Point(7, 29);
      this.labelInfoWeb.Name = "labelInfoWeb";
      this.labelInfoWeb.Size = new System.Drawing.Size(70, 13);
      this.labelInfoWeb.TabIndex = 3;
      this.labelInfoWeb.Text = "labelInfoWeb";
      // 
      // labelRuntimeWeb
      // 
      this.labelRuntimeWeb.AutoSize = true;
      this.labelRuntimeWeb.Location = new System.Drawing.Point(18, 453);
      this.labelRuntimeWeb.Name = "labelRuntimeWeb";
      this.labelRuntimeWeb.Size = new System.Drawing.Size(91, 13);
      this.labelRuntimeWeb.TabIndex = 3;
      this.labelRuntimeWeb.Text = "labelRuntimeWeb";
      // 
      // FormDownloadFirmwareAndEraseProject
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(447, 516);
      this.Controls.Add(this.groupBoxWeb);
      this.Controls.Add(this.labelRuntimeFW);
      this.Controls.Add(this.labelRuntimeWeb);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.labelRuntime);
      this.Controls.Add(this.buttonExit);
      this.Controls.Add(this.buttonStart);
      this.Controls.Add(this.groupBoxInfo);
      this.Controls.Add(this.groupBoxParameter);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormDownloadFirmwareAndEraseProject";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FormDownloadFirmware";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownloadFirmware_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDownloadFirmware_FormClosed);
      this.Load += new System.EventHandler(this.FormDownloadFirmware_Load);
      this.groupBoxParameter.ResumeLayout(false);
      this.groupBoxParameter.PerformLayout();
      this.groupBoxInfo.ResumeLayout(false);
      this.groupBoxInfo.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBoxWeb.ResumeLayout(false);
      this.groupBoxWeb.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.GroupBox groupBoxParameter;
    private System.Windows.Forms.Label labelFileName;
    private System.Windows.Forms.GroupBox groupBoxInfo;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.Button buttonExit;
    private System.Windows.Forms.Label labelProzent;
    private System.Windows.Forms.Label labelRuntime;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ProgressBar progressBarMajor;
    private System.Windows.Forms.Label labelMajorInfo;
    private System.Windows.Forms.Label labelMinorProzent;
    private System.Windows.Forms.ProgressBar progressBarMinor;
    private System.Windows.Forms.Label labelMinorInfo;
    private System.Windows.Forms.Label labelRuntimeFW;
    private System.Windows.Forms.GroupBox groupBoxWeb;
    private System.Windows.Forms.Label labelPercentWeb;
    private System.Windows.Forms.ProgressBar progressBarWeb;
    private System.Windows.Forms.Label labelInfoWeb;
    private System.Windows.Forms.Label labelRuntimeWeb;
  }
}
