namespace WelraTia.Ett.Gui
{
	partial class DeleteKnxElement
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

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grBox_Delete = new System.Windows.Forms.GroupBox();
			this.textBox_Elements = new System.Windows.Forms.TextBox();
			this.label_WarningMessage = new System.Windows.Forms.Label();
			this.button_Ok = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.grBox_Delete.SuspendLayout();
			this.SuspendLayout();
			// 
			// grBox_Delete
			// 
			this.grBox_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grBox_Delete.Controls.Add(this.textBox_Elements);
			this.grBox_Delete.Controls.Add(this.label_WarningMessage);
			this.grBox_Delete.Location = new System.Drawing.Point(3, 3);
			this.grBox_Delete.Name = "grBox_Delete";
			this.grBox_Delete.Size = new System.Drawing.Size(364, 183);
			this.grBox_Delete.TabIndex = 2;
			this.grBox_Delete.TabStop = false;
			this.grBox_Delete.Text = "Löschen";
			// 
			// textBox_Elements
			// 
			this.textBox_Elements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Elements.BackColor = System.Drawing.Color.White;
			this.textBox_Elements.Location = new System.Drawing.Point(9, 32);
			this.textBox_Elements.Multiline = true;
			this.textBox_Elements.Name = "textBox_Elements";
			this.textBox_Elements.ReadOnly = true;
			this.textBox_Elements.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_Elements.Size = new System.Drawing.Size(349, 141);
			this.textBox_Elements.TabIndex = 1;
			// 
			// label_WarningMessage
			// 
			this.label_WarningMessage.AutoSize = true;
			this.label_WarningMessage.Location = new System.Drawing.Point(6, 16);
			this.label_WarningMessage.Name = "label_WarningMessage";
			this.label_WarningMessage.Size = new System.Drawing.Size(182, 13);
			this.label_WarningMessage.TabIndex = 0;
			this.label_WarningMessage.Text = "Folgende Elemente werden gelöscht:";
			// 
			// button_Ok
			// 
			this.button_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Ok.Location = new System.Drawing.Point(211, 192);
			this.button_Ok.Name = "button_Ok";
			this.button_Ok.Size = new System.Drawing.Size(75, 23);
			this.button_Ok.TabIndex = 0;
			this.button_Ok.Text = "OK";
			this.button_Ok.UseVisualStyleBackColor = true;
			this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Cancel.Location = new System.Drawing.Point(292, 192);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 1;
			this.button_Cancel.Text = "Abbrechen";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// DeleteKnxElement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grBox_Delete);
			this.Controls.Add(this.button_Ok);
			this.Controls.Add(this.button_Cancel);
			this.Name = "DeleteKnxElement";
			this.Size = new System.Drawing.Size(370, 223);
			this.grBox_Delete.ResumeLayout(false);
			this.grBox_Delete.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grBox_Delete;
		private System.Windows.Forms.TextBox textBox_Elements;
		private System.Windows.Forms.Label label_WarningMessage;
		private System.Windows.Forms.Button button_Ok;
		private System.Windows.Forms.Button button_Cancel;
	}
}
