using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
	partial class EtsSyncForm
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
			etsSync1 = new EtsSync();
			SuspendLayout();
			// 
			// etsSync1
			// 
			etsSync1.EnableCloseButton = true;
			etsSync1.EnableOkButton = false;
			etsSync1.Location = new System.Drawing.Point(12, 12);
			etsSync1.Name = "etsSync1";
			etsSync1.Size = new System.Drawing.Size(451, 283);
			etsSync1.TabIndex = 0;
			// 
			// EtsSyncForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(471, 307);
			Controls.Add(etsSync1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EtsSyncForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "EtsSyncForm";
			FormClosing += new FormClosingEventHandler(EtsSyncForm_FormClosing);
			ResumeLayout(false);
		}

		#endregion

		private EtsSync etsSync1;
	}
}
