/*
 * Hosts the body of a dialog for editing a free range: a start address, a size, a type picked from
 * a drop-down, and a name. The constructor builds the controls, translates them, and hands the
 * control to EditKnxGroupPresenterFree.Factory. The presenter then drives the control through the
 * setters and getters below. OK or the Return key calls the presenter's Save, and Cancel or Escape
 * closes the hosting Form. Set maxima before values, because a NumericUpDown rejects a Value above
 * its Maximum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
	 public partial class EditKnxFreeRange : UserControl, IEditKnxFreeRange
	 {
		  protected override void Dispose(bool disposing)
		  {
				if (disposing && (components != null))
				{
					 components.Dispose();
				}
				base.Dispose(disposing);
		  }

		  #region Vom Component Designer generierter Code

		  /// <summary> 
		  /// Erforderliche Designervariable.
		  /// </summary>
		  private System.ComponentModel.IContainer components = null;

		  /// <summary> 
		  /// Erforderliche Methode für die Designerunterstützung. 
		  /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		  /// </summary>
		  private void InitializeComponent()
		  {
				this.button_Cancel = new System.Windows.Forms.Button();
				this.label_Size = new System.Windows.Forms.Label();
				this.label_Type = new System.Windows.Forms.Label();
				this.label_StartAdress = new System.Windows.Forms.Label();
				this.numericUpDown_StartAddress = new System.Windows.Forms.NumericUpDown();
				this.comboBox_Type = new System.Windows.Forms.ComboBox();
				this.textBox_Name = new System.Windows.Forms.TextBox();
				this.button_Ok = new System.Windows.Forms.Button();
				this.numericUpDown_Size = new System.Windows.Forms.NumericUpDown();
				this.grBox_GroupAddress = new System.Windows.Forms.GroupBox();
				this.GroupBox_Name = new System.Windows.Forms.GroupBox();
				((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartAddress)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).BeginInit();
				this.grBox_GroupAddress.SuspendLayout();
				this.GroupBox_Name.SuspendLayout();
				this.SuspendLayout();
				// 
				// button_Cancel
				// 
				this.button_Cancel.Location = new System.Drawing.Point(163, 142);
				this.button_Cancel.Name = "button_Cancel";
				this.button_Cancel.Size = new System.Drawing.Size(75, 23);
				this.button_Cancel.TabIndex = 3;
				this.button_Cancel.Text = "button_Cancel";
				this.button_Cancel.UseVisualStyleBackColor = true;
				this.button_Cancel.Click += new System.EventHandler(this.Cancle_button_Click);
				// 
				// label_Size
				// 
				this.label_Size.AutoSize = true;
				this.label_Size.Location = new System.Drawing.Point(82, 16);
				this.label_Size.Name = "label_Size";
				this.label_Size.Size = new System.Drawing.Size(55, 13);
				this.label_Size.TabIndex = 38;
				this.label_Size.Text = "label_Size";
				this.label_Size.Click += new System.EventHandler(this.label_Size_Click);
				// 
				// label_Type
				// 
				this.label_Type.AutoSize = true;
				this.label_Type.Location = new System.Drawing.Point(158, 16);
				this.label_Type.Name = "label_Type";
				this.label_Type.Size = new System.Drawing.Size(59, 13);
				this.label_Type.TabIndex = 35;
				this.label_Type.Text = "label_Type";
				// 
				// label_StartAdress
				// 
				this.label_StartAdress.AutoSize = true;
				this.label_StartAdress.Location = new System.Drawing.Point(6, 16);
				this.label_StartAdress.Name = "label_StartAdress";
				this.label_StartAdress.Size = new System.Drawing.Size(89, 13);
				this.label_StartAdress.TabIndex = 37;
				this.label_StartAdress.Text = "label_StartAdress";
				// 
				// numericUpDown_StartAddress
				// 
				this.numericUpDown_StartAddress.Location = new System.Drawing.Point(6, 32);
				this.numericUpDown_StartAddress.Name = "numericUpDown_StartAddress";
				this.numericUpDown_StartAddress.Size = new System.Drawing.Size(70, 20);
				this.numericUpDown_StartAddress.TabIndex = 0;
				this.numericUpDown_StartAddress.ValueChanged += new System.EventHandler(this.numericUpDown_StartAddress_ValueChanged);
				// 
				// comboBox_Type
				// 
				this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox_Type.FormattingEnabled = true;
				this.comboBox_Type.Location = new System.Drawing.Point(158, 31);
				this.comboBox_Type.Name = "comboBox_Type";
				this.comboBox_Type.Size = new System.Drawing.Size(70, 21);
				this.comboBox_Type.TabIndex = 2;
				// 
				// textBox_Name
				// 
				this.textBox_Name.Location = new System.Drawing.Point(6, 19);
				this.textBox_Name.Name = "textBox_Name";
				this.textBox_Name.Size = new System.Drawing.Size(222, 20);
				this.textBox_Name.TabIndex = 1;
				// 
				// button_Ok
				// 
				this.button_Ok.Location = new System.Drawing.Point(82, 142);
				this.button_Ok.Name = "button_Ok";
				this.button_Ok.Size = new System.Drawing.Size(75, 23);
				this.button_Ok.TabIndex = 2;
				this.button_Ok.Text = "button_Ok";
				this.button_Ok.UseVisualStyleBackColor = true;
				this.button_Ok.Click += new System.EventHandler(this.ok_button_Click);
				// 
				// numericUpDown_Size
				// 
				this.numericUpDown_Size.Location = new System.Drawing.Point(82, 32);
				this.numericUpDown_Size.Name = "numericUpDown_Size";
				this.numericUpDown_Size.Size = new System.Drawing.Size(70, 20);
				this.numericUpDown_Size.TabIndex = 1;
				// 
				// grBox_GroupAddress
				// 
				this.grBox_GroupAddress.Controls.Add(this.label_Type);
				this.grBox_GroupAddress.Controls.Add(this.label_Size);
				this.grBox_GroupAddress.Controls.Add(this.comboBox_Type);
				this.grBox_GroupAddress.Controls.Add(this.label_StartAdress);
				this.grBox_GroupAddress.Controls.Add(this.numericUpDown_Size);
				this.grBox_GroupAddress.Controls.Add(this.numericUpDown_StartAddress);
				this.grBox_GroupAddress.Location = new System.Drawing.Point(3, 3);
				this.grBox_GroupAddress.Name = "grBox_GroupAddress";
				this.grBox_GroupAddress.Size = new System.Drawing.Size(235, 66);
				this.grBox_GroupAddress.TabIndex = 0;
				this.grBox_GroupAddress.TabStop = false;
				this.grBox_GroupAddress.Text = "grBox_GroupAddress";
				// 
				// GroupBox_Name
				// 
				this.GroupBox_Name.Controls.Add(this.textBox_Name);
				this.GroupBox_Name.Location = new System.Drawing.Point(3, 75);
				this.GroupBox_Name.Name = "GroupBox_Name";
				this.GroupBox_Name.Size = new System.Drawing.Size(235, 61);
				this.GroupBox_Name.TabIndex = 40;
				this.GroupBox_Name.TabStop = false;
				this.GroupBox_Name.Text = "GroupBox_Name";
				// 
				// EditKnxFreeRange
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.button_Cancel);
				this.Controls.Add(this.button_Ok);
				this.Controls.Add(this.grBox_GroupAddress);
				this.Controls.Add(this.GroupBox_Name);
				this.Name = "EditKnxFreeRange";
				this.Size = new System.Drawing.Size(245, 172);
				((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartAddress)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).EndInit();
				this.grBox_GroupAddress.ResumeLayout(false);
				this.grBox_GroupAddress.PerformLayout();
				this.GroupBox_Name.ResumeLayout(false);
				this.GroupBox_Name.PerformLayout();
				this.ResumeLayout(false);

		  }

		  #endregion

		  private System.Windows.Forms.Button button_Cancel;
		  private System.Windows.Forms.Label label_Size;
		  private System.Windows.Forms.Label label_Type;
		  private System.Windows.Forms.Label label_StartAdress;
		  private System.Windows.Forms.NumericUpDown numericUpDown_StartAddress;
		  private System.Windows.Forms.ComboBox comboBox_Type;
		  private System.Windows.Forms.TextBox textBox_Name;
		  private System.Windows.Forms.Button button_Ok;
		  private System.Windows.Forms.NumericUpDown numericUpDown_Size;
		  private System.Windows.Forms.GroupBox grBox_GroupAddress;
		  private System.Windows.Forms.GroupBox GroupBox_Name;

		  /// <summary>
		  /// Created in the constructor and used only to run Save from the OK path.
		  /// </summary>
		  private WelraTia.Ett.Logic.Presenter.EditKnxGroupPresenterFree m_Presenter;

		  /// <summary>
		  /// Shows or hides only the start address caption; the numeric field under it keeps its
		  /// own visibility.
		  /// </summary>
		  public Boolean StartAddressLabelVisible
		  {
				get
				{
					 return this.label_StartAdress.Visible;
				}
				set
				{
					 this.label_StartAdress.Visible = value;
				}
		  }




		  /// <summary>
		  /// Controls are created and translated before the presenter receives the view, so any
		  /// setter it calls inside Factory finds them in place.
		  /// </summary>
		  public EditKnxFreeRange()
		  {
				InitializeComponent();
				Translate();
			   m_Presenter = EditKnxGroupPresenterFree.Factory(this);
		  }


		  /// <summary>
		  /// An index outside the item list throws ArgumentOutOfRangeException, while -1 clears the
		  /// selection.
		  /// </summary>
		  public void SetDmxSelectedDpt(int p)
		  {
				comboBox_Type.SelectedIndex = p;
		  }

		  public int GetDmxSelectedDpt()
		  {
				return comboBox_Type.SelectedIndex;
		  }

		  public void SetName(string name)
		  {

				textBox_Name.Text = name;
		  }

		  /// <summary>
		  /// Throws ArgumentOutOfRangeException when p is above the current Maximum. For example,
		  /// 200 fails while Maximum is still the NumericUpDown default of 100, so call
		  /// SetStartAdressMaxValue first.
		  /// </summary>
		  public void SetStartAdress(ushort p)
		  {
				numericUpDown_StartAddress.Value = p;
		  }

		  public void SetSize(ushort p)
		  {
				numericUpDown_Size.Value = p;
		  }

		  public void SetDpt(string p)
		  {
				comboBox_Type.SelectedItem = p;
		  }

		  /// <summary>
		  /// Value is a decimal kept between Minimum and Maximum, and Maximum is only raised here
		  /// from a ushort, so the cast fits.
		  /// </summary>
		  public ushort GetActualStartAdress()
		  {
				return (ushort)numericUpDown_StartAddress.Value;
		  }

		  public ushort GetActualSize()
		  {
				return (ushort)numericUpDown_Size.Value;
		  }

		  /// <summary>
		  /// With the DropDownList style this is the text of the selected item, or empty when
		  /// nothing is selected.
		  /// </summary>
		  public string GetActualDpt()
		  {
				return comboBox_Type.Text;
		  }

		  public string GetActualName()
		  {
				return textBox_Name.Text;
		  }

		  public void SetStartAdressMaxValue(ushort p)
		  {
				numericUpDown_StartAddress.Maximum = p;
		  }

		  public void SetSizeMaxValue(ushort p)
		  {
				numericUpDown_Size.Maximum = p;
		  }



		  public void EnableDptUi(bool typ)
		  {
				comboBox_Type.Enabled = typ;
		  }

		  public void SetVisibleSizeUi(bool size)
		  {
				this.numericUpDown_Size.Visible = size;
				label_Size.Visible = size;
		  }

		  public void SetVisibleDptUi(bool dpt)
		  {
				comboBox_Type.Visible = dpt;
				label_Type.Visible = dpt;
		  }

		  /// <summary>
		  /// Items are appended, so a second call lists them twice; selecting index 0 throws if the
		  /// list is still empty afterwards.
		  /// </summary>
		  public void BuildComboBox(string[] typArray)
		  {
				comboBox_Type.Items.AddRange(typArray);
				comboBox_Type.SelectedIndex = 0;
		  }

		  /// <summary>
		  /// The message is shown as both text and caption, and the result is ignored because OK is
		  /// the only button.
		  /// </summary>
		  public void showNotification(string p)
		  {
				var result = MessageBox.Show(p, p,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		  }

		  /// <summary>
		  /// Expects the control to sit on a Form; closing it ends the dialog without calling Save.
		  /// </summary>
		  public void CloseWindow()
		  {
				((Form)this.TopLevelControl).Close();
		  }

		  /// <summary>
		  /// keyData includes modifier keys, so Shift+Return or Ctrl+Escape do not match. A matched
		  /// key returns true to mark it handled, and Return saves even while the name box has
		  /// focus.
		  /// </summary>
		  protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		  {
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
				return false;
		  }

		  /// <summary>
		  /// Derives a namespace string from this method's MethodBase and gives it, with the
		  /// control itself, to the shared translator instance.
		  /// </summary>
		  private void Translate()
		  {
				ETTTranslator _translator = ETTTranslator.Instance;
				String space = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()/*MethodInfo without brakets*/);
				_translator.TranslateUserControl(space, this);
		  }

		  private void Cancle_button_Click(object sender, System.EventArgs e)
		  {
				CloseWindow();
		  }

		  private void ok_button_Click(object sender, System.EventArgs e)
		  {
				m_Presenter.Save();
		  }

		  private void numericUpDown_StartAddress_ValueChanged(object sender, EventArgs e)
		  {

		  }

		  private void label_Size_Click(object sender, EventArgs e)
		  {

		  }

          
	 }
}
