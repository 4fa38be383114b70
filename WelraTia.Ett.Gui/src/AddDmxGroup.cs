/*
 * Hosts a WinForms user control where the user picks a DMX group from a list and a start channel
 * from 0 to 512, and hands saving to an AddDmxGroupPresenter created with this control as its
 * view. The constructor builds the controls, translates them and only then creates the presenter.
 * The OK button, a double-click in the list and the Enter key all call the presenter's Save, while
 * Cancel and Escape close the hosting Form. The IAddDmxGroup members expose the chosen entry, its
 * index and the start channel, and let the window be closed or its inputs disabled.
 */
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;
using ZALNOVIO.ETT.Language;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// This class implements the dialog for addindg a DMX Group
    /// </summary>
    public class AddDmxGroup : UserControl,IAddDmxGroup
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_DmxGroups;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartAddress;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label_StartChannel;
        private ListBoxVista listBox_DmxGroups;

        /// <summary>
        /// Presenter that gets this control as its view; the three save paths all go to its Save.
        /// </summary>
        private AddDmxGroupPresenter m_Presenter;

        /// <summary>
        /// Clean up any components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region <Windows Forms Designer generated code>
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_DmxGroups = new System.Windows.Forms.GroupBox();
            this.listBox_DmxGroups = new ListBoxVista();
            this.numericUpDown_StartAddress = new System.Windows.Forms.NumericUpDown();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label_StartChannel = new System.Windows.Forms.Label();
            this.groupBox_DmxGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DmxGroups
            // 
            this.groupBox_DmxGroups.Controls.Add(this.listBox_DmxGroups);
            this.groupBox_DmxGroups.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DmxGroups.Name = "groupBox_DmxGroups";
            this.groupBox_DmxGroups.Size = new System.Drawing.Size(324, 112);
            this.groupBox_DmxGroups.TabIndex = 0;
            this.groupBox_DmxGroups.TabStop = false;
            this.groupBox_DmxGroups.Text = "groupBox_DmxGroups";
            // 
            // listBox_DmxGroups
            // 
            this.listBox_DmxGroups.FormattingEnabled = true;
            this.listBox_DmxGroups.Location = new System.Drawing.Point(6, 19);
            this.listBox_DmxGroups.Name = "listBox_DmxGroups";
            this.listBox_DmxGroups.Size = new System.Drawing.Size(313, 82);
            this.listBox_DmxGroups.TabIndex = 0;
            this.listBox_DmxGroups.DoubleClick += new System.EventHandler(this.listBox_DmxGroups_DoubleClick);
            // 
            // numericUpDown_StartAddress
            // 
            this.numericUpDown_StartAddress.Location = new System.Drawing.Point(6, 134);
            this.numericUpDown_StartAddress.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_StartAddress.Name = "numericUpDown_StartAddress";
            this.numericUpDown_StartAddress.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_StartAddress.TabIndex = 1;
            this.numericUpDown_StartAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(171, 134);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(252, 134);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label_StartChannel
            // 
            this.label_StartChannel.AutoSize = true;
            this.label_StartChannel.Location = new System.Drawing.Point(6, 118);
            this.label_StartChannel.Name = "label_StartChannel";
            this.label_StartChannel.Size = new System.Drawing.Size(96, 13);
            this.label_StartChannel.TabIndex = 4;
            this.label_StartChannel.Text = "label_StartChannel";
            // 
            // AddDmxGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_StartChannel);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.numericUpDown_StartAddress);
            this.Controls.Add(this.groupBox_DmxGroups);
            this.Name = "AddDmxGroup";
            this.Size = new System.Drawing.Size(335, 165);
            this.groupBox_DmxGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Default constructor, initializes the components on the dialog window and translates it.
        /// </summary>
        public AddDmxGroup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Translation runs after InitializeComponent so the controls it works on already
            // exist, and the presenter is created after that.
            Translate();
            m_Presenter = new AddDmxGroupPresenter(this);
        }

        /// <summary>
        /// Set all elements on the Dialog window enabled or disabled.
        /// </summary>
        /// <param name="bol">enable or disable</param>
        public void EnableUi(bool bol)
        {
            // Only the list and OK are switched, so Cancel, Escape and the start-address field
            // stay usable while the UI is disabled.
            this.listBox_DmxGroups.Enabled = bol;

            this.btn_Ok.Enabled = bol;
        }
        public void BuildListBox(String[] typArray)
        {
            // AddRange appends to what the list already holds; two calls with two names each leave
            // four entries.
            this.listBox_DmxGroups.Items.AddRange(typArray);
        }
        /// <summary>
        /// show the notification.<br />
        /// </summary>
        /// <param name="p">the message</param>
        public void showNotification(string p)
        {
            // The same string serves as both message text and caption, shown with a warning icon
            // and one OK button.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Translates the user-control.<br />
        /// </summary>
        /// <returns>Returns a ETTTranslatedTextCollection.</returns>
        /// <param name="eTTTranslatedTextCollection">The ETT translated text collection.</param>
        public ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection eTTTranslatedTextCollection)
        {
            // The caller's collection goes to the translator under the key AddDmxGroupCollection
            // and the namespace taken from this method, and that same instance is returned.
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()),
            "AddDmxGroupCollection", eTTTranslatedTextCollection);
            return eTTTranslatedTextCollection;
        }

        #region IAddDmxGroup Members

        public ushort GetStartChannel()
        {
            // The field allows whole numbers from 0 to 512, so the decimal fits a ushort; 37 reads
            // back as 37.
            return (ushort)this.numericUpDown_StartAddress.Value;
        }
        public void SetStartChannel(ushort p)
        {
            // NumericUpDown throws ArgumentOutOfRangeException for values above 512.
            this.numericUpDown_StartAddress.Value = p;
        }
        /// <summary>
        /// Gets the selected list box element.
        /// </summary>
        /// <returns></returns>
        public string GetSelListBoxElement()
        {
            return this.listBox_DmxGroups.Text;
        }
        /// <summary>
        /// Gets the selected list box element index.
        /// </summary>
        /// <returns>the selected list box element index</returns>
        public int GetSelListBoxElementIndex()
        {
            return this.listBox_DmxGroups.SelectedIndex;
        }
        /// <summary>
        /// Closes the window.
        /// </summary>
        public void CloseWindow()
        {
            ((Form)TopLevelControl).Close();
        }

        #endregion
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Enter saves and Escape closes just as the buttons do; returning true marks the key
            // as handled.
            if (keyData == Keys.Return)
            {
                btn_Ok_Click(new object(), new EventArgs());
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                btn_Cancel_Click(new object(), new EventArgs());
                return true;
            }

            return false;    // Allow other keys to be processed
        }
        private void Translate()
        {
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod()), this);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            m_Presenter.Save();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing and only closes the hosting Form, so this control must sit on a
            // Form.
            CloseWindow();
        }

        private void listBox_DmxGroups_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an entry saves at once, the same as selecting it and pressing OK.
            m_Presenter.Save();
        }

    }
}
