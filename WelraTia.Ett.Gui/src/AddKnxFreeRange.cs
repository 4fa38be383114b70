/*
 * Edit view for a free group-address range: a start address, a size, a type picked from a
 * drop-down and a name. Its presenter, built in the constructor with this control, fills the
 * fields through the Set methods and reads them back through the Get methods. Return or the OK
 * button hands control to the presenter's Save, while Escape or Cancel closes the form that hosts
 * the control.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    public partial class AddKnxFreeRange : UserControl,IAddKnxFreeRange
    {
        private AddKnxGroupPresenterFree m_Presenter;
        /// <summary>
        /// Toggles only the label; the start-address spinner stays visible.
        /// </summary>
        public bool StartAddressLabelVisible
        {
            get
            {
                return label_StartAdress.Visible;
            }
            set
            {
                this.label_StartAdress.Visible = value;
            }
        }
        /// <summary>
        /// The order matters: the controls must exist before Translate touches them, and the
        /// presenter receives this view only after both steps are done.
        /// </summary>
        public AddKnxFreeRange()
        {
            InitializeComponent();
            this.Translate();
            m_Presenter = AddKnxGroupPresenterFree.Factory(this);
        }
        public int GetDmxSelectedDpt()
        {
            return this.comboBox_Typ.SelectedIndex;
        }

        public void SetName(string name)
        {
            this.textBox_Name.Text = name;
        }

        public void SetDmxSelectedDpt(int p)
        {
            comboBox_Typ.SelectedIndex = p;
        }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for values outside Minimum..Maximum.
        /// The designer keeps the default range of 0..100, so a start of 200 fails unless
        /// SetStartAdressMaxValue(200) or higher ran first. SetSize with SetSizeMaxValue follows
        /// the same rule.
        /// </summary>
        public void SetStartAddress(ushort p)
        {
            numericUpDown_StartAdress.Value = p;
        }

        public void SetSize(ushort p)
        {
            numericUpDown_Size.Value = p;
        }

        public void SetDpt(string p)
        {
            comboBox_Typ.SelectedItem = p;
        }

        /// <summary>
        /// Value is a decimal with no decimal places, and Maximum only comes from a ushort, so the
        /// cast stays in range.
        /// </summary>
        public ushort GetActualStartAdress()
        {
            return (ushort)(numericUpDown_StartAdress.Value);
        }

        public ushort GetActualSize()
        {
            ushort size=(ushort)(numericUpDown_Size.Value);
            return size;
        }

        public string GetActualDpt()
        {
            return comboBox_Typ.Text;
        }

        public string GetActualName()
        {
            return textBox_Name.Text;
        }

        public void SetStartAdressMaxValue(ushort p)
        {
            numericUpDown_StartAdress.Maximum = p;
        }

        public void SetSizeMaxValue(ushort p)
        {
            numericUpDown_Size.Maximum = p;
        }

        public void EnableSizeUi(bool sub)
        {
        }

        public void EnableDptUi(bool typ)
        {
        }

        public void EnableOkBtnUi(bool ok)
        {
        }

        public void EnableNameUi(bool name)
        {
        }

        public void EnableUi(bool p)
        {
        }

        public void SetVisibleSizeUi(bool size)
        {
            this.numericUpDown_Size.Visible = size;
            this.label_Size.Visible = size;
        }

        public void SetVisibleDptUi(bool dpt)
        {
            this.comboBox_Typ.Visible = dpt;
            this.label_Type.Visible = dpt;
        }

        /// <summary>
        /// AddRange appends, so a second call duplicates the entries. If the list is still empty
        /// afterwards, selecting index 0 throws ArgumentOutOfRangeException.
        /// </summary>
        public void BuildComboBox(string[] typArray)
        {
            comboBox_Typ.Items.AddRange(typArray);
            comboBox_Typ.SelectedIndex = 0;
        }

       /// <summary>
       /// The same text serves as both the message and the caption.
       /// </summary>
       public void showNotification(string p)
        {
            MessageBox.Show(p, p, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
        }

        #region UI Seting

        /// <summary>
        /// Returning true marks Return and Escape as handled, so they don't reach the text box or
        /// the spinners. Both handlers ignore the dummy sender.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.ok_button_Click(new object(), new EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                this.Cancle_button_Click(new object(), new EventArgs());
            }
            else
            {
                return false;
            }
            return true;
        }

        private void Translate()
        {
            ETTTranslator.Instance.TranslateUserControl
               (ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
        }
        #endregion

        /// <summary>
        /// Assumes the control sits inside a Form, because TopLevelControl is cast without a check.
        /// </summary>
        private void Cancle_button_Click(object sender, EventArgs e)
        {
            ((Form)TopLevelControl).Close();
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
                m_Presenter.Save();
        }
    }
}
