/*
 * A WinForms user control for editing one DMX channel: it implements IEditDmxChannel, so
 * EditDmxChannelPresenter reads and writes the form only through these getters and setters. The
 * control forwards the OK button to the presenter's Save and any change of a dim step value to the
 * presenter's CalculateRamp. Two checks on the switch values and the min/max values run locally on
 * each value change; they colour the pairs red and gate the OK button. The constructor order
 * matters: controls are built, then translated, then handed to the presenter, then trimmed to the
 * slave layout when IsMaster is false.
 */
#region

using System;
using System.Drawing;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using Point = System.Drawing.Point;

#endregion

namespace WelraTia.Ett.Gui
{
    public partial class EditDmxChannel : System.Windows.Forms.UserControl, IEditDmxChannel
    {
        /// <summary>
        /// Created once in the constructor with this control as its view; every button and ramp
        /// event goes through it.
        /// </summary>
        private EditDmxChannelPresenter m_Presenter;

        public EditDmxChannel()
        {
            InitializeComponent();
            // Runs after InitializeComponent because translation sets the texts of controls that
            // must already exist.
            Translate();
            m_Presenter = new EditDmxChannelPresenter(this);
            // DisableSlaveContent overwrites some translated texts, so it has to come after
            // Translate.
            if (!IsMaster) DisableSlaveContent();
        }

        /// <summary>
        /// The cast to ushort cannot overflow because the designer limits this control to 1..255.
        /// Setting a value outside that range makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ushort DimUp
        {
            get { return (ushort) numericUpDown_DimUp.Value; }
            set { numericUpDown_DimUp.Value = value; }
        }

        public ushort DimDown
        {
            get { return (ushort) numericUpDown_DimDown.Value; }
            set { numericUpDown_DimDown.Value = value; }
        }

        /// <summary>
        /// Range 0..255 as set in the designer; values outside that range throw
        /// ArgumentOutOfRangeException on set.
        /// </summary>
        public ushort InitValue
        {
            get { return (ushort) numericUpDown_InitValue.Value; }
            set { numericUpDown_InitValue.Value = value; }
        }

        public bool IsMaster { get; set; }

        /// <summary>
        /// The getter reads only the up box, and the setter writes both boxes, so the two always
        /// show the same time base.
        /// </summary>
        public string RampTimeBase
        {
            get { return textBox_TimeBaseUp.Text; }
            set
            {
                textBox_TimeBaseDown.Text = value;
                textBox_TimeBaseUp.Text = value;
            }
        }

        /// <summary>
        /// Hides the init value, dimming, min/max and response groups, then stacks the remaining
        /// groups. Example: the channel group at Y=3 with height 70 puts the switch group at Y=73,
        /// and its height of 76 puts the KNX objects group at Y=149. The minimum height drops to
        /// 100 so the shorter layout can shrink.
        /// </summary>
        public void DisableSlaveContent()
        {
            groupBox_InitValue.Visible = false;
            groupBox_Dimming.Visible = false;
            groupBox_Value.Visible = false;
            groupBox_AnspAndim.Visible = false;
            groupBox_Schalten.Location = new Point(groupBox_DmxChannel.Location.X,
                                                   groupBox_DmxChannel.Location.Y + groupBox_DmxChannel.Height);
            groupBox_KnxObjects.Location = new Point(groupBox_Schalten.Location.X,
                                                     groupBox_Schalten.Location.Y + groupBox_Schalten.Height);
            MinimumSize = new Size(429, 100);
            groupBox_Schalten.Text = NotifyHelper.Translate("WERT_IN_SCHALTEN");
            label_Wert0.Text = NotifyHelper.Translate("Gui", "EditDmxChannel", "DMX-KNX0");
            label_Wert1.Text = NotifyHelper.Translate("Gui", "EditDmxChannel", "DMX-KNX1");
        }

        /// <summary>
        /// Translates the entries in place and returns the same collection instance it was given.
        /// </summary>
        public ETTTranslatedTextCollection TranslateCollection(
            ETTTranslatedTextCollection eTTTranslatedTextCollection)
        {
            ETTTranslator.Instance.Translate(
                ETTTranslator.NameSpace(
                    System.Reflection.MethodInfo.GetCurrentMethod()), "EditDmxChannelCollection",
                eTTTranslatedTextCollection);
            return eTTTranslatedTextCollection;
        }

