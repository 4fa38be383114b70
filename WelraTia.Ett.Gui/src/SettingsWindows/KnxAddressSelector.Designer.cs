using System;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui.SettingsWindows
{
    public partial class KnxAddressSelector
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_KnxGroupAddress = new System.Windows.Forms.GroupBox();
            this.dataGridView_AddressTable = new System.Windows.Forms.DataGridView();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_KnxGroupAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AddressTable)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox_KnxGroupAddress
            //
            this.groupBox_KnxGroupAddress.Controls.Add(this.dataGridView_AddressTable);
            this.groupBox_KnxGroupAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_KnxGroupAddress.Location = new System.Drawing.Point(3, 3);
            this.groupBox_KnxGroupAddress.Name = "groupBox_KnxGroupAddress";
            this.groupBox_KnxGroupAddress.Size = new System.Drawing.Size(373, 328);
            this.groupBox_KnxGroupAddress.TabIndex = 1;
            this.groupBox_KnxGroupAddress.TabStop = false;
            this.groupBox_KnxGroupAddress.Text = "groupBox_KnxGroupAddress";
            //
            // dataGridView_AddressTable
            //
            this.dataGridView_AddressTable.AllowUserToAddRows = false;
            this.dataGridView_AddressTable.AllowUserToDeleteRows = false;
            this.dataGridView_AddressTable.AllowUserToResizeRows = false;
            this.dataGridView_AddressTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_AddressTable.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_AddressTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_AddressTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_AddressTable.Location = new System.Drawing.Point(3, 16);
            this.dataGridView_AddressTable.MultiSelect = false;
            this.dataGridView_AddressTable.Name = "dataGridView_AddressTable";
            this.dataGridView_AddressTable.ReadOnly = true;
            this.dataGridView_AddressTable.RowHeadersVisible = false;
            this.dataGridView_AddressTable.Size = new System.Drawing.Size(367, 309);
            this.dataGridView_AddressTable.TabIndex = 0;
            this.dataGridView_AddressTable.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_AddressTable_CellContentDoubleClick);
            this.dataGridView_AddressTable.DoubleClick += new System.EventHandler(this.dataGridView_AddressTable_DoubleClick);
            //
            // btn_Cancel
            //
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(293, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            //
            // btn_Ok
            //
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.Location = new System.Drawing.Point(212, 6);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            //
            // panel2
            //
            this.panel2.Controls.Add(this.btn_Ok);
            this.panel2.Controls.Add(this.btn_Cancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 337);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(373, 32);
            this.panel2.TabIndex = 5;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_KnxGroupAddress, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(379, 372);
            this.tableLayoutPanel1.TabIndex = 5;
            //
            // KnxAddressSelector
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 372);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(150, 150);
            this.Name = "KnxAddressSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "KnxAddressSelector_Form";
            this.groupBox_KnxGroupAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AddressTable)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_KnxGroupAddress;
        private System.Windows.Forms.DataGridView dataGridView_AddressTable;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
