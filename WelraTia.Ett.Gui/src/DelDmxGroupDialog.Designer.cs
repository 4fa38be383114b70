namespace WelraTia.Ett.Gui
{
	partial class DelDmxGroupForm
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.delDmxGroup1 = new WelraTia.Ett.Gui.DelDmxGroup();
			this.SuspendLayout();
			// 
			// delDmxGroup1
			// 
			this.delDmxGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.delDmxGroup1.Location = new System.Drawing.Point(6, 6);
			this.delDmxGroup1.Name = "delDmxGroup1";
			this.delDmxGroup1.Size = new System.Drawing.Size(336, 206);
			this.delDmxGroup1.TabIndex = 0;
			// 
			// DelDmxGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(348, 218);
			this.Controls.Add(this.delDmxGroup1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DelDmxGroupForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "DelDmxGroupForm";
			this.ResumeLayout(false);

		}

		#endregion

		private DelDmxGroup delDmxGroup1;
	}

	partial class AddDmxGroupAddressForm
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.addDmxGroupAddress1 = new WelraTia.Ett.Gui.AddDmxGroupAddress();
			this.SuspendLayout();
			// 
			// addDmxGroupAddress1
			// 
			this.addDmxGroupAddress1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.addDmxGroupAddress1.Location = new System.Drawing.Point(6, 6);
			this.addDmxGroupAddress1.Name = "addDmxGroupAddress1";
			this.addDmxGroupAddress1.Size = new System.Drawing.Size(382, 341);
			this.addDmxGroupAddress1.TabIndex = 0;
			// 
			// AddDmxGroupAddressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 353);
			this.Controls.Add(this.addDmxGroupAddress1);
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "AddDmxGroupAddressForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "AddDmxGroupAddressForm";
			this.ResumeLayout(false);

		}

		#endregion

		private AddDmxGroupAddress addDmxGroupAddress1;
	}
}
