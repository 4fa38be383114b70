using System.Windows.Forms;

namespace WelraTia.Ett.Gui.DmxWindows
{
	partial class DecoupleSubGroupForm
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
			this.decoupleSubGroup1 = new WelraTia.Ett.Gui.DmxWindows.DecoupleSubGroup();
			this.SuspendLayout();
			// 
			// decoupleSubGroup1
			// 
			this.decoupleSubGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.decoupleSubGroup1.Location = new System.Drawing.Point(6, 6);
			this.decoupleSubGroup1.Name = "decoupleSubGroup1";
			this.decoupleSubGroup1.Size = new System.Drawing.Size(336, 192);
			this.decoupleSubGroup1.TabIndex = 0;
			// 
			// DecoupleSubGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(348, 204);
			this.Controls.Add(this.decoupleSubGroup1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DecoupleSubGroupForm";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "DecoupleSubGroupForm";
			this.ResumeLayout(false);

		}

		#endregion

		private DecoupleSubGroup decoupleSubGroup1;
	}
}
