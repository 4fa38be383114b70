/*
 * Edits a DMX master channel as a WinForms user control that the EditDmxMasterChPresenter drives
 * through the IEditDmxMasterChannel getters and setters. The constructor needs its order: controls
 * are built first, then texts are translated, and only then is the presenter created with this
 * control as its view. The OK button and Enter call presenter.Save; Cancel and Escape close the
 * hosting form. Any change to either dimming spin box asks the presenter to recompute the ramp.
 * The resulting texts come back through DimmingTimeUp, DimmingTimeDown and RampTimeBase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Gui.DmxWindows
{
    public partial class EditDmxMasterChannel : UserControl, IEditDmxMasterChannel
    {
        /// <summary>
        /// Created in the constructor, so every event handler that uses it runs only after
        /// construction.
        /// </summary>
        private EditDmxMasterChPresenter presenter;

        /// <summary>
        /// Spin boxes span 0 to 255, so the decimal-to-ushort cast cannot overflow, and setting a
        /// value above 255 throws ArgumentOutOfRangeException.
        /// </summary>
        public ushort DimUp
        {
            get { return (ushort)this.numericUpDown_DimUp.Value; }
            set { this.numericUpDown_DimUp.Value = value; }
        }
        public ushort DimDown
        {
            get { return (ushort)this.numericUpDown_DimDown.Value; }
            set { this.numericUpDown_DimDown.Value = value; }
        }

        public ushort InitValue
        {
            get { return (ushort)this.numericUpDown_InitValue.Value; }
            set { this.numericUpDown_InitValue.Value = value; }
        }

        public EditDmxMasterChannel()
        {
            InitializeComponent();
            this.Translate();

            // Must come after InitializeComponent, because the presenter talks to controls that
            // only exist once that call has run.
            presenter = new EditDmxMasterChPresenter(this);

            // The type is fixed for a master channel, so the combo is locked against user changes.
            this.comboBox_Typ.Enabled = false;
            this.comboBox_Typ.SelectedText = "Master";
        }


        #region IEditDmxMasterChannel Members

        public void showNotification(string p)
        {
            // The same message is passed as both the body and the caption.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The cast assumes the control sits inside a Form; any other top-level control would throw
        /// InvalidCastException.
        /// </summary>
        public void CloseWindow()
        {
            ((Form)this.TopLevelControl).Close();
        }

        #endregion

        private void Translate()
        {
            // The current method's namespace is the key used to look up this control's translated
            // texts.
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            presenter.Save();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.CloseWindow();
        }

        public string GetName()
        {
            return this.textBox_Name.Text;
        }

        public void SetName(string name)
        {
            this.textBox_Name.Text = name;
        }

        public ushort GetSwitchVal0()
        {
            return (ushort)this.numericUpDown_Wert0.Value;
        }

        public void SetSwitchVal0(ushort switchVal0)
        {
            this.numericUpDown_Wert0.Value = switchVal0;
            this.numericUpDown_Wert0.Text = switchVal0.ToString(); // geht nicht über den value, z.b. 101 wird in 100 umgewandelt beim exit, jedoch nicht in der anzeige
        }

        public ushort GetSwitchVal1()
        {
            return (ushort)this.numericUpDown_Wert1.Value;
        }

        public void SetSwitchVal1(ushort switchVal1)
        {
            this.numericUpDown_Wert1.Value = switchVal1;
        }

        public ushort GetMinValue()
        {
            return (ushort)this.numericUpDown_Min.Value;
        }

        public void SetMinValue(ushort minValue)
        {
            this.numericUpDown_Min.Value = minValue;
            // Text is set as well as Value here, for the same display reason noted in
            // SetSwitchVal0.
            this.numericUpDown_Min.Text = minValue.ToString();
        }

        public ushort GetMaxValue()
        {
            return (ushort)this.numericUpDown_Max.Value;
        }

        public void SetMaxValue(ushort maxValue)
        {
            this.numericUpDown_Max.Value = maxValue;
        }

        public string GetDmxChannelType()
        {
            return this.comboBox_Typ.Text;
        }

        public int GetDmxChannelIndex()
        {
            // Returns -1 when no item is selected.
            return this.comboBox_Typ.SelectedIndex;
        }


        #region IEditDmxChannel Members

        public void EnableSlaveObj(bool p)
        {
        }

        public void SetDimmerBool(bool p)
        {
            this.checkBox_Dimming.Checked = p;
        }
        public void SetSwitchBool(bool p)
        {
            this.checkBox_Switch.Checked = p;
        }
        public void SetStatusBool(bool p)
        {
            this.checkBox_State.Checked = p;
        }
        public void SetValueBool(bool p)
        {
            this.checkBox_Value.Checked = p;
        }

        public bool GetDimmerBool()
        {
            return checkBox_Dimming.Checked;
        }

        public bool GetSwitchBool()
        {
            return checkBox_Switch.Checked;
        }

        public bool GetValueBool()
        {
            return checkBox_Value.Checked;
        
        }

        public bool GetStatusBool()
        {
            return checkBox_State.Checked;
        }

        #endregion
         
        /// <summary>
        /// Enter saves and Escape cancels before child controls see the key, and true marks the key
        /// as handled. Every other key returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.btn_Ok_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.btn_Cancel_Click(new object(), new EventArgs());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the given collection in place, then returns the same instance.
        /// </summary>
        public ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection eTTTranslatedTextCollection)
        {
            string nameSpace = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            string collectionName = "EditDmxMasterChCollection";
            ETTTranslator.Instance.Translate(nameSpace, collectionName, eTTTranslatedTextCollection);
            return eTTTranslatedTextCollection;
        }

        /// <summary>
        /// Fills the disabled total-time box with text supplied by the caller, such as the
        /// presenter's ramp result.
        /// </summary>
        public void DimmingTimeUp(string p)
        {
            textBox_DimmingTimeSumUp.Text = p;
        }

        public void DimmingTimeDown(string p)
        {
            textBox_DimmingTimeSumDown.Text = p;
        }

        /// <summary>
        /// Appends the items rather than replacing them, then selects the first one; an empty array
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void SetDimBehave1Bit(string[] dimBehave)
        {
            this.comboBox_Anspr1Bit.Items.AddRange(dimBehave);
            this.comboBox_Anspr1Bit.SelectedItem = dimBehave[0];

           
        }

        public void SetDimBehave1Byte(string[] dimBehave)
        {
            this.comboBox_Anspr1Byte.Items.AddRange(dimBehave);
            this.comboBox_Anspr1Byte.SelectedItem = dimBehave[0];
           
        }

        /// <summary>
        /// The setter fills both the up and down time-base boxes, and the getter reads only the up
        /// box, since the two always hold the same text.
        /// </summary>
        public string RampTimeBase
        {
            get
            {
                return textBox_TimeBaseUp.Text;
            }
            set
            {
                textBox_TimeBaseDown.Text = value;
                textBox_TimeBaseUp.Text = value;
            }
        }
        
        public int GetDimBehave1Bit()
        {
            return comboBox_Anspr1Bit.SelectedIndex;
        }

        public int GetDimBehave1Byte()
        {
            return comboBox_Anspr1Byte.SelectedIndex;
        }

        /// <summary>
        /// Fires on user edits and also on any programmatic set of DimUp.
        /// </summary>
        private void numericUpDown_DimUp_ValueChanged(object sender, EventArgs e)
        {
            presenter.CalculateRamp();
        }

        private void numericUpDown_DimDown_ValueChanged(object sender, EventArgs e)
        {
            presenter.CalculateRamp();
        }

        /// <summary>
        /// The index must lie within the items already added by SetDimBehave1Bit, or be -1; any
        /// other value throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetDmxSelectedDimBehave1Bit(int p)
        {
            this.comboBox_Anspr1Bit.SelectedIndex = p;
        }

        public void SetDmxSelectedDimBehave1Byte(int p)
        {
            this.comboBox_Anspr1Byte.SelectedIndex = p;
        }
    }
}
