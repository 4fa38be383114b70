namespace WelraTia.Ett.Gui.SettingsWindows 
{
	partial class GatewayEthernetSettings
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

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBox_DHCP = new System.Windows.Forms.CheckBox();
			this.checkBox_AutoIP = new System.Windows.Forms.CheckBox();
			this.checkBox_BootP = new System.Windows.Forms.CheckBox();
			this.groupBox_Automatic = new System.Windows.Forms.GroupBox();
			this.groupBox_Settings = new System.Windows.Forms.GroupBox();
			this.label_Name = new System.Windows.Forms.Label();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.groupBox_IpAddress = new System.Windows.Forms.GroupBox();
			this.label_Gateway = new System.Windows.Forms.Label();
			this.label_SubMask = new System.Windows.Forms.Label();
			this.textBox_Gateway = new System.Windows.Forms.TextBox();
			this.textBox_SubnetMask = new System.Windows.Forms.TextBox();
			this.textBoxIpAddr = new System.Windows.Forms.TextBox();
			this.label_IpAddress = new System.Windows.Forms.Label();
			this.button_SearchForSettings = new System.Windows.Forms.Button();
			this.button_Ok = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.checkBox_TransmitSettings = new System.Windows.Forms.CheckBox();
			this.groupBox_Automatic.SuspendLayout();
			this.groupBox_Settings.SuspendLayout();
			this.groupBox_IpAddress.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBox_DHCP
			// 
			this.checkBox_DHCP.AutoSize = true;
			this.checkBox_DHCP.Location = new System.Drawing.Point(6, 19);
			this.checkBox_DHCP.Name = "checkBox_DHCP";
			this.checkBox_DHCP.Size = new System.Drawing.Size(110, 17);
			this.checkBox_DHCP.TabIndex = 0;
			this.checkBox_DHCP.Text = "checkBox_DHCP";
			this.checkBox_DHCP.UseVisualStyleBackColor = true;
			this.checkBox_DHCP.CheckedChanged += new System.EventHandler(this.checkBox_DHCP_CheckedChanged);
			// 
			// checkBox_AutoIP
			// 
			this.checkBox_AutoIP.AutoSize = true;
			this.checkBox_AutoIP.Checked = true;
			this.checkBox_AutoIP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_AutoIP.Enabled = false;
			this.checkBox_AutoIP.Location = new System.Drawing.Point(139, 19);
			this.checkBox_AutoIP.Name = "checkBox_AutoIP";
			this.checkBox_AutoIP.Size = new System.Drawing.Size(112, 17);
			this.checkBox_AutoIP.TabIndex = 1;
			this.checkBox_AutoIP.Text = "checkBox_AutoIP";
			this.checkBox_AutoIP.UseVisualStyleBackColor = true;
			// 
			// checkBox_BootP
			// 
			this.checkBox_BootP.AutoSize = true;
			this.checkBox_BootP.Location = new System.Drawing.Point(259, 19);
			this.checkBox_BootP.Name = "checkBox_BootP";
			this.checkBox_BootP.Size = new System.Drawing.Size(109, 17);
			this.checkBox_BootP.TabIndex = 2;
			this.checkBox_BootP.Text = "checkBox_BootP";
			this.checkBox_BootP.UseVisualStyleBackColor = true;
			this.checkBox_BootP.CheckedChanged += new System.EventHandler(this.checkBox_BootP_CheckedChanged);
			// 
			// groupBox_Automatic
			// 
			this.groupBox_Automatic.Controls.Add(this.checkBox_DHCP);
			this.groupBox_Automatic.Controls.Add(this.checkBox_BootP);
			this.groupBox_Automatic.Controls.Add(this.checkBox_AutoIP);
			this.groupBox_Automatic.Location = new System.Drawing.Point(3, 26);
			this.groupBox_Automatic.Name = "groupBox_Automatic";
			this.groupBox_Automatic.Size = new System.Drawing.Size(368, 50);
			this.groupBox_Automatic.TabIndex = 3;
			this.groupBox_Automatic.TabStop = false;
			this.groupBox_Automatic.Text = "groupBox_Automatic";
			// 
			// groupBox_Settings
			// 
			this.groupBox_Settings.Controls.Add(this.label_Name);
			this.groupBox_Settings.Controls.Add(this.textBox_Name);
			this.groupBox_Settings.Location = new System.Drawing.Point(3, 82);
			this.groupBox_Settings.Name = "groupBox_Settings";
			this.groupBox_Settings.Size = new System.Drawing.Size(368, 45);
			this.groupBox_Settings.TabIndex = 4;
			this.groupBox_Settings.TabStop = false;
			this.groupBox_Settings.Text = "groupBox_Settings";
			// 
			// label_Name
			// 
			this.label_Name.AutoSize = true;
			this.label_Name.Location = new System.Drawing.Point(3, 16);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(63, 13);
			this.label_Name.TabIndex = 7;
			this.label_Name.Text = "label_Name";
			// 
			// textBox_Name
			// 
			this.textBox_Name.Location = new System.Drawing.Point(242, 13);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.Size = new System.Drawing.Size(120, 20);
			this.textBox_Name.TabIndex = 5;
			this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
			// 
			// groupBox_IpAddress
			// 
			this.groupBox_IpAddress.Controls.Add(this.label_Gateway);
			this.groupBox_IpAddress.Controls.Add(this.label_SubMask);
			this.groupBox_IpAddress.Controls.Add(this.textBox_Gateway);
			this.groupBox_IpAddress.Controls.Add(this.textBox_SubnetMask);
			this.groupBox_IpAddress.Controls.Add(this.textBoxIpAddr);
			this.groupBox_IpAddress.Controls.Add(this.label_IpAddress);
			this.groupBox_IpAddress.Location = new System.Drawing.Point(3, 133);
			this.groupBox_IpAddress.Name = "groupBox_IpAddress";
			this.groupBox_IpAddress.Size = new System.Drawing.Size(368, 106);
			this.groupBox_IpAddress.TabIndex = 5;
			this.groupBox_IpAddress.TabStop = false;
			this.groupBox_IpAddress.Text = "groupBox_IpAddress";
			// 
			// label_Gateway
			// 
			this.label_Gateway.AutoSize = true;
			this.label_Gateway.Location = new System.Drawing.Point(3, 74);
			this.label_Gateway.Name = "label_Gateway";
			this.label_Gateway.Size = new System.Drawing.Size(77, 13);
			this.label_Gateway.TabIndex = 12;
			this.label_Gateway.Text = "label_Gateway";
			// 
			// label_SubMask
			// 
			this.label_SubMask.AutoSize = true;
			this.label_SubMask.Location = new System.Drawing.Point(3, 48);
			this.label_SubMask.Name = "label_SubMask";
			this.label_SubMask.Size = new System.Drawing.Size(80, 13);
			this.label_SubMask.TabIndex = 11;
			this.label_SubMask.Text = "label_SubMask";
			// 
			// textBox_Gateway
			// 
			this.textBox_Gateway.Location = new System.Drawing.Point(242, 71);
			this.textBox_Gateway.Name = "textBox_Gateway";
			this.textBox_Gateway.Size = new System.Drawing.Size(120, 20);
			this.textBox_Gateway.TabIndex = 10;
			this.textBox_Gateway.TextChanged += new System.EventHandler(this.textBox_Gateway_TextChanged);
			// 
			// textBox_SubnetMask
			// 
			this.textBox_SubnetMask.Location = new System.Drawing.Point(242, 45);
			this.textBox_SubnetMask.Name = "textBox_SubnetMask";
			this.textBox_SubnetMask.Size = new System.Drawing.Size(120, 20);
			this.textBox_SubnetMask.TabIndex = 9;
			this.textBox_SubnetMask.TextChanged += new System.EventHandler(this.textBox_SubnetMask_TextChanged);
			// 
			// textBoxIpAddr
			// 
			this.textBoxIpAddr.Location = new System.Drawing.Point(242, 19);
			this.textBoxIpAddr.Name = "textBoxIpAddr";
			this.textBoxIpAddr.Size = new System.Drawing.Size(120, 20);
			this.textBoxIpAddr.TabIndex = 8;
			this.textBoxIpAddr.TextChanged += new System.EventHandler(this.textBoxIpAddr_TextChanged);
			// 
			// label_IpAddress
			// 
			this.label_IpAddress.AutoSize = true;
			this.label_IpAddress.Location = new System.Drawing.Point(3, 22);
			this.label_IpAddress.Name = "label_IpAddress";
			this.label_IpAddress.Size = new System.Drawing.Size(82, 13);
			this.label_IpAddress.TabIndex = 8;
			this.label_IpAddress.Text = "label_IpAddress";
			// 
			// button_SearchForSettings
			// 
			this.button_SearchForSettings.Location = new System.Drawing.Point(3, 245);
			this.button_SearchForSettings.Name = "button_SearchForSettings";
			this.button_SearchForSettings.Size = new System.Drawing.Size(368, 23);
			this.button_SearchForSettings.TabIndex = 6;
			this.button_SearchForSettings.Text = "button_SearchForSettings";
			this.button_SearchForSettings.UseVisualStyleBackColor = true;
			this.button_SearchForSettings.Click += new System.EventHandler(this.button_SearchForSettings_Click);
			// 
			// button_Ok
			// 
			this.button_Ok.Location = new System.Drawing.Point(215, 291);
			this.button_Ok.Name = "button_Ok";
			this.button_Ok.Size = new System.Drawing.Size(75, 23);
			this.button_Ok.TabIndex = 7;
			this.button_Ok.Text = "button_Ok";
			this.button_Ok.UseVisualStyleBackColor = true;
			this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(296, 291);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 8;
			this.button_Cancel.Text = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// checkBox_TransmitSettings
			// 
			this.checkBox_TransmitSettings.AutoSize = true;
			this.checkBox_TransmitSettings.Location = new System.Drawing.Point(9, 3);
			this.checkBox_TransmitSettings.Name = "checkBox_TransmitSettings";
			this.checkBox_TransmitSettings.Size = new System.Drawing.Size(158, 17);
			this.checkBox_TransmitSettings.TabIndex = 9;
			this.checkBox_TransmitSettings.Text = "checkBox_TransmitSettings";
			this.checkBox_TransmitSettings.UseVisualStyleBackColor = true;
			this.checkBox_TransmitSettings.CheckedChanged += new System.EventHandler(this.checkBox_TransmitSettings_CheckedChanged);
			// 
			// GatewayEthernetSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBox_TransmitSettings);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Ok);
			this.Controls.Add(this.button_SearchForSettings);
			this.Controls.Add(this.groupBox_IpAddress);
			this.Controls.Add(this.groupBox_Settings);
			this.Controls.Add(this.groupBox_Automatic);
			this.Name = "GatewayEthernetSettings";
			this.Size = new System.Drawing.Size(380, 325);
			this.groupBox_Automatic.ResumeLayout(false);
			this.groupBox_Automatic.PerformLayout();
			this.groupBox_Settings.ResumeLayout(false);
			this.groupBox_Settings.PerformLayout();
			this.groupBox_IpAddress.ResumeLayout(false);
			this.groupBox_IpAddress.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox checkBox_DHCP;
		private System.Windows.Forms.CheckBox checkBox_AutoIP;
		private System.Windows.Forms.CheckBox checkBox_BootP;
		private System.Windows.Forms.GroupBox groupBox_Automatic;
		private System.Windows.Forms.GroupBox groupBox_Settings;
		private System.Windows.Forms.Label label_Name;
		private System.Windows.Forms.TextBox textBox_Name;
		private System.Windows.Forms.GroupBox groupBox_IpAddress;
		private System.Windows.Forms.TextBox textBox_Gateway;
		private System.Windows.Forms.TextBox textBox_SubnetMask;
		private System.Windows.Forms.TextBox textBoxIpAddr;
		private System.Windows.Forms.Label label_IpAddress;
		private System.Windows.Forms.Button button_SearchForSettings;
		private System.Windows.Forms.Button button_Ok;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label label_Gateway;
		private System.Windows.Forms.Label label_SubMask;
		private System.Windows.Forms.CheckBox checkBox_TransmitSettings;
	}
}
