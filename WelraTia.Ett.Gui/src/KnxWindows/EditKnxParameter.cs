/*
 * Provides a WinForms user control for editing a KNX physical address as area, line and device
 * numbers, together with a telegram rate chosen from fixed values. Confirmation goes to an
 * EditKnxParameterPresenter created with this control as its view. The properties map straight
 * onto the numeric fields and the combo box, and the MaxVal setters change those fields' upper
 * limits. OK and Enter call the presenter's Confirm; Cancel and Escape close the hosting Form.
 */
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using ZALNOVIO.ETT.Language;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui.KnxWindows
{
	/// <summary>
	/// Dialog for editing the KNX physical address and telegram rate.
	/// </summary>
	public class EditKnxParameter : UserControl, IEditKnxParameter
	{
		/// <summary>
		/// Presenter that gets this control as its view; OK and Enter both reach its Confirm.
		/// </summary>
		private EditKnxParameterPresenter m_Presenter;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_PhysicalAddress = new System.Windows.Forms.GroupBox();
			this.label_Device = new System.Windows.Forms.Label();
			this.label_Line = new System.Windows.Forms.Label();
			this.label_Area = new System.Windows.Forms.Label();
			this.numericUpDown_Device = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Line = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Area = new System.Windows.Forms.NumericUpDown();
			this.button_Ok = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.groupBox_TelegramMargin = new System.Windows.Forms.GroupBox();
			this.label_Informationstext = new System.Windows.Forms.Label();
			this.comboBox_Telegram = new System.Windows.Forms.ComboBox();
			this.label_Telegrams = new System.Windows.Forms.Label();
			this.groupBox_PhysicalAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Device)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Line)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Area)).BeginInit();
			this.groupBox_TelegramMargin.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_PhysicalAddress
			// 
			this.groupBox_PhysicalAddress.Controls.Add(this.label_Device);
			this.groupBox_PhysicalAddress.Controls.Add(this.label_Line);
			this.groupBox_PhysicalAddress.Controls.Add(this.label_Area);
			this.groupBox_PhysicalAddress.Controls.Add(this.numericUpDown_Device);
			this.groupBox_PhysicalAddress.Controls.Add(this.numericUpDown_Line);
			this.groupBox_PhysicalAddress.Controls.Add(this.numericUpDown_Area);
			this.groupBox_PhysicalAddress.Location = new System.Drawing.Point(10, 10);
			this.groupBox_PhysicalAddress.Margin = new System.Windows.Forms.Padding(10, 10, 10, 5);
			this.groupBox_PhysicalAddress.Name = "groupBox_PhysicalAddress";
			this.groupBox_PhysicalAddress.Size = new System.Drawing.Size(284, 68);
			this.groupBox_PhysicalAddress.TabIndex = 0;
			this.groupBox_PhysicalAddress.TabStop = false;
			this.groupBox_PhysicalAddress.Text = "groupBox_PhysicalAddress";
			// 
			// label_Device
			// 
			this.label_Device.AutoSize = true;
			this.label_Device.Location = new System.Drawing.Point(158, 19);
			this.label_Device.Margin = new System.Windows.Forms.Padding(3);
			this.label_Device.Name = "label_Device";
			this.label_Device.Size = new System.Drawing.Size(69, 13);
			this.label_Device.TabIndex = 29;
			this.label_Device.Text = "label_Device";
			// 
			// label_Line
			// 
			this.label_Line.AutoSize = true;
			this.label_Line.Location = new System.Drawing.Point(82, 19);
			this.label_Line.Margin = new System.Windows.Forms.Padding(3);
			this.label_Line.Name = "label_Line";
			this.label_Line.Size = new System.Drawing.Size(55, 13);
			this.label_Line.TabIndex = 28;
			this.label_Line.Text = "label_Line";
			// 
			// label_Area
			// 
			this.label_Area.AutoSize = true;
			this.label_Area.Location = new System.Drawing.Point(6, 19);
			this.label_Area.Margin = new System.Windows.Forms.Padding(3);
			this.label_Area.Name = "label_Area";
			this.label_Area.Size = new System.Drawing.Size(57, 13);
			this.label_Area.TabIndex = 27;
			this.label_Area.Text = "label_Area";
			// 
			// numericUpDown_Device
			// 
			this.numericUpDown_Device.Location = new System.Drawing.Point(158, 38);
			this.numericUpDown_Device.Maximum = new decimal(new int[] {
									2048,
									0,
									0,
									0});
			this.numericUpDown_Device.Name = "numericUpDown_Device";
			this.numericUpDown_Device.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown_Device.TabIndex = 26;
			// 
			// numericUpDown_Line
			// 
			this.numericUpDown_Line.Location = new System.Drawing.Point(82, 38);
			this.numericUpDown_Line.Name = "numericUpDown_Line";
			this.numericUpDown_Line.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown_Line.TabIndex = 25;
			// 
			// numericUpDown_Area
			// 
			this.numericUpDown_Area.Location = new System.Drawing.Point(6, 38);
			this.numericUpDown_Area.Name = "numericUpDown_Area";
			this.numericUpDown_Area.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown_Area.TabIndex = 24;
			// 
			// button_Ok
			// 
			this.button_Ok.Location = new System.Drawing.Point(138, 141);
			this.button_Ok.Name = "button_Ok";
			this.button_Ok.Size = new System.Drawing.Size(75, 23);
			this.button_Ok.TabIndex = 2;
			this.button_Ok.Text = "button_Ok";
			this.button_Ok.UseVisualStyleBackColor = true;
			this.button_Ok.Click += new System.EventHandler(this.ok_button_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(219, 141);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.Text = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.Cancle_button_Click);
			// 
			// groupBox_TelegramMargin
			// 
			this.groupBox_TelegramMargin.Controls.Add(this.label_Informationstext);
			this.groupBox_TelegramMargin.Controls.Add(this.comboBox_Telegram);
			this.groupBox_TelegramMargin.Controls.Add(this.label_Telegrams);
			this.groupBox_TelegramMargin.Location = new System.Drawing.Point(10, 86);
			this.groupBox_TelegramMargin.Name = "groupBox_TelegramMargin";
			this.groupBox_TelegramMargin.Size = new System.Drawing.Size(284, 49);
			this.groupBox_TelegramMargin.TabIndex = 1;
			this.groupBox_TelegramMargin.TabStop = false;
			this.groupBox_TelegramMargin.Text = "groupBox_TelegramMargin";
			// 
			// label_Informationstext
			// 
			this.label_Informationstext.AutoSize = true;
			this.label_Informationstext.Location = new System.Drawing.Point(131, 19);
			this.label_Informationstext.Name = "label_Informationstext";
			this.label_Informationstext.Size = new System.Drawing.Size(109, 13);
			this.label_Informationstext.TabIndex = 31;
			this.label_Informationstext.Text = "label_Informationstext";
			// 
			// comboBox_Telegram
			// 
			this.comboBox_Telegram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Telegram.FormattingEnabled = true;
			this.comboBox_Telegram.Items.AddRange(new object[] {
									"0",
									"50",
									"100",
									"200",
									"300"});
			this.comboBox_Telegram.Location = new System.Drawing.Point(52, 16);
			this.comboBox_Telegram.Name = "comboBox_Telegram";
			this.comboBox_Telegram.Size = new System.Drawing.Size(73, 21);
			this.comboBox_Telegram.TabIndex = 29;
			this.comboBox_Telegram.SelectedIndexChanged += new System.EventHandler(this.comboBox_Telegram_SelectedIndexChanged);
			// 
			// label_Telegrams
			// 
			this.label_Telegrams.AutoSize = true;
			this.label_Telegrams.Location = new System.Drawing.Point(6, 19);
			this.label_Telegrams.Margin = new System.Windows.Forms.Padding(3);
			this.label_Telegrams.Name = "label_Telegrams";
			this.label_Telegrams.Size = new System.Drawing.Size(84, 13);
			this.label_Telegrams.TabIndex = 27;
			this.label_Telegrams.Text = "label_Telegrams";
			// 
			// EditKnxParameter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox_TelegramMargin);
			this.Controls.Add(this.groupBox_PhysicalAddress);
			this.Controls.Add(this.button_Ok);
			this.Controls.Add(this.button_Cancel);
			this.Name = "EditKnxParameter";
			this.Size = new System.Drawing.Size(306, 173);
			this.groupBox_PhysicalAddress.ResumeLayout(false);
			this.groupBox_PhysicalAddress.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Device)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Line)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Area)).EndInit();
			this.groupBox_TelegramMargin.ResumeLayout(false);
			this.groupBox_TelegramMargin.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_PhysicalAddress;
		private System.Windows.Forms.NumericUpDown numericUpDown_Device;
		private System.Windows.Forms.NumericUpDown numericUpDown_Line;
		private System.Windows.Forms.NumericUpDown numericUpDown_Area;
		private System.Windows.Forms.Button button_Ok;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label label_Device;
		private System.Windows.Forms.Label label_Line;
		private System.Windows.Forms.Label label_Area;
		private System.Windows.Forms.GroupBox groupBox_TelegramMargin;
		private System.Windows.Forms.Label label_Telegrams;
		private System.Windows.Forms.ComboBox comboBox_Telegram;
		private System.Windows.Forms.Label label_Informationstext;
		#endregion
		/// <summary>
		/// The NumericUpDown setter throws ArgumentOutOfRangeException outside the field's range,
		/// which starts at 0 to 100 for area and line and 0 to 2048 for device, so set the matching
		/// MaxVal before larger values.
		/// </summary>
		public int Area
		{
			get { return (int)numericUpDown_Area.Value; }
			set { numericUpDown_Area.Value = value; }
		}
		public int Line
		{
			get { return (int)numericUpDown_Line.Value; }
			set { numericUpDown_Line.Value = value; }
		}
		public int Device
		{
			get { return (int)numericUpDown_Device.Value; }
			set { numericUpDown_Device.Value = value; }
		}
		public int TelegramRate {
			get {
				int result = -1;
				// A missing selection casts to a null string, so TryParse fails and overwrites
				// result with 0; selecting "200" yields 200.
				int.TryParse((string)this.comboBox_Telegram.SelectedItem, out result);
				return result;
			}
			set {
				// Selection matches by string, so 100 selects the "100" entry; the list holds 0,
				// 50, 100, 200 and 300.
				this.comboBox_Telegram.SelectedItem = value.ToString();
			}
		}
		/// <summary>
		/// Lowering a maximum below the current value pulls the value down to the new maximum.
		/// </summary>
		public int AreaMaxVal {
			set {
				this.numericUpDown_Area.Maximum = value;
			}
		}
		public int LineMaxVal {
			set {
				this.numericUpDown_Line.Maximum = value;
			}
		}
		public int DeviceMaxVal {
			set {
				this.numericUpDown_Device.Maximum = value;
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="EditKnxParameter"/> class.
		/// </summary>
		public EditKnxParameter()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Controls are translated once they exist, and the presenter is created last.
			Translate();

			m_Presenter = new EditKnxParameterPresenter(this);
		}

		void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			
		}

		#region IEditKnxParameter Members

		public void ShowNotification(String p)
		{
			MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		public void CloseWindow()
		{
			((Form)TopLevelControl).Close();
		}

		#endregion
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			// Enter confirms and Escape cancels just as the buttons do; returning true stops
			// further handling of the key.
			if (keyData == Keys.Return)
			{
				ok_button_Click(new object(), new EventArgs());
				return true;
			}
			else if (keyData == Keys.Escape)
			{
				Cancle_button_Click(new object(), new EventArgs());
				return true;
			}

			return false;    // Allow other keys to be processed
		}
		private void Translate()
		{
			ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
		}

		private void Cancle_button_Click(object sender, EventArgs e)
		{
			// Closes the hosting Form without confirming, so this control must be placed on a
			// Form.
			CloseWindow();
		}

		private void ok_button_Click(object sender, EventArgs e)
		{
			m_Presenter.Confirm();
		}

		private void comboBox_Telegram_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}
	}
}
