/*
 * A WinForms user control that is the view behind AddKnxGroupPresenter. It offers getters,
 * setters, limits, enable switches and visibility switches for a three-part group address (main,
 * middle, sub), a data-type list and a name, and the presenter drives them through IAddKnxGroup.
 * The constructor builds and translates the controls, then hands itself to the presenter. Value
 * changes in the three number fields go to presenter.OnValueChange. Ok or Enter calls
 * presenter.Save, and Cancel or Escape closes the hosting form.
 */
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Sets the basic Parameter for KnxGroups.
    /// </summary>
    public class AddKnxGroup : UserControl, IAddKnxGroup
    {
        /// <summary>
        /// Presenter Class
        /// </summary>
        AddKnxGroupPresenter presenter;

        private System.ComponentModel.IContainer components = null;
        private Label label_Type;
        private Button button_Cancel;
        private ComboBox comboBox_Type;
        private Label label_MidGroup;
        private Label label_SubGr;
        private NumericUpDown numericUpDown_SubGr;
        private Label label_MainGroup;
        private NumericUpDown numericUpDown_MainGr;
        private TextBox textBox_name;
        private Button button_Ok;
        private NumericUpDown numericUpDown_MidGr;
        private GroupBox grBox_GroupAddress;
        private GroupBox GroupBox_Name;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AddKnxGroup()
        {
            InitializeComponent();
            Translate();
            // The presenter is created last, once every control exists and is translated, because
            // it receives this view and can call back into it. The field stays null until Factory
            // returns.
            presenter = AddKnxGroupPresenter.Factory(this);
        }

        /// <summary>
        /// Value change detection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            // All three number fields share this handler. Any ValueChanged raised while the
            // presenter field is still null, including during Factory, is skipped.
            if (presenter != null)
                presenter.OnValueChange();
        }

        /// <summary>
        /// Enables or Disables the ui
        /// </summary>
        /// <param name="bol">true or false</param>
        public void EnableUi(bool bol)
        {
            // Only the name, Ok and type controls are switched here. The address fields have their
            // own switches, EnableMidGrUi and EnableSubGrUi.
            textBox_name.Enabled = bol;
            button_Ok.Enabled = bol;
            comboBox_Type.Enabled = bol;
        }

        /// <summary>
        /// Access to DataTpye ComboBox
        /// </summary>
        /// <param name="p">Index of the datatype</param>
        public void SetDmxSelectedDpt(int p)
        {
            // An index of -1 clears the selection. Any other index outside the item list makes the
            // ComboBox throw.
            comboBox_Type.SelectedIndex = p;
        }

        /// <summary>
        /// Gets the actual selected DataType from the ComboBox
        /// </summary>
        /// <returns>index of DataType</returns>
        public int GetDmxSelectedDpt()
        {
            return comboBox_Type.SelectedIndex;
        }

        /// <summary>
        /// Setter of Name in the ui
        /// </summary>
        /// <param name="name">new name</param>
        public void SetName(string name)
        {
            textBox_name.Text = name;
        }

        /// <summary>
        /// Setter of SubAdresse
        /// </summary>
        /// <param name="p"></param>
        public void SetSubAdress(ushort p)
        {
            // The value must lie within the field's Minimum..Maximum or NumericUpDown throws, so
            // set the maximum first. A real change raises ValueChanged, which reaches the
            // presenter.
            numericUpDown_SubGr.Value = p;
        }

        /// <summary>
        /// Setter of MidAdresse
        /// </summary>
        /// <param name="p"></param>
        public void SetMidAdress(ushort p)
        {
            numericUpDown_MidGr.Value = p;
        }

        /// <summary>
        /// Setter of MainAdress
        /// </summary>
        /// <param name="p"></param>
        public void SetMainAdress(ushort p)
        {
            numericUpDown_MainGr.Value = p;
        }

        public void EnableMidGrUi(bool p)
        {
            numericUpDown_MidGr.Enabled = p;
        }

        private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (presenter != null)
                presenter.OnValueChange();
        }

        public ushort GetActualMainGr()
        {
            // The fields hold whole numbers from 0 up to their Maximum, so the decimal Value is
            // cast straight to ushort.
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

        public void SetDpt(string p)
        {
            // The string is matched against the items added by BuildComboBox.
            comboBox_Type.SelectedItem = p;
        }

        public void SetMainMaxValue(ushort p)
        {
            // Lowering the maximum below the current value makes NumericUpDown clamp the value,
            // and that change raises ValueChanged.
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

        public void EnableSubGrUi(bool sub)
        {
            numericUpDown_SubGr.Enabled = sub;
        }

        public void EnableDptUi(bool typ)
        {
            comboBox_Type.Enabled = typ;
        }

        public void EnableOkBtnUi(bool ok)
        {
            button_Ok.Enabled = ok;
        }

        public void EnableNameUi(bool name)
        {
            textBox_name.Enabled = name;
        }

        /// <summary>
        /// The field and its label are hidden together. A hidden field keeps its Value, and
        /// GetActualMidGr still returns it.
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

        public void BuildComboBox(string[] typArray)
        {
            // Items are appended, so calling this twice lists every type twice.
            comboBox_Type.Items.AddRange(typArray);
        }

        public string GetActualDpt()
        {
            // This returns the displayed text of the selection, not its index as GetDmxSelectedDpt
            // does. It is empty when nothing is selected.
            return comboBox_Type.Text;
        }

        public string GetActualName()
        {
            return textBox_name.Text;
        }

        public void showNotification(string p)
        {
            // The same text serves as both the message and the caption.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Translator
        /// </summary>
        void Translate()
        {
            // The translation key comes from this method via reflection, and the translator then
            // applies texts to the control and its children.
            string nameSpace = ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod());

            ETTTranslator.Instance.TranslateUserControl(nameSpace, this);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused child handles the key, so Enter and Escape act
            // wherever focus is inside the control. Returning true marks them handled, and other
            // keys return false.
            if (keyData == Keys.Enter)
            {
                this.ok_button_Click(new object(), new System.EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                this.Cancle_button_Click(new object(), new System.EventArgs());
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The cast needs the control to be hosted in a Form.
        /// </summary>
        private void Cancle_button_Click(object sender, System.EventArgs e)
        {
            ((Form)TopLevelControl).Close();
        }

        private void ok_button_Click(object sender, System.EventArgs e)
        {
            // Validation and closing are left to the presenter.
            presenter.Save();
        }

        private void AddKnxGroup_KeyUp(object sender, KeyEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout. Tab order runs main 0, mid 1, sub 2, type 3, name 4, Ok 5,
        /// Cancel 6. Only the sub field raises its Maximum, to 2048, and the other two keep the
        /// NumericUpDown default.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Type = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.label_MidGroup = new System.Windows.Forms.Label();
            this.label_SubGr = new System.Windows.Forms.Label();
            this.numericUpDown_SubGr = new System.Windows.Forms.NumericUpDown();
            this.label_MainGroup = new System.Windows.Forms.Label();
            this.numericUpDown_MainGr = new System.Windows.Forms.NumericUpDown();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.button_Ok = new System.Windows.Forms.Button();
            this.numericUpDown_MidGr = new System.Windows.Forms.NumericUpDown();
            this.grBox_GroupAddress = new System.Windows.Forms.GroupBox();
            this.GroupBox_Name = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SubGr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MainGr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidGr)).BeginInit();
            this.grBox_GroupAddress.SuspendLayout();
            this.GroupBox_Name.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Type
            // 
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(234, 16);
            this.label_Type.Name = "label_Type";
            this.label_Type.Size = new System.Drawing.Size(59, 13);
            this.label_Type.TabIndex = 24;
            this.label_Type.Text = "label_Type";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(238, 129);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Cancle_button_Click);
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            this.comboBox_Type.Location = new System.Drawing.Point(234, 31);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new System.Drawing.Size(70, 21);
            this.comboBox_Type.TabIndex = 3;
            // 
            // label_MidGroup
            // 
            this.label_MidGroup.AutoSize = true;
            this.label_MidGroup.Location = new System.Drawing.Point(82, 16);
            this.label_MidGroup.Name = "label_MidGroup";
            this.label_MidGroup.Size = new System.Drawing.Size(81, 13);
            this.label_MidGroup.TabIndex = 22;
            this.label_MidGroup.Text = "label_MidGroup";
            // 
            // label_SubGr
            // 
            this.label_SubGr.AutoSize = true;
            this.label_SubGr.Location = new System.Drawing.Point(158, 16);
            this.label_SubGr.Name = "label_SubGr";
            this.label_SubGr.Size = new System.Drawing.Size(65, 13);
            this.label_SubGr.TabIndex = 23;
            this.label_SubGr.Text = "label_SubGr";
            // 
            // numericUpDown_SubGr
            // 
            this.numericUpDown_SubGr.Location = new System.Drawing.Point(158, 32);
            this.numericUpDown_SubGr.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numericUpDown_SubGr.Name = "numericUpDown_SubGr";
            this.numericUpDown_SubGr.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_SubGr.TabIndex = 2;
            this.numericUpDown_SubGr.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label_MainGroup
            // 
            this.label_MainGroup.AutoSize = true;
            this.label_MainGroup.Location = new System.Drawing.Point(6, 16);
            this.label_MainGroup.Name = "label_MainGroup";
            this.label_MainGroup.Size = new System.Drawing.Size(87, 13);
            this.label_MainGroup.TabIndex = 21;
            this.label_MainGroup.Text = "label_MainGroup";
            // 
            // numericUpDown_MainGr
            // 
            this.numericUpDown_MainGr.Location = new System.Drawing.Point(6, 32);
            this.numericUpDown_MainGr.Name = "numericUpDown_MainGr";
            this.numericUpDown_MainGr.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_MainGr.TabIndex = 0;
            this.numericUpDown_MainGr.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(6, 19);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(298, 20);
            this.textBox_name.TabIndex = 4;
            this.textBox_name.Text = "textBox_name";
            // 
            // button_Ok
            // 
            this.button_Ok.Location = new System.Drawing.Point(157, 129);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 5;
            this.button_Ok.Text = "button_Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // numericUpDown_MidGr
            // 
            this.numericUpDown_MidGr.Location = new System.Drawing.Point(82, 32);
            this.numericUpDown_MidGr.Name = "numericUpDown_MidGr";
            this.numericUpDown_MidGr.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_MidGr.TabIndex = 1;
            this.numericUpDown_MidGr.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // grBox_GroupAddress
            // 
            this.grBox_GroupAddress.Controls.Add(this.label_Type);
            this.grBox_GroupAddress.Controls.Add(this.label_MidGroup);
            this.grBox_GroupAddress.Controls.Add(this.comboBox_Type);
            this.grBox_GroupAddress.Controls.Add(this.label_MainGroup);
            this.grBox_GroupAddress.Controls.Add(this.numericUpDown_SubGr);
            this.grBox_GroupAddress.Controls.Add(this.numericUpDown_MidGr);
            this.grBox_GroupAddress.Controls.Add(this.label_SubGr);
            this.grBox_GroupAddress.Controls.Add(this.numericUpDown_MainGr);
            this.grBox_GroupAddress.Location = new System.Drawing.Point(3, 3);
            this.grBox_GroupAddress.Name = "grBox_GroupAddress";
            this.grBox_GroupAddress.Size = new System.Drawing.Size(310, 65);
            this.grBox_GroupAddress.TabIndex = 0;
            this.grBox_GroupAddress.TabStop = false;
            this.grBox_GroupAddress.Text = "grBox_GroupAddress";
            // 
            // GroupBox_Name
            // 
            this.GroupBox_Name.Controls.Add(this.textBox_name);
            this.GroupBox_Name.Location = new System.Drawing.Point(3, 74);
            this.GroupBox_Name.Name = "GroupBox_Name";
            this.GroupBox_Name.Size = new System.Drawing.Size(310, 49);
            this.GroupBox_Name.TabIndex = 25;
            this.GroupBox_Name.TabStop = false;
            this.GroupBox_Name.Text = "GroupBox_Name";
            // 
            // AddKnxGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.grBox_GroupAddress);
            this.Controls.Add(this.GroupBox_Name);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "AddKnxGroup";
            this.Size = new System.Drawing.Size(316, 155);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AddKnxGroup_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SubGr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MainGr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidGr)).EndInit();
            this.grBox_GroupAddress.ResumeLayout(false);
            this.grBox_GroupAddress.PerformLayout();
            this.GroupBox_Name.ResumeLayout(false);
            this.GroupBox_Name.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
