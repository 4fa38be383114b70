namespace WelraTia.Ett.Gui.DmxWindows
{
    partial class ProjectGenerator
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
            this.groupBox_Generate = new System.Windows.Forms.GroupBox();
            this.label_ChannelCount = new System.Windows.Forms.Label();
            this.numericUpDown_ChannelCount = new System.Windows.Forms.NumericUpDown();
            this.label_GroupTyp = new System.Windows.Forms.Label();
            this.comboBox_GroupTyp = new System.Windows.Forms.ComboBox();
            this.checkBox_AssocAddre = new System.Windows.Forms.CheckBox();
            this.checkBox_MasterAssoc = new System.Windows.Forms.CheckBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.groupBox_AssociateGAs = new System.Windows.Forms.GroupBox();
            this.label_StartTag = new System.Windows.Forms.Label();
            this.textBox_StartTag = new System.Windows.Forms.TextBox();
            this.label_EndTag = new System.Windows.Forms.Label();
            this.textBox_EndTag = new System.Windows.Forms.TextBox();
            this.label_Separator = new System.Windows.Forms.Label();
            this.textBox_Separator = new System.Windows.Forms.TextBox();
            this.btn_Associate = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox_Generate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChannelCount)).BeginInit();
            this.groupBox_AssociateGAs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Generate
            // 
            this.groupBox_Generate.Controls.Add(this.label_ChannelCount);
            this.groupBox_Generate.Controls.Add(this.numericUpDown_ChannelCount);
            this.groupBox_Generate.Controls.Add(this.label_GroupTyp);
            this.groupBox_Generate.Controls.Add(this.comboBox_GroupTyp);
            this.groupBox_Generate.Controls.Add(this.checkBox_AssocAddre);
            this.groupBox_Generate.Controls.Add(this.checkBox_MasterAssoc);
            this.groupBox_Generate.Controls.Add(this.btn_Ok);
            this.groupBox_Generate.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Generate.Name = "groupBox_Generate";
            this.groupBox_Generate.Size = new System.Drawing.Size(324, 130);
            this.groupBox_Generate.TabIndex = 0;
            this.groupBox_Generate.TabStop = false;
            this.groupBox_Generate.Text = "groupBox_Generate";
            // 
            // label_ChannelCount
            // 
            this.label_ChannelCount.AutoSize = true;
            this.label_ChannelCount.Location = new System.Drawing.Point(6, 21);
            this.label_ChannelCount.Name = "label_ChannelCount";
            this.label_ChannelCount.Size = new System.Drawing.Size(100, 13);
            this.label_ChannelCount.TabIndex = 0;
            this.label_ChannelCount.Text = "label_ChannelCount";
            // 
            // numericUpDown_ChannelCount
            // 
            this.numericUpDown_ChannelCount.Location = new System.Drawing.Point(236, 19);
            this.numericUpDown_ChannelCount.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_ChannelCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ChannelCount.Name = "numericUpDown_ChannelCount";
            this.numericUpDown_ChannelCount.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_ChannelCount.TabIndex = 1;
            this.numericUpDown_ChannelCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GroupTyp
            // 
            this.label_GroupTyp.AutoSize = true;
            this.label_GroupTyp.Location = new System.Drawing.Point(6, 48);
            this.label_GroupTyp.Name = "label_GroupTyp";
            this.label_GroupTyp.Size = new System.Drawing.Size(80, 13);
            this.label_GroupTyp.TabIndex = 2;
            this.label_GroupTyp.Text = "label_GroupTyp";
            // 
            // comboBox_GroupTyp
            // 
            this.comboBox_GroupTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GroupTyp.FormattingEnabled = true;
            this.comboBox_GroupTyp.Location = new System.Drawing.Point(236, 45);
            this.comboBox_GroupTyp.Name = "comboBox_GroupTyp";
            this.comboBox_GroupTyp.Size = new System.Drawing.Size(80, 21);
            this.comboBox_GroupTyp.TabIndex = 3;
            // 
            // checkBox_AssocAddre
            // 
            this.checkBox_AssocAddre.AutoSize = true;
            this.checkBox_AssocAddre.Location = new System.Drawing.Point(9, 74);
            this.checkBox_AssocAddre.Name = "checkBox_AssocAddre";
            this.checkBox_AssocAddre.Size = new System.Drawing.Size(120, 17);
            this.checkBox_AssocAddre.TabIndex = 4;
            this.checkBox_AssocAddre.Text = "checkBox_AssocAddre";
            this.checkBox_AssocAddre.UseVisualStyleBackColor = true;
            // 
            // checkBox_MasterAssoc
            // 
            this.checkBox_MasterAssoc.AutoSize = true;
            this.checkBox_MasterAssoc.Location = new System.Drawing.Point(9, 97);
            this.checkBox_MasterAssoc.Name = "checkBox_MasterAssoc";
            this.checkBox_MasterAssoc.Size = new System.Drawing.Size(120, 17);
            this.checkBox_MasterAssoc.TabIndex = 5;
            this.checkBox_MasterAssoc.Text = "checkBox_MasterAssoc";
            this.checkBox_MasterAssoc.UseVisualStyleBackColor = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(241, 95);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // groupBox_AssociateGAs
            // 
            this.groupBox_AssociateGAs.Controls.Add(this.label_StartTag);
            this.groupBox_AssociateGAs.Controls.Add(this.textBox_StartTag);
            this.groupBox_AssociateGAs.Controls.Add(this.label_EndTag);
            this.groupBox_AssociateGAs.Controls.Add(this.textBox_EndTag);
            this.groupBox_AssociateGAs.Controls.Add(this.label_Separator);
            this.groupBox_AssociateGAs.Controls.Add(this.textBox_Separator);
            this.groupBox_AssociateGAs.Controls.Add(this.btn_Associate);
            this.groupBox_AssociateGAs.Location = new System.Drawing.Point(3, 139);
            this.groupBox_AssociateGAs.Name = "groupBox_AssociateGAs";
            this.groupBox_AssociateGAs.Size = new System.Drawing.Size(324, 106);
            this.groupBox_AssociateGAs.TabIndex = 1;
            this.groupBox_AssociateGAs.TabStop = false;
            this.groupBox_AssociateGAs.Text = "groupBox_AssociateGAs";
            // 
            // label_StartTag
            // 
            this.label_StartTag.AutoSize = true;
            this.label_StartTag.Location = new System.Drawing.Point(6, 21);
            this.label_StartTag.Name = "label_StartTag";
            this.label_StartTag.Size = new System.Drawing.Size(80, 13);
            this.label_StartTag.TabIndex = 0;
            this.label_StartTag.Text = "label_StartTag";
            // 
            // textBox_StartTag
            // 
            this.textBox_StartTag.Location = new System.Drawing.Point(236, 18);
            this.textBox_StartTag.Name = "textBox_StartTag";
            this.textBox_StartTag.Size = new System.Drawing.Size(80, 20);
            this.textBox_StartTag.TabIndex = 1;
            this.textBox_StartTag.Text = "[";
            // 
            // label_EndTag
            // 
            this.label_EndTag.AutoSize = true;
            this.label_EndTag.Location = new System.Drawing.Point(6, 47);
            this.label_EndTag.Name = "label_EndTag";
            this.label_EndTag.Size = new System.Drawing.Size(80, 13);
            this.label_EndTag.TabIndex = 2;
            this.label_EndTag.Text = "label_EndTag";
            // 
            // textBox_EndTag
            // 
            this.textBox_EndTag.Location = new System.Drawing.Point(236, 44);
            this.textBox_EndTag.Name = "textBox_EndTag";
            this.textBox_EndTag.Size = new System.Drawing.Size(80, 20);
            this.textBox_EndTag.TabIndex = 3;
            this.textBox_EndTag.Text = "]";
            // 
            // label_Separator
            // 
            this.label_Separator.AutoSize = true;
            this.label_Separator.Location = new System.Drawing.Point(6, 73);
            this.label_Separator.Name = "label_Separator";
            this.label_Separator.Size = new System.Drawing.Size(80, 13);
            this.label_Separator.TabIndex = 4;
            this.label_Separator.Text = "label_Separator";
            // 
            // textBox_Separator
            // 
            this.textBox_Separator.Location = new System.Drawing.Point(150, 70);
            this.textBox_Separator.Name = "textBox_Separator";
            this.textBox_Separator.Size = new System.Drawing.Size(80, 20);
            this.textBox_Separator.TabIndex = 5;
            this.textBox_Separator.Text = ",";
            // 
            // btn_Associate
            // 
            this.btn_Associate.Location = new System.Drawing.Point(241, 68);
            this.btn_Associate.Name = "btn_Associate";
            this.btn_Associate.Size = new System.Drawing.Size(75, 23);
            this.btn_Associate.TabIndex = 6;
            this.btn_Associate.Text = "btn_Associate";
            this.btn_Associate.UseVisualStyleBackColor = true;
            this.btn_Associate.Click += new System.EventHandler(this.btn_Associate_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(252, 251);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // ProjectGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Generate);
            this.Controls.Add(this.groupBox_AssociateGAs);
            this.Controls.Add(this.btn_Cancel);
            this.Name = "ProjectGenerator";
            this.Size = new System.Drawing.Size(330, 277);
            this.groupBox_Generate.ResumeLayout(false);
            this.groupBox_Generate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChannelCount)).EndInit();
            this.groupBox_AssociateGAs.ResumeLayout(false);
            this.groupBox_AssociateGAs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Generate;
        private System.Windows.Forms.Label label_ChannelCount;
        private System.Windows.Forms.NumericUpDown numericUpDown_ChannelCount;
        private System.Windows.Forms.Label label_GroupTyp;
        private System.Windows.Forms.ComboBox comboBox_GroupTyp;
        private System.Windows.Forms.CheckBox checkBox_AssocAddre;
        private System.Windows.Forms.CheckBox checkBox_MasterAssoc;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.GroupBox groupBox_AssociateGAs;
        private System.Windows.Forms.Label label_StartTag;
        private System.Windows.Forms.TextBox textBox_StartTag;
        private System.Windows.Forms.Label label_EndTag;
        private System.Windows.Forms.TextBox textBox_EndTag;
        private System.Windows.Forms.Label label_Separator;
        private System.Windows.Forms.TextBox textBox_Separator;
        private System.Windows.Forms.Button btn_Associate;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