        /// <summary>
        /// Toggles only the dimming and state check boxes; the switch and value check boxes keep
        /// their enabled state.
        /// </summary>
        public void EnableSlaveObj(bool p)
        {
            checkBox_Dimming.Enabled = p;
            checkBox_State.Enabled = p;
        }

        public void DimmingTimeUp(string p)
        {
            textBox_DimmingTimeSumUp.Text = p;
        }

        public void DimmingTimeDown(string p)
        {
            textBox_DimmingTimeSumDown.Text = p;
        }

        public string GetName()
        {
            return textBox_Name.Text;
        }

        public void SetName(string name)
        {
            textBox_Name.Text = name;
        }

        public ushort GetSwitchVal0()
        {
            return (ushort) numericUpDown_Wert0.Value;
        }

        public void SetSwitchVal0(ushort switchVal0)
        {
            numericUpDown_Wert0.Value = switchVal0;
        }

        public ushort GetSwitchVal1()
        {
            return (ushort) numericUpDown_Wert1.Value;
        }

        public void SetSwitchVal1(ushort switchVal1)
        {
            numericUpDown_Wert1.Value = switchVal1;
        }

        public ushort GetMinValue()
        {
            return (ushort) numericUpDown_Min.Value;
        }

        public void SetMinValue(ushort minValue)
        {
            numericUpDown_Min.Value = minValue;
        }

        public ushort GetMaxValue()
        {
            return (ushort) numericUpDown_Max.Value;
        }

        /// <summary>
        /// AddRange appends to the items already present rather than replacing them. An empty array
        /// throws IndexOutOfRangeException when dimBehave[0] is read.
        /// </summary>
        public void SetDimBehave1Bit(string[] dimBehave)
        {
            comboBox_Anspr1Bit.Items.AddRange(dimBehave);
            comboBox_Anspr1Bit.SelectedItem = dimBehave[0];
        }

        public void SetDimBehave1Byte(string[] dimBehave)
        {
            comboBox_Anspr1Byte.Items.AddRange(dimBehave);
            comboBox_Anspr1Byte.SelectedItem = dimBehave[0];
        }

        /// <summary>
        /// The index must be -1 or a valid item index; any other value makes the ComboBox throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetDmxSelectedDimBehave1Bit(int p)
        {
            comboBox_Anspr1Bit.SelectedIndex = p;
        }

        public void SetDmxSelectedDimBehave1Byte(int p)
        {
            comboBox_Anspr1Byte.SelectedIndex = p;
        }

        public int GetDimBehave1Bit()
        {
            return comboBox_Anspr1Bit.SelectedIndex;
        }

        public int GetDimBehave1Byte()
        {
            return comboBox_Anspr1Byte.SelectedIndex;
        }

        public void SetMaxValue(ushort maxValue)
        {
            numericUpDown_Max.Value = maxValue;
        }

        public ushort GetDmxChannel()
        {
            return (ushort) numericUpDown_ChNr.Value;
        }

        public void SetDmxChannel(ushort channel)
        {
            numericUpDown_ChNr.Value = channel;
        }

        /// <summary>
        /// Because the box is a DropDownList, the text is the selected item's display text, or
        /// empty when nothing is selected.
        /// </summary>
        public string GetDmxChannelType()
        {
            return comboBox_Typ.Text;
        }

        public int GetDmxChannelIndex()
        {
            return comboBox_Typ.SelectedIndex;
        }

        /// <summary>
        /// Same append-then-select-first behaviour as SetDimBehave1Bit; an empty array throws when
        /// channel[0] is read.
        /// </summary>
        public void SetDmxChannelType(string[] channel)
        {
            comboBox_Typ.Items.AddRange(channel);
            comboBox_Typ.SelectedItem = channel[0];
        }

