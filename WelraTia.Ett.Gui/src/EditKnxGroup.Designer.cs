namespace WelraTia.Ett.Gui
{
    partial class EditKnxGroup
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

		 #region Component Designer generated code

		 /// <summary> 
		 /// Required method for Designer support - do not modify 
		 /// the contents of this method with the code editor.
		 /// </summary>
		 private void InitializeComponent()
		 {
			 this.label_MainGroup = new System.Windows.Forms.Label();
			 this.numericUpDown_MainGr = new System.Windows.Forms.NumericUpDown();
			 this.textBox_Name = new System.Windows.Forms.TextBox();
			 this.button_Ok = new System.Windows.Forms.Button();
			 this.numericUpDown_MidGr = new System.Windows.Forms.NumericUpDown();
			 this.numericUpDown_SubGr = new System.Windows.Forms.NumericUpDown();
			 this.label_MidGroup = new System.Windows.Forms.Label();
			 this.groupBox_GroupAddress = new System.Windows.Forms.GroupBox();
			 this.label_Type = new System.Windows.Forms.Label();
			 this.comboBox_Type = new System.Windows.Forms.ComboBox();
			 this.label_SubGr = new System.Windows.Forms.Label();
			 this.GroupBox_Name = new System.Windows.Forms.GroupBox();
			 this.button_Cancel = new System.Windows.Forms.Button();
			 ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MainGr)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidGr)).BeginInit();
			 ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SubGr)).BeginInit();
			 this.groupBox_GroupAddress.SuspendLayout();
			 this.GroupBox_Name.SuspendLayout();
			 this.SuspendLayout();
			 // 
			 // label_MainGroup
			 // 
			 this.label_MainGroup.AutoSize = true;
			 this.label_MainGroup.Location = new System.Drawing.Point(6, 16);
			 this.label_MainGroup.Name = "label_MainGroup";
			 this.label_MainGroup.Size = new System.Drawing.Size(87, 13);
			 this.label_MainGroup.TabIndex = 8;
			 this.label_MainGroup.Text = "label_MainGroup";
			 // 
			 // numericUpDown_MainGr
			 // 
			 this.numericUpDown_MainGr.Location = new System.Drawing.Point(6, 32);
			 this.numericUpDown_MainGr.Name = "numericUpDown_MainGr";
			 this.numericUpDown_MainGr.Size = new System.Drawing.Size(70, 20);
			 this.numericUpDown_MainGr.TabIndex = 0;
			 this.numericUpDown_MainGr.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			 // 
			 // textBox_Name
			 // 
			 this.textBox_Name.Location = new System.Drawing.Point(6, 19);
			 this.textBox_Name.Name = "textBox_Name";
			 this.textBox_Name.Size = new System.Drawing.Size(298, 20);
			 this.textBox_Name.TabIndex = 1;
			 this.textBox_Name.Text = "textBox_Name";
			 // 
			 // button_Ok
			 // 
			 this.button_Ok.Location = new System.Drawing.Point(157, 132);
			 this.button_Ok.Name = "button_Ok";
			 this.button_Ok.Size = new System.Drawing.Size(75, 23);
			 this.button_Ok.TabIndex = 2;
			 this.button_Ok.Text = "button_Ok";
			 this.button_Ok.UseVisualStyleBackColor = true;
			 this.button_Ok.Click += new System.EventHandler(this.ok_button_Click);
			 // 
			 // numericUpDown_MidGr
			 // 
			 this.numericUpDown_MidGr.Location = new System.Drawing.Point(82, 32);
			 this.numericUpDown_MidGr.Name = "numericUpDown_MidGr";
			 this.numericUpDown_MidGr.Size = new System.Drawing.Size(70, 20);
			 this.numericUpDown_MidGr.TabIndex = 1;
			 this.numericUpDown_MidGr.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			 // 
			 // numericUpDown_SubGr
			 // 
			 this.numericUpDown_SubGr.Location = new System.Drawing.Point(158, 32);
			 this.numericUpDown_SubGr.Name = "numericUpDown_SubGr";
			 this.numericUpDown_SubGr.Size = new System.Drawing.Size(70, 20);
			 this.numericUpDown_SubGr.TabIndex = 2;
			 this.numericUpDown_SubGr.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			 // 
			 // label_MidGroup
			 // 
			 this.label_MidGroup.AutoSize = true;
			 this.label_MidGroup.Location = new System.Drawing.Point(82, 16);
			 this.label_MidGroup.Name = "label_MidGroup";
			 this.label_MidGroup.Size = new System.Drawing.Size(81, 13);
			 this.label_MidGroup.TabIndex = 12;
			 this.label_MidGroup.Text = "label_MidGroup";
			 // 
			 // groupBox_GroupAddress
			 // 
			 this.groupBox_GroupAddress.Controls.Add(this.label_Type);
			 this.groupBox_GroupAddress.Controls.Add(this.label_MidGroup);
			 this.groupBox_GroupAddress.Controls.Add(this.comboBox_Type);
			 this.groupBox_GroupAddress.Controls.Add(this.label_MainGroup);
			 this.groupBox_GroupAddress.Controls.Add(this.numericUpDown_SubGr);
			 this.groupBox_GroupAddress.Controls.Add(this.numericUpDown_MidGr);
			 this.groupBox_GroupAddress.Controls.Add(this.label_SubGr);
			 this.groupBox_GroupAddress.Controls.Add(this.numericUpDown_MainGr);
			 this.groupBox_GroupAddress.Location = new System.Drawing.Point(3, 3);
			 this.groupBox_GroupAddress.Name = "groupBox_GroupAddress";
			 this.groupBox_GroupAddress.Size = new System.Drawing.Size(310, 65);
			 this.groupBox_GroupAddress.TabIndex = 0;
			 this.groupBox_GroupAddress.TabStop = false;
			 this.groupBox_GroupAddress.Text = "groupBox_GroupAddress";
			 // 
			 // label_Type
			 // 
			 this.label_Type.AutoSize = true;
			 this.label_Type.Location = new System.Drawing.Point(234, 15);
			 this.label_Type.Name = "label_Type";
			 this.label_Type.Size = new System.Drawing.Size(59, 13);
			 this.label_Type.TabIndex = 1;
			 this.label_Type.Text = "label_Type";
			 // 
			 // comboBox_Type
			 // 
			 this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			 this.comboBox_Type.FormattingEnabled = true;
			 this.comboBox_Type.Location = new System.Drawing.Point(234, 31);
			 this.comboBox_Type.Name = "comboBox_Type";
			 this.comboBox_Type.Size = new System.Drawing.Size(70, 21);
			 this.comboBox_Type.TabIndex = 3;
			 // 
			 // label_SubGr
			 // 
			 this.label_SubGr.AutoSize = true;
			 this.label_SubGr.Location = new System.Drawing.Point(158, 16);
			 this.label_SubGr.Name = "label_SubGr";
			 this.label_SubGr.Size = new System.Drawing.Size(65, 13);
			 this.label_SubGr.TabIndex = 0;
			 this.label_SubGr.Text = "label_SubGr";
			 // 
			 // GroupBox_Name
			 // 
			 this.GroupBox_Name.Controls.Add(this.textBox_Name);
			 this.GroupBox_Name.Location = new System.Drawing.Point(3, 74);
			 this.GroupBox_Name.Name = "GroupBox_Name";
			 this.GroupBox_Name.Size = new System.Drawing.Size(310, 52);
			 this.GroupBox_Name.TabIndex = 14;
			 this.GroupBox_Name.TabStop = false;
			 this.GroupBox_Name.Text = "GroupBox_Name";
			 // 
			 // button_Cancel
			 // 
			 this.button_Cancel.Location = new System.Drawing.Point(238, 132);
			 this.button_Cancel.Name = "button_Cancel";
			 this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			 this.button_Cancel.TabIndex = 3;
			 this.button_Cancel.Text = "button_Cancel";
			 this.button_Cancel.UseVisualStyleBackColor = true;
			 this.button_Cancel.Click += new System.EventHandler(this.Cancle_button_Click);
			 // 
			 // EditKnxGroup
			 // 
			 this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			 this.Controls.Add(this.button_Cancel);
			 this.Controls.Add(this.button_Ok);
			 this.Controls.Add(this.groupBox_GroupAddress);
			 this.Controls.Add(this.GroupBox_Name);
			 this.Name = "EditKnxGroup";
			 this.Size = new System.Drawing.Size(320, 162);
			 ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MainGr)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidGr)).EndInit();
			 ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SubGr)).EndInit();
			 this.groupBox_GroupAddress.ResumeLayout(false);
			 this.groupBox_GroupAddress.PerformLayout();
			 this.GroupBox_Name.ResumeLayout(false);
			 this.GroupBox_Name.PerformLayout();
			 this.ResumeLayout(false);

		 }

		 #endregion
		 private System.Windows.Forms.Label label_MainGroup;
		 private System.Windows.Forms.NumericUpDown numericUpDown_MainGr;
		 private System.Windows.Forms.TextBox textBox_Name;
		 private System.Windows.Forms.Button button_Ok;
		 private System.Windows.Forms.NumericUpDown numericUpDown_MidGr;
		 private System.Windows.Forms.NumericUpDown numericUpDown_SubGr;
		 private System.Windows.Forms.Label label_MidGroup;
		 private System.Windows.Forms.GroupBox groupBox_GroupAddress;
		 private System.Windows.Forms.ComboBox comboBox_Type;
		 private System.Windows.Forms.Label label_SubGr;
		 private System.Windows.Forms.GroupBox GroupBox_Name;
		 private System.Windows.Forms.Label label_Type;
		 private System.Windows.Forms.Button button_Cancel;
	}
}
