namespace WelraTia.Ett.Gui
{
	partial class EditKnxGroupForm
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
			this.editKnxGroup1 = new WelraTia.Ett.Gui.EditKnxGroup();
			this.SuspendLayout();
			// 
			// editKnxGroup1
			// 
			this.editKnxGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editKnxGroup1.Location = new System.Drawing.Point(6, 6);
			this.editKnxGroup1.Name = "editKnxGroup1";
			this.editKnxGroup1.Size = new System.Drawing.Size(320, 162);
			this.editKnxGroup1.TabIndex = 0;
			// 
			// EditKnxGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(332, 174);
			this.Controls.Add(this.editKnxGroup1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditKnxGroupForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "EditKnxGroupForm";
			this.ResumeLayout(false);

		}

		#endregion

		private WelraTia.Ett.Gui.EditKnxGroup editKnxGroup1;
	}
}