        /// <summary>
        /// The same string serves as both the message and the caption.
        /// </summary>
        public void ShowNotification(string p)
        {
            System.Windows.Forms.MessageBox.Show(p, p, System.Windows.Forms.MessageBoxButtons.OK,
                                                 System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        public void SetDmxSelectedChannelType(string p)
        {
            comboBox_Typ.SelectedItem = p;
        }

        public void SetDmxSelectedChannelType(int p)
        {
            comboBox_Typ.SelectedIndex = p;
        }

        /// <summary>
        /// Closes the whole hosting form, not just this control; the cast throws if the top-level
        /// control is not a Form.
        /// </summary>
        public void CloseWindow()
        {
            ((System.Windows.Forms.Form) TopLevelControl).Close();
        }

        public void SetDimmerBool(bool p)
        {
            checkBox_Dimming.Checked = p;
        }

        public void SetSwitchBool(bool p)
        {
            checkBox_Switch.Checked = p;
        }

        public void SetStatusBool(bool p)
        {
            checkBox_State.Checked = p;
        }

        public void SetValueBool(bool p)
        {
            checkBox_Value.Checked = p;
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

        /// <summary>
        /// Enter runs the OK handler only while btn_Ok is enabled, so keyboard confirmation obeys
        /// the same validation as the mouse. Escape always cancels. Both keys return true even when
        /// nothing ran; for example, Enter with both switch values at 100 is consumed and ignored.
        /// Other keys return false without calling the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Return)
            {
                if (btn_Ok.Enabled) btn_Ok_Click(new object(), new EventArgs());
            }
            else if (keyData == System.Windows.Forms.Keys.Escape)
            {
                btn_Cancel_Click(new object(), new EventArgs());
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Requires value 0 to be strictly below value 1; 100 and 100 count as invalid.
        /// btn_Ok.Enabled is true only when both this check and the min/max check pass.
        /// </summary>
        private void UserHintSwitchToValue()
        {
            // Example: Wert0=10 and Wert1=200 with Min=Max=50. The switch boxes turn white, but OK
            // stays disabled because the min/max condition fails.
            if (numericUpDown_Wert0.Value < numericUpDown_Wert1.Value)
            {
                numericUpDown_Wert0.BackColor = Color.White;
                numericUpDown_Wert1.BackColor = Color.White;
                btn_Ok.Enabled = numericUpDown_Min.Value < numericUpDown_Max.Value;
            }
            else
            {
                numericUpDown_Wert0.BackColor = Color.Red;
                numericUpDown_Wert1.BackColor = Color.Red;
                btn_Ok.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of UserHintSwitchToValue: it recolours only the min/max pair and rechecks the
        /// switch pair before enabling OK. For example, Min=0, Max=255, Wert0=0 and Wert1=255
        /// enable OK.
        /// </summary>
        private void UserHintMinMaxValue()
        {
            if (numericUpDown_Min.Value < numericUpDown_Max.Value)
            {
                numericUpDown_Min.BackColor = Color.White;
                numericUpDown_Max.BackColor = Color.White;
                btn_Ok.Enabled = numericUpDown_Wert0.Value < numericUpDown_Wert1.Value;
            }
            else
            {
                numericUpDown_Min.BackColor = Color.Red;
                numericUpDown_Max.BackColor = Color.Red;
                btn_Ok.Enabled = false;
            }
        }

        private void Translate()
        {
            // The namespace key is taken from this method through reflection, and the translator
            // then sets the texts of this control.
            ETTTranslator.Instance.TranslateUserControl(
                ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), this);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            m_Presenter.Save();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void numericUpDown_DimUp_ValueChanged(object sender, EventArgs e)
        {
            // Either step value changing asks the presenter to recompute the ramp; the dim up and
            // dim down handlers do the same.
            m_Presenter.CalculateRamp();
        }

        private void numericUpDown_DimDown_ValueChanged(object sender, EventArgs e)
        {
            m_Presenter.CalculateRamp();
        }

        private void numericUpDown_Wert0_ValueChanged(object sender, EventArgs e)
        {
            UserHintSwitchToValue();
        }

        private void numericUpDown_Wert1_ValueChanged(object sender, EventArgs e)
        {
            UserHintSwitchToValue();
        }

        private void numericUpDown_Min_ValueChanged(object sender, EventArgs e)
        {
            UserHintMinMaxValue();
        }

        private void numericUpDown_Max_ValueChanged(object sender, EventArgs e)
        {
            UserHintMinMaxValue();
        }
    }
}
