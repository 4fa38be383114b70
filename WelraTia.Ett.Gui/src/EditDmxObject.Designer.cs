using System;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    public partial class EditDmxObject
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox_Typ = new System.Windows.Forms.GroupBox();
            this.textBox_Length = new System.Windows.Forms.TextBox();
            this.comboBox_Datatype = new System.Windows.Forms.ComboBox();
            this.label_Datatype = new System.Windows.Forms.Label();
            this.label_Length = new System.Windows.Forms.Label();
            this.label_Priority = new System.Windows.Forms.Label();
            this.comboBox_Priority = new System.Windows.Forms.ComboBox();
            this.groupBox_Knx = new System.Windows.Forms.GroupBox();
            this.checkBox_ReadOnInit = new System.Windows.Forms.CheckBox();
            this.groupBox_Flags = new System.Windows.Forms.GroupBox();
            this.checkBox_Update = new System.Windows.Forms.CheckBox();
            this.checkBox_Transmit = new System.Windows.Forms.CheckBox();
            this.checkBox_Write = new System.Windows.Forms.CheckBox();
            this.checkBox_Read = new System.Windows.Forms.CheckBox();
            this.checkBox_Communication = new System.Windows.Forms.CheckBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.textBox_ObjectNumber = new System.Windows.Forms.TextBox();
            this.label_ObjectNumber = new System.Windows.Forms.Label();
            this.groupBox_Typ.SuspendLayout();
            this.groupBox_Knx.SuspendLayout();
            this.groupBox_Flags.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox_Typ
            //
            this.groupBox_Typ.Controls.Add(this.textBox_Length);
            this.groupBox_Typ.Controls.Add(this.comboBox_Datatype);
            this.groupBox_Typ.Controls.Add(this.label_Datatype);
            this.groupBox_Typ.Controls.Add(this.label_Length);
            this.groupBox_Typ.Location = new System.Drawing.Point(3, 62);
            this.groupBox_Typ.Name = "groupBox_Typ";
            this.groupBox_Typ.Size = new System.Drawing.Size(164, 100);
            this.groupBox_Typ.TabIndex = 1;
            this.groupBox_Typ.TabStop = false;
            this.groupBox_Typ.Text = "groupBox_Typ";
            //
            // textBox_Length
            //
            this.textBox_Length.Enabled = false;
            this.textBox_Length.Location = new System.Drawing.Point(6, 32);
            this.textBox_Length.Name = "textBox_Length";
            this.textBox_Length.Size = new System.Drawing.Size(146, 20);
            this.textBox_Length.TabIndex = 0;
            //
            // comboBox_Datatype
            //
            this.comboBox_Datatype.Enabled = false;
            this.comboBox_Datatype.FormattingEnabled = true;
            this.comboBox_Datatype.Location = new System.Drawing.Point(6, 71);
            this.comboBox_Datatype.Name = "comboBox_Datatype";
            this.comboBox_Datatype.Size = new System.Drawing.Size(149, 21);
            this.comboBox_Datatype.TabIndex = 1;
            //
            // label_Datatype
            //
            this.label_Datatype.AutoSize = true;
            this.label_Datatype.Location = new System.Drawing.Point(6, 55);
            this.label_Datatype.Name = "label_Datatype";
            this.label_Datatype.Size = new System.Drawing.Size(78, 13);
            this.label_Datatype.TabIndex = 1;
            this.label_Datatype.Text = "label_Datatype";
            //
            // label_Length
            //
            this.label_Length.AutoSize = true;
            this.label_Length.Location = new System.Drawing.Point(6, 16);
            this.label_Length.Name = "label_Length";
            this.label_Length.Size = new System.Drawing.Size(68, 13);
            this.label_Length.TabIndex = 1;
            this.label_Length.Text = "label_Length";
            //
            // label_Priority
            //
            this.label_Priority.AutoSize = true;
            this.label_Priority.Location = new System.Drawing.Point(6, 16);
            this.label_Priority.Name = "label_Priority";
            this.label_Priority.Size = new System.Drawing.Size(66, 13);
            this.label_Priority.TabIndex = 0;
            this.label_Priority.Text = "label_Priority";
            //
            // comboBox_Priority
            //
            this.comboBox_Priority.Enabled = false;
            this.comboBox_Priority.FormattingEnabled = true;
            this.comboBox_Priority.Location = new System.Drawing.Point(6, 32);
            this.comboBox_Priority.Name = "comboBox_Priority";
            this.comboBox_Priority.Size = new System.Drawing.Size(149, 21);
            this.comboBox_Priority.TabIndex = 0;
            //
            // groupBox_Knx
            //
            this.groupBox_Knx.Controls.Add(this.comboBox_Priority);
            this.groupBox_Knx.Controls.Add(this.label_Priority);
            this.groupBox_Knx.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Knx.Name = "groupBox_Knx";
            this.groupBox_Knx.Size = new System.Drawing.Size(164, 60);
            this.groupBox_Knx.TabIndex = 0;
            this.groupBox_Knx.TabStop = false;
            this.groupBox_Knx.Text = "groupBox_Knx";
            //
            // checkBox_ReadOnInit
            //
            this.checkBox_ReadOnInit.AutoSize = true;
            this.checkBox_ReadOnInit.Location = new System.Drawing.Point(15, 134);
            this.checkBox_ReadOnInit.Name = "checkBox_ReadOnInit";
            this.checkBox_ReadOnInit.Size = new System.Drawing.Size(134, 17);
            this.checkBox_ReadOnInit.TabIndex = 5;
            this.checkBox_ReadOnInit.Text = "checkBox_ReadOnInit";
            this.checkBox_ReadOnInit.UseVisualStyleBackColor = true;
            //
            // groupBox_Flags
            //
            this.groupBox_Flags.Controls.Add(this.checkBox_ReadOnInit);
            this.groupBox_Flags.Controls.Add(this.checkBox_Update);
            this.groupBox_Flags.Controls.Add(this.checkBox_Transmit);
            this.groupBox_Flags.Controls.Add(this.checkBox_Write);
            this.groupBox_Flags.Controls.Add(this.checkBox_Read);
            this.groupBox_Flags.Controls.Add(this.checkBox_Communication);
            this.groupBox_Flags.Location = new System.Drawing.Point(173, 3);
            this.groupBox_Flags.Name = "groupBox_Flags";
            this.groupBox_Flags.Size = new System.Drawing.Size(129, 159);
            this.groupBox_Flags.TabIndex = 2;
            this.groupBox_Flags.TabStop = false;
            this.groupBox_Flags.Text = "groupBox_Flags";
            //
            // checkBox_Update
            //
            this.checkBox_Update.AutoSize = true;
            this.checkBox_Update.Location = new System.Drawing.Point(15, 111);
            this.checkBox_Update.Name = "checkBox_Update";
            this.checkBox_Update.Size = new System.Drawing.Size(115, 17);
            this.checkBox_Update.TabIndex = 4;
            this.checkBox_Update.Text = "checkBox_Update";
            this.checkBox_Update.UseVisualStyleBackColor = true;
            //
            // checkBox_Transmit
            //
            this.checkBox_Transmit.AutoSize = true;
            this.checkBox_Transmit.Location = new System.Drawing.Point(15, 88);
            this.checkBox_Transmit.Name = "checkBox_Transmit";
            this.checkBox_Transmit.Size = new System.Drawing.Size(120, 17);
            this.checkBox_Transmit.TabIndex = 3;
            this.checkBox_Transmit.Text = "checkBox_Transmit";
            this.checkBox_Transmit.UseVisualStyleBackColor = true;
            //
            // checkBox_Write
            //
            this.checkBox_Write.AutoSize = true;
            this.checkBox_Write.Location = new System.Drawing.Point(15, 65);
            this.checkBox_Write.Name = "checkBox_Write";
            this.checkBox_Write.Size = new System.Drawing.Size(105, 17);
            this.checkBox_Write.TabIndex = 2;
            this.checkBox_Write.Text = "checkBox_Write";
            this.checkBox_Write.UseVisualStyleBackColor = true;
            //
            // checkBox_Read
            //
            this.checkBox_Read.AutoSize = true;
            this.checkBox_Read.Location = new System.Drawing.Point(15, 42);
            this.checkBox_Read.Name = "checkBox_Read";
            this.checkBox_Read.Size = new System.Drawing.Size(106, 17);
            this.checkBox_Read.TabIndex = 1;
            this.checkBox_Read.Text = "checkBox_Read";
            this.checkBox_Read.UseVisualStyleBackColor = true;
            //
            // checkBox_Communication
            //
            this.checkBox_Communication.AutoSize = true;
            this.checkBox_Communication.Location = new System.Drawing.Point(15, 19);
            this.checkBox_Communication.Name = "checkBox_Communication";
            this.checkBox_Communication.Size = new System.Drawing.Size(152, 17);
            this.checkBox_Communication.TabIndex = 0;
            this.checkBox_Communication.Text = "checkBox_Communication";
            this.checkBox_Communication.UseVisualStyleBackColor = true;
            //
            // btn_Cancel
            //
            this.btn_Cancel.Location = new System.Drawing.Point(227, 212);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            //
            // btn_Ok
            //
            this.btn_Ok.Location = new System.Drawing.Point(146, 212);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 3;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            //
            // textBox_ObjectNumber
            //
            this.textBox_ObjectNumber.Enabled = false;
            this.textBox_ObjectNumber.Location = new System.Drawing.Point(9, 181);
            this.textBox_ObjectNumber.Name = "textBox_ObjectNumber";
            this.textBox_ObjectNumber.Size = new System.Drawing.Size(146, 20);
            this.textBox_ObjectNumber.TabIndex = 5;
            //
            // label_ObjectNumber
            //
            this.label_ObjectNumber.AutoSize = true;
            this.label_ObjectNumber.Location = new System.Drawing.Point(6, 165);
            this.label_ObjectNumber.Name = "label_ObjectNumber";
            this.label_ObjectNumber.Size = new System.Drawing.Size(103, 13);
            this.label_ObjectNumber.TabIndex = 2;
            this.label_ObjectNumber.Text = "label_ObjectNumber";
            //
            // EditDmxObject
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_ObjectNumber);
            this.Controls.Add(this.textBox_ObjectNumber);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.groupBox_Typ);
            this.Controls.Add(this.groupBox_Knx);
            this.Controls.Add(this.groupBox_Flags);
            this.Name = "EditDmxObject";
            this.Size = new System.Drawing.Size(310, 238);
            this.groupBox_Typ.ResumeLayout(false);
            this.groupBox_Typ.PerformLayout();
            this.groupBox_Knx.ResumeLayout(false);
            this.groupBox_Knx.PerformLayout();
            this.groupBox_Flags.ResumeLayout(false);
            this.groupBox_Flags.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Typ;
        private System.Windows.Forms.TextBox textBox_Length;
        private System.Windows.Forms.ComboBox comboBox_Datatype;
        private System.Windows.Forms.Label label_Datatype;
        private System.Windows.Forms.Label label_Length;
        private System.Windows.Forms.Label label_Priority;
        private System.Windows.Forms.ComboBox comboBox_Priority;
        private System.Windows.Forms.GroupBox groupBox_Knx;
        private System.Windows.Forms.CheckBox checkBox_ReadOnInit;
        private System.Windows.Forms.GroupBox groupBox_Flags;
        private System.Windows.Forms.CheckBox checkBox_Update;
        private System.Windows.Forms.CheckBox checkBox_Transmit;
        private System.Windows.Forms.CheckBox checkBox_Write;
        private System.Windows.Forms.CheckBox checkBox_Read;
        private System.Windows.Forms.CheckBox checkBox_Communication;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.TextBox textBox_ObjectNumber;
        private System.Windows.Forms.Label label_ObjectNumber;
    }
}
