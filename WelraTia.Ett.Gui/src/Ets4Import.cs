/*
 * A WinForms control lets the user choose XML or CSV import, a CSV layout, a separator, a header
 * option and a file, then hands the import to Ets4ImportPresenter. The constructor builds the
 * controls, gives this view to a new presenter and then translates the texts. The user's choices
 * are kept in the properties FilePath, Seperator and HeadLine, which the event handlers update.
 * Switching the format radio buttons calls EnableXmlMode or EnableCsvMode on the presenter, and
 * Start copies the text box into FilePath, calls ImportFile and closes the hosting form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Implements IEts4Import, so the presenter can work with it through that interface and not
    /// through the concrete control type.
    /// </summary>
    public class Ets4Import : UserControl, IEts4Import
    {
        private IContainer components;
        private GroupBox groupBox_Format;
        private RadioButton radioButton_CSV;
        private RadioButton radioButton_XML;
        private GroupBox groupBox_CsvFormat;
        private CheckBox checkBox_ExpMitKopf;
        private RadioButton radioButton_1x2;
        private RadioButton radioButton_1x3;
        private RadioButton radioButton_2x1;
        private RadioButton radioButton_3x1;
        private GroupBox groupBox_CsvSeperator;
        private RadioButton radioButton_Semikolon;
        private RadioButton radioButton_Komma;
        private RadioButton radioButton_Tabulator;
        private GroupBox groupBox_ImportFilename;
        private TextBox textBox1;
        private Button button_OpenFileDialog;
        private Button button_Help;
        private Button button_Start;
        private Button button_Cancel;
        private OpenFileDialog openFileDialog_ImportFile;
        /// <summary>
        /// Assigned once in the constructor. Every handler that forwards a user action goes through
        /// this field.
        /// </summary>
        private Ets4ImportPresenter m_Presenter;

        /// <summary>
        /// base.Dispose also disposes the child controls added to Controls. Only the components
        /// container needs handling here, and only on a managed dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every Text is set to the control's own name, and the constructor calls Translate after
        /// this method. Radio buttons inside the same GroupBox clear each other when one is
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Format = new System.Windows.Forms.GroupBox();
            this.radioButton_CSV = new System.Windows.Forms.RadioButton();
            this.radioButton_XML = new System.Windows.Forms.RadioButton();
            this.groupBox_CsvFormat = new System.Windows.Forms.GroupBox();
            this.checkBox_ExpMitKopf = new System.Windows.Forms.CheckBox();
            this.radioButton_1x2 = new System.Windows.Forms.RadioButton();
            this.radioButton_1x3 = new System.Windows.Forms.RadioButton();
            this.radioButton_2x1 = new System.Windows.Forms.RadioButton();
            this.radioButton_3x1 = new System.Windows.Forms.RadioButton();
            this.groupBox_CsvSeperator = new System.Windows.Forms.GroupBox();
            this.radioButton_Semikolon = new System.Windows.Forms.RadioButton();
            this.radioButton_Komma = new System.Windows.Forms.RadioButton();
            this.radioButton_Tabulator = new System.Windows.Forms.RadioButton();
            this.groupBox_ImportFilename = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_OpenFileDialog = new System.Windows.Forms.Button();
            this.button_Help = new System.Windows.Forms.Button();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.openFileDialog_ImportFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_Format.SuspendLayout();
            this.groupBox_CsvFormat.SuspendLayout();
            this.groupBox_CsvSeperator.SuspendLayout();
            this.groupBox_ImportFilename.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Format
            // 
            this.groupBox_Format.Controls.Add(this.radioButton_CSV);
            this.groupBox_Format.Controls.Add(this.radioButton_XML);
            this.groupBox_Format.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Format.Name = "groupBox_Format";
            this.groupBox_Format.Size = new System.Drawing.Size(375, 52);
            this.groupBox_Format.TabIndex = 0;
            this.groupBox_Format.TabStop = false;
            this.groupBox_Format.Text = "groupBox_Format";
            // 
            // radioButton_CSV
            // 
            this.radioButton_CSV.AutoSize = true;
            this.radioButton_CSV.Location = new System.Drawing.Point(119, 19);
            this.radioButton_CSV.Name = "radioButton_CSV";
            this.radioButton_CSV.Size = new System.Drawing.Size(106, 17);
            this.radioButton_CSV.TabIndex = 1;
            this.radioButton_CSV.TabStop = true;
            this.radioButton_CSV.Text = "radioButton_CSV";
            this.radioButton_CSV.UseVisualStyleBackColor = true;
            // 
            // radioButton_XML
            // 
            this.radioButton_XML.AutoSize = true;
            this.radioButton_XML.Location = new System.Drawing.Point(6, 19);
            this.radioButton_XML.Name = "radioButton_XML";
            this.radioButton_XML.Size = new System.Drawing.Size(107, 17);
            this.radioButton_XML.TabIndex = 0;
            this.radioButton_XML.TabStop = true;
            this.radioButton_XML.Text = "radioButton_XML";
            this.radioButton_XML.UseVisualStyleBackColor = true;
            this.radioButton_XML.CheckedChanged += new System.EventHandler(this.radioButton_XML_CheckedChanged);
            // 
            // groupBox_CsvFormat
            // 
            this.groupBox_CsvFormat.Controls.Add(this.checkBox_ExpMitKopf);
            this.groupBox_CsvFormat.Controls.Add(this.radioButton_1x2);
            this.groupBox_CsvFormat.Controls.Add(this.radioButton_1x3);
            this.groupBox_CsvFormat.Controls.Add(this.radioButton_2x1);
            this.groupBox_CsvFormat.Controls.Add(this.radioButton_3x1);
            this.groupBox_CsvFormat.Location = new System.Drawing.Point(3, 61);
            this.groupBox_CsvFormat.Name = "groupBox_CsvFormat";
            this.groupBox_CsvFormat.Size = new System.Drawing.Size(375, 144);
            this.groupBox_CsvFormat.TabIndex = 1;
            this.groupBox_CsvFormat.TabStop = false;
            this.groupBox_CsvFormat.Text = "groupBox_CsvFormat";
            // 
            // checkBox_ExpMitKopf
            // 
            this.checkBox_ExpMitKopf.AutoSize = true;
            this.checkBox_ExpMitKopf.Location = new System.Drawing.Point(6, 122);
            this.checkBox_ExpMitKopf.Name = "checkBox_ExpMitKopf";
            this.checkBox_ExpMitKopf.Size = new System.Drawing.Size(134, 17);
            this.checkBox_ExpMitKopf.TabIndex = 6;
            this.checkBox_ExpMitKopf.Text = "checkBox_ExpMitKopf";
            this.checkBox_ExpMitKopf.UseVisualStyleBackColor = true;
            this.checkBox_ExpMitKopf.CheckedChanged += new System.EventHandler(this.checkBox_ExpMitKopf_CheckedChanged);
            // 
            // radioButton_1x2
            // 
            this.radioButton_1x2.AutoSize = true;
            this.radioButton_1x2.Location = new System.Drawing.Point(6, 88);
            this.radioButton_1x2.Name = "radioButton_1x2";
            this.radioButton_1x2.Size = new System.Drawing.Size(102, 17);
            this.radioButton_1x2.TabIndex = 5;
            this.radioButton_1x2.TabStop = true;
            this.radioButton_1x2.Text = "radioButton_1x2";
            this.radioButton_1x2.UseVisualStyleBackColor = true;
            // 
            // radioButton_1x3
            // 
            this.radioButton_1x3.AutoSize = true;
            this.radioButton_1x3.Location = new System.Drawing.Point(6, 65);
            this.radioButton_1x3.Name = "radioButton_1x3";
            this.radioButton_1x3.Size = new System.Drawing.Size(102, 17);
            this.radioButton_1x3.TabIndex = 4;
            this.radioButton_1x3.TabStop = true;
            this.radioButton_1x3.Text = "radioButton_1x3";
            this.radioButton_1x3.UseVisualStyleBackColor = true;
            // 
            // radioButton_2x1
            // 
            this.radioButton_2x1.AutoSize = true;
            this.radioButton_2x1.Location = new System.Drawing.Point(6, 42);
            this.radioButton_2x1.Name = "radioButton_2x1";
            this.radioButton_2x1.Size = new System.Drawing.Size(102, 17);
            this.radioButton_2x1.TabIndex = 3;
            this.radioButton_2x1.TabStop = true;
            this.radioButton_2x1.Text = "radioButton_2x1";
            this.radioButton_2x1.UseVisualStyleBackColor = true;
            // 
            // radioButton_3x1
            // 
            this.radioButton_3x1.AutoSize = true;
            this.radioButton_3x1.Location = new System.Drawing.Point(6, 19);
            this.radioButton_3x1.Name = "radioButton_3x1";
            this.radioButton_3x1.Size = new System.Drawing.Size(102, 17);
            this.radioButton_3x1.TabIndex = 2;
            this.radioButton_3x1.TabStop = true;
            this.radioButton_3x1.Text = "radioButton_3x1";
            this.radioButton_3x1.UseVisualStyleBackColor = true;
            // 
            // groupBox_CsvSeperator
            // 
            this.groupBox_CsvSeperator.Controls.Add(this.radioButton_Semikolon);
            this.groupBox_CsvSeperator.Controls.Add(this.radioButton_Komma);
            this.groupBox_CsvSeperator.Controls.Add(this.radioButton_Tabulator);
            this.groupBox_CsvSeperator.Location = new System.Drawing.Point(3, 211);
            this.groupBox_CsvSeperator.Name = "groupBox_CsvSeperator";
            this.groupBox_CsvSeperator.Size = new System.Drawing.Size(375, 50);
            this.groupBox_CsvSeperator.TabIndex = 2;
            this.groupBox_CsvSeperator.TabStop = false;
            this.groupBox_CsvSeperator.Text = "groupBox_CsvSeperator";
            // 
            // radioButton_Semikolon
            // 
            this.radioButton_Semikolon.AutoSize = true;
            this.radioButton_Semikolon.Location = new System.Drawing.Point(241, 19);
            this.radioButton_Semikolon.Name = "radioButton_Semikolon";
            this.radioButton_Semikolon.Size = new System.Drawing.Size(134, 17);
            this.radioButton_Semikolon.TabIndex = 2;
            this.radioButton_Semikolon.TabStop = true;
            this.radioButton_Semikolon.Text = "radioButton_Semikolon";
            this.radioButton_Semikolon.UseVisualStyleBackColor = true;
            this.radioButton_Semikolon.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Komma
            // 
            this.radioButton_Komma.AutoSize = true;
            this.radioButton_Komma.Location = new System.Drawing.Point(119, 19);
            this.radioButton_Komma.Name = "radioButton_Komma";
            this.radioButton_Komma.Size = new System.Drawing.Size(120, 17);
            this.radioButton_Komma.TabIndex = 1;
            this.radioButton_Komma.TabStop = true;
            this.radioButton_Komma.Text = "radioButton_Komma";
            this.radioButton_Komma.UseVisualStyleBackColor = true;
            this.radioButton_Komma.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Tabulator
            // 
            this.radioButton_Tabulator.AutoSize = true;
            this.radioButton_Tabulator.Location = new System.Drawing.Point(6, 19);
            this.radioButton_Tabulator.Name = "radioButton_Tabulator";
            this.radioButton_Tabulator.Size = new System.Drawing.Size(130, 17);
            this.radioButton_Tabulator.TabIndex = 0;
            this.radioButton_Tabulator.TabStop = true;
            this.radioButton_Tabulator.Text = "radioButton_Tabulator";
            this.radioButton_Tabulator.UseVisualStyleBackColor = true;
            this.radioButton_Tabulator.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox_ImportFilename
            // 
            this.groupBox_ImportFilename.Controls.Add(this.textBox1);
            this.groupBox_ImportFilename.Location = new System.Drawing.Point(3, 267);
            this.groupBox_ImportFilename.Name = "groupBox_ImportFilename";
            this.groupBox_ImportFilename.Size = new System.Drawing.Size(294, 48);
            this.groupBox_ImportFilename.TabIndex = 3;
            this.groupBox_ImportFilename.TabStop = false;
            this.groupBox_ImportFilename.Text = "groupBox_ImportFilename";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(282, 20);
            this.textBox1.TabIndex = 0;
            // 
            // button_OpenFileDialog
            // 
            this.button_OpenFileDialog.Location = new System.Drawing.Point(303, 283);
            this.button_OpenFileDialog.Name = "button_OpenFileDialog";
            this.button_OpenFileDialog.Size = new System.Drawing.Size(75, 23);
            this.button_OpenFileDialog.TabIndex = 4;
            this.button_OpenFileDialog.Text = "button_OpenFileDialog";
            this.button_OpenFileDialog.UseVisualStyleBackColor = true;
            this.button_OpenFileDialog.Click += new System.EventHandler(this.button_OpenFileDialog_Click);
            // 
            // button_Help
            // 
            this.button_Help.Location = new System.Drawing.Point(3, 321);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(75, 23);
            this.button_Help.TabIndex = 5;
            this.button_Help.Text = "button_Help";
            this.button_Help.UseVisualStyleBackColor = true;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(222, 321);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(75, 23);
            this.button_Start.TabIndex = 6;
            this.button_Start.Text = "button_Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(303, 321);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // openFileDialog_ImportFile
            // 
            this.openFileDialog_ImportFile.FileName = "ImportFile";
            // 
            // Ets4Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.button_OpenFileDialog);
            this.Controls.Add(this.groupBox_ImportFilename);
            this.Controls.Add(this.groupBox_CsvSeperator);
            this.Controls.Add(this.groupBox_CsvFormat);
            this.Controls.Add(this.groupBox_Format);
            this.Name = "Ets4Import";
            this.Size = new System.Drawing.Size(383, 352);
            this.groupBox_Format.ResumeLayout(false);
            this.groupBox_Format.PerformLayout();
            this.groupBox_CsvFormat.ResumeLayout(false);
            this.groupBox_CsvFormat.PerformLayout();
            this.groupBox_CsvSeperator.ResumeLayout(false);
            this.groupBox_CsvSeperator.PerformLayout();
            this.groupBox_ImportFilename.ResumeLayout(false);
            this.groupBox_ImportFilename.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set when the file dialog closes with OK, and overwritten from textBox1 when Start is
        /// pressed.
        /// </summary>
        public string FilePath { get; private set; }
        public string FileFilter { get; set; }
        /// <summary>
        /// Stays at the enum's default value until a separator button is checked or a caller sets
        /// it.
        /// </summary>
        public Seperator Seperator { get; set; }
        /// <summary>
        /// Kept in step with checkBox_ExpMitKopf by its CheckedChanged handler and by
        /// CheckHeadline.
        /// </summary>
        public bool HeadLine { get; private set; }

        public Ets4Import()
        {
            InitializeComponent();
            // The controls must exist before the presenter gets this view.
            m_Presenter = new Ets4ImportPresenter(this);
            Translate();
        }

        /// <summary>
        /// Diable Import Xml Controls
        /// </summary>
        public void DisableControlsXml()
        {
            // If XML was not already checked, this raises radioButton_XML_CheckedChanged and calls
            // back into the presenter.
            radioButton_XML.Checked = true;
            groupBox_CsvFormat.Enabled = false;
            groupBox_CsvSeperator.Enabled = false;
        }

        /// <summary>
        /// Enable Import CSV Controls
        /// </summary>
        public void DisableControlsCsv()
        {
            // If CSV was not already checked, this raises radioButton_XML_CheckedChanged, which
            // calls back into the presenter.
            radioButton_CSV.Checked = true;
            groupBox_CsvFormat.Enabled = true;
            radioButton_3x1.Enabled = true;
            radioButton_1x2.Enabled = false;
            radioButton_1x3.Enabled = false;
            radioButton_2x1.Enabled = false;
            groupBox_CsvSeperator.Enabled = true;
            // Only the 3x1 layout can be chosen, so it is forced on even if another layout was
            // checked before.
            radioButton_3x1.Checked = true;

            // A separator chosen earlier is kept. Tab is only the fallback when none is set, and
            // checking it also updates Seperator through radioButton_CheckedChanged.
            if (!radioButton_Semikolon.Checked && !radioButton_Komma.Checked)
            {
                radioButton_Tabulator.Checked = true;
            }
        }

        private void button_OpenFileDialog_Click(object sender, EventArgs e)
        {
            // The filter is set again on each open because FileFilter can change between openings.
            openFileDialog_ImportFile.Filter = FileFilter;
            // Cancel leaves both FilePath and the text box unchanged.
            if (openFileDialog_ImportFile.ShowDialog() == DialogResult.OK)
            {
                // FilePath changes on OK here, and is taken again from textBox1 when the import starts.
                FilePath = openFileDialog_ImportFile.FileName;
                textBox1.Text = FilePath;
            }
        }

        /// <summary>
        /// Start Import
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            // A path typed or edited by hand wins over the dialog's choice. An empty box gives an
            // empty FilePath.
            FilePath = textBox1.Text;
            m_Presenter.ImportFile();
            // The window closes as soon as ImportFile returns, so any result message has to be
            // shown from inside that call.
            CloseWindow();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// Requires this control to be hosted in a Form. Any other top-level control fails the
        /// cast, and an unparented control has no top-level control at all.
        /// </summary>
        public void CloseWindow()
        {
            ((Form) TopLevelControl).Close();
        }

        /// <summary>
        /// Show a Exclamation Mark Meassage
        /// </summary>
        /// <param name="p"></param>
        public void ShowNotification(string p)
        {
            // The same text is used for both the message and the caption.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Unlike ShowNotification, caption and text are separate here and the icon is Information.
        /// </summary>
        public void ShowInfoNotification(string caption, string text)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows Checkbox for File Headline Import
        /// </summary>
        /// <param name="check"></param>
        public void CheckHeadline(bool check)
        {
            checkBox_ExpMitKopf.Checked = check;
            // Setting Checked to its current value raises no event, so HeadLine is also set here.
            HeadLine = check;
        }

        /// <summary>
        /// globale Tastatüraktion beim drücken von Enter oder Esc
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier flags, so Shift+Enter or Ctrl+Esc match neither branch and
            // fall through to false.
            if (keyData == Keys.Return)
            {
                // Enter starts the import even while the file name box has focus, and returning
                // true keeps the key from reaching the focused control. Other keys return false.
                button_Start_Click(new object(), new EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                // Cancel only closes the hosting form; the presenter is not called.
                button_Cancel_Click(new object(), new EventArgs());
            }
            else
            {
                return false;
            }
            return true;
        }

        private void Translate()
        {
            // The namespace key comes from reflection on Translate itself, so it follows this
            // class's namespace and changes if the class is moved.
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), this);
        }

        #region Eigene Eventhandler
        private void radioButton_XML_CheckedChanged(object sender, EventArgs e)
        {
            // Only XML is wired, because checking CSV clears XML in the same group box and raises
            // this event with Checked false.
            if (radioButton_XML.Checked)
            {
                m_Presenter.EnableXmlMode();
            }
            else
            {
                m_Presenter.EnableCsvMode();
            }
        }
        /// <summary>
        /// Eventhanler für die Trennzeichen-RadioButtons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each switch raises the event for the cleared button and for the checked one, and
            // only the checked one sets Seperator.
            if (((RadioButton)sender).Checked)
            {
                RadioButton radioButton = (RadioButton)sender;
                // Reference comparison against the three fields. Any sender that is neither
                // Tabulator nor Komma is treated as Semikolon.
                if (radioButton == radioButton_Tabulator)
                {
                    Seperator = Seperator.Tab;
                }
                else if (radioButton == radioButton_Komma)
                {
                    Seperator = Seperator.Comma;
                }
                else
                {
                    Seperator = Seperator.Semi;
                }
            }
        }

        /// <summary>
        ///Import mit oder ohne Kopfzeile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ExpMitKopf_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for user clicks and for programmatic changes through CheckHeadline.
            HeadLine = checkBox_ExpMitKopf.Checked;
        }

        /// <summary>
        ///Open Help Page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Help_Click(object sender, EventArgs e)
        {
            // Shown code does nothing else here; opening the help is left entirely to the
            // presenter.
            m_Presenter.HelpfileFromProfile();
        }
        #endregion
    }
}
