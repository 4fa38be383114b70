namespace WelraTia.Ett.Gui.KnxWindows
{
	partial class EditKnxParameterForm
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
			this.editKnxParameter1 = new WelraTia.Ett.Gui.KnxWindows.EditKnxParameter();
			this.SuspendLayout();
			// 
			// editKnxParameter1
			// 
			this.editKnxParameter1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editKnxParameter1.Location = new System.Drawing.Point(6, 6);
			this.editKnxParameter1.Name = "editKnxParameter1";
			this.editKnxParameter1.Size = new System.Drawing.Size(306, 173);
			this.editKnxParameter1.TabIndex = 0;
			// 
			// EditKnxParameterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(318, 185);
			this.Controls.Add(this.editKnxParameter1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditKnxParameterForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "EditKnxParameterForm";
			this.ResumeLayout(false);

		}

		#endregion

		private WelraTia.Ett.Gui.KnxWindows.EditKnxParameter editKnxParameter1;
	}
}
