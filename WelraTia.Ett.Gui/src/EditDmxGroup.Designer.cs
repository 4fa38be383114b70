namespace WelraTia.Ett.Gui
{
    partial class EditDmxGroup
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_DMX = new System.Windows.Forms.GroupBox();
            this.numericUpDown_StartChannel = new System.Windows.Forms.NumericUpDown();
            this.label_StartChannel = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox_DMX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DMX
            // 
            this.groupBox_DMX.Controls.Add(this.numericUpDown_StartChannel);
            this.groupBox_DMX.Controls.Add(this.label_StartChannel);
            this.groupBox_DMX.Controls.Add(this.textBox_name);
            this.groupBox_DMX.Controls.Add(this.label_Name);
            this.groupBox_DMX.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DMX.Name = "groupBox_DMX";
            this.groupBox_DMX.Size = new System.Drawing.Size(305, 64);
            this.groupBox_DMX.TabIndex = 0;
            this.groupBox_DMX.TabStop = false;
            this.groupBox_DMX.Text = "groupBox_DMX";
            // 
            // numericUpDown_StartChannel
            // 
            this.numericUpDown_StartChannel.Location = new System.Drawing.Point(227, 32);
            this.numericUpDown_StartChannel.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_StartChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_StartChannel.Name = "numericUpDown_StartChannel";
            this.numericUpDown_StartChannel.Size = new System.Drawing.Size(72, 20);
            this.numericUpDown_StartChannel.TabIndex = 3;
            this.numericUpDown_StartChannel.Value = new decimal(new int[] {
            512,
            0,
            0,
            0});
            // 
            // label_StartChannel
            // 
            this.label_StartChannel.AutoSize = true;
            this.label_StartChannel.Location = new System.Drawing.Point(227, 16);
            this.label_StartChannel.Name = "label_StartChannel";
            this.label_StartChannel.Size = new System.Drawing.Size(96, 13);
            this.label_StartChannel.TabIndex = 2;
            this.label_StartChannel.Text = "label_StartChannel";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(6, 32);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(218, 20);
            this.textBox_name.TabIndex = 0;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(6, 16);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(63, 13);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "label_Name";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(152, 73);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(233, 73);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // EditDmxGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.groupBox_DMX);
            this.Name = "EditDmxGroup";
            this.Size = new System.Drawing.Size(314, 100);
            this.groupBox_DMX.ResumeLayout(false);
            this.groupBox_DMX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartChannel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_DMX;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label_StartChannel;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartChannel;
    }
}
