/*
 * Hosts the editor for a group address split into main, middle and sub parts, plus a type
 * drop-down and a name. EditKnxGroupPresenter drives it through the IEditKnxGroup setters and
 * getters. Each change in one of the three numeric boxes is reported through OnValueChange, so the
 * presenter can enable, hide or limit parts of the view in response. OK or Return calls Save, and
 * Cancel or Escape closes the hosting Form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
	public partial class EditKnxGroup : UserControl, IEditKnxGroup
	{
		 /// <summary>
		 /// Stays null until Factory returns.
		 /// </summary>
		 EditKnxGroupPresenter presenter;
		 public EditKnxGroup()
		{
			InitializeComponent();
			Translate();
			presenter = EditKnxGroupPresenter.Factory(this);
			
		}

		 /// <summary>
		 /// All three numeric boxes share this handler. The null check matters because a Value set
		 /// while the constructor runs, including from inside Factory before the assignment, raises
		 /// ValueChanged before presenter exists.
		 /// </summary>
		 private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		 {
			 if (presenter != null)
			 {
				 presenter.OnValueChange();
			 }
		 }


		 public void SetDmxSelectedDpt(int p)
		 {
				 comboBox_Type.SelectedIndex = p;
		 }

		 public int GetDmxSelectedDpt()
		 {
			 return comboBox_Type.SelectedIndex; 
		 }

		 /// <summary>
		 /// Appends the types and selects the first one; an empty list throws at index 0, and
		 /// repeated calls duplicate entries.
		 /// </summary>
		 public void SetDmxDpt(string[] p)
		 {


			 comboBox_Type.Items.AddRange(p);
			 comboBox_Type.SelectedIndex = 0;
			 
		 }


		 /// <summary>
		 /// Switches the name box, the OK button and the type list together; the three numeric
		 /// boxes are left as they are.
		 /// </summary>
		 public void EnableUi(Boolean bol)
		 {
			 textBox_Name.Enabled = bol;
			 button_Ok.Enabled = bol;
			 comboBox_Type.Enabled = bol;

		 }

		 public void SetName(string name)
		 {

			 textBox_Name.Text = name;
		 }

		 /// <summary>
		 /// Throws ArgumentOutOfRangeException if p exceeds the box's Maximum, which stays at 100
		 /// until SetSubMaxValue raises it. Each accepted change fires ValueChanged and so
		 /// OnValueChange.
		 /// </summary>
		 public void SetSubAddress(ushort p)
		 {
			 numericUpDown_SubGr.Value = p;
		 }

		 public void SetMidAddress(ushort p)
		 {
			 numericUpDown_MidGr.Value = p;
			 
		 }

		 private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
		 {
			 if (presenter != null)
			 {
				 presenter.OnValueChange();
			 }

			
		 }

		 public void SetMainAddress(ushort p)
		 {
			 numericUpDown_MainGr.Value = p;
		 }


		 /// <summary>
		 /// Value stays within the box's range, and Maximum is only set from a ushort, so the cast
		 /// fits.
		 /// </summary>
		 public ushort GetActualMainGr()
		 {
			 return (ushort)numericUpDown_MainGr.Value;
		 }

		 public ushort GetActualSubGr()
		 {
			 return (ushort)numericUpDown_SubGr.Value;
		 }

		 public ushort GetActualMidGr()
		 {
			 return (ushort)numericUpDown_MidGr.Value;
		 }

		 public void SetMainMaxValue(ushort p)
		 {
			 numericUpDown_MainGr.Maximum = p;
		 }

		 public void SetMidMaxValue(ushort p)
		 {
			 numericUpDown_MidGr.Maximum = p;
		 }

		 public void SetSubMaxValue(ushort p)
		 {
			 numericUpDown_SubGr.Maximum = p;
		 }

		 public void EnableMidGrUi(Boolean p)
		 {
			 numericUpDown_MidGr.Enabled = p;
		 }

		 public void EnableSubGrUi(Boolean sub)
		 {
			numericUpDown_SubGr.Enabled = sub; 
		 }

		 public void EnableDptUi(Boolean typ)
		 {
			 comboBox_Type.Enabled = typ;
		 }

		 public void EnableOkBtnUi(Boolean ok)
		 {
			 button_Ok.Enabled = ok; 
		 }

		 public void EnableNameUi(Boolean name)
		 {
			 textBox_Name.Enabled = name;
		 }

		 /// <summary>
		 /// Expects the control to sit on a Form; closing it discards unsaved edits.
		 /// </summary>
		 public void CloseWindow()
		 {
			 ((Form)this.TopLevelControl).Close();
		 }

		 /// <summary>
		 /// Hides the box and its caption together; a hidden box still keeps its Value and returns
		 /// it from GetActualMidGr.
		 /// </summary>
		 public void SetVisibleMidGrUi(bool val)
		 {
			 numericUpDown_MidGr.Visible = val;
			 label_MidGroup.Visible = val;
		 }


		 public void SetVisibleDptUi(bool val)
		 {
			 comboBox_Type.Visible = val;
			 label_Type.Visible = val;
		 }

		 public void SetVisibleSubGrUi(bool val)
		 {
			 numericUpDown_SubGr.Visible = val;
			 label_SubGr.Visible = val;
		 }

		 public string GetActualName()
		 {
			 return textBox_Name.Text;
		 }

		 /// <summary>
		 /// The message serves as both text and caption, and only OK is offered.
		 /// </summary>
		 public void showNotification(string p)
		 {
			 var result = MessageBox.Show(p, p,
			 MessageBoxButtons.OK,
			 MessageBoxIcon.Warning);
		 }

		 /// <summary>
		 /// Only unmodified Return and Escape match, since keyData includes modifiers. Return
		 /// triggers Save from any focused child.
		 /// </summary>
		 protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		 {
			 if (keyData == Keys.Return)
			 {
				 ok_button_Click(new object(), new EventArgs() );
				 return true;
			 }
			 else if (keyData == Keys.Escape)
			 {
				 Cancle_button_Click(new object(), new EventArgs());
				 return true;
			 }
			 return false;
		 }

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
			 presenter.Save();
		 }
	}
}
