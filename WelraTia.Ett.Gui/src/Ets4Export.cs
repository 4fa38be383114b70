/*
 * Lets the user pick a target file and run an ETS export through Ets4ExportPresenter, which this
 * control creates in its constructor and passes itself to as the IEts4Export view. The browse
 * button asks the presenter for the filter before it opens the save dialog. The Start and Cancel
 * buttons, and the Enter and Esc keys, both end by closing the hosting form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// ETS export (ETS3 CSV or ETS4 XML, as MainLogic.InitImport set the presenter): target file,
    /// start, help and cancel. Ets4ExportForm hosts it.
    /// </summary>
    public class Ets4Export : UserControl, IEts4Export
    {
        private IContainer components;
        private GroupBox groupBox_ExportFilename;
        private TextBox textBox1;
        private Button button_SaveFileDialog;
        private Button button_Help;
        private Button button_Start;
        private Button button_Cancel;
        private SaveFileDialog saveFileDialog_ExportFile;
        /// <summary>
        /// Created in the constructor with this control as its view, so every export, filter and
        /// help action goes through it.
        /// </summary>
        private Ets4ExportPresenter m_Presenter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_ExportFilename = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_SaveFileDialog = new System.Windows.Forms.Button();
            this.button_Help = new System.Windows.Forms.Button();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.saveFileDialog_ExportFile = new System.Windows.Forms.SaveFileDialog();
            this.groupBox_ExportFilename.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ExportFilename
            // 
            this.groupBox_ExportFilename.Controls.Add(this.textBox1);
            this.groupBox_ExportFilename.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ExportFilename.Name = "groupBox_ExportFilename";
            this.groupBox_ExportFilename.Size = new System.Drawing.Size(294, 48);
            this.groupBox_ExportFilename.TabIndex = 0;
            this.groupBox_ExportFilename.TabStop = false;
            this.groupBox_ExportFilename.Text = "groupBox_ExportFilename";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(282, 20);
            this.textBox1.TabIndex = 0;
            // 
            // button_SaveFileDialog
            // 
            this.button_SaveFileDialog.Location = new System.Drawing.Point(303, 19);
            this.button_SaveFileDialog.Name = "button_SaveFileDialog";
            this.button_SaveFileDialog.Size = new System.Drawing.Size(75, 23);
            this.button_SaveFileDialog.TabIndex = 1;
            this.button_SaveFileDialog.Text = "button_SaveFileDialog";
            this.button_SaveFileDialog.UseVisualStyleBackColor = true;
            this.button_SaveFileDialog.Click += new System.EventHandler(this.button_SaveFileDialog_Click);
            // 
            // button_Help
            // 
            this.button_Help.Location = new System.Drawing.Point(3, 57);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(75, 23);
            this.button_Help.TabIndex = 2;
            this.button_Help.Text = "button_Help";
            this.button_Help.UseVisualStyleBackColor = true;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(222, 57);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(75, 23);
            this.button_Start.TabIndex = 3;
            this.button_Start.Text = "button_Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(303, 57);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // saveFileDialog_ExportFile
            // 
            this.saveFileDialog_ExportFile.FileName = "ExportFile";
            // 
            // Ets4Export
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.button_SaveFileDialog);
            this.Controls.Add(this.groupBox_ExportFilename);
            this.Name = "Ets4Export";
            this.Size = new System.Drawing.Size(383, 104);
            this.groupBox_ExportFilename.ResumeLayout(false);
            this.groupBox_ExportFilename.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Applied to the dialog only when the browse button is clicked, so a value set between
        /// clicks takes effect at the next click.
        /// </summary>
        public string FileFilter { get; set; }

        /// <summary>
        /// The path as it stands in the text box, typed or chosen through the dialog.
        /// </summary>
        public string FilePathTextBox
        {
            get { return textBox1.Text; }
        }

        public Ets4Export()
        {
            InitializeComponent();
            Translate();
            // Created last, after InitializeComponent and Translate, so the controls exist and
            // carry their translated texts before the presenter holds this view.
            m_Presenter = new Ets4ExportPresenter(this);
        }

        private void button_SaveFileDialog_Click(object sender, EventArgs e)
        {
            // The presenter sets FileFilter by the export mode.
            m_Presenter.PrepareSaveFileDialog();
            // PrepareSaveFileDialog must run first, since the filter is copied from FileFilter
            // just after that call on every click.
            saveFileDialog_ExportFile.Filter = FileFilter;
            if (saveFileDialog_ExportFile.ShowDialog() == DialogResult.OK)
            {
                // The text box changes only on OK, so cancelling the dialog keeps a path that was
                // typed in.
                textBox1.Text = saveFileDialog_ExportFile.FileName;
            }
        }

        /// <summary>
        /// Start Export
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            m_Presenter.ExportFile();
            CloseWindow();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
            m_Presenter.HelpfileFromProfile();
        }

        /// <summary>
        /// Requires this control to be hosted in a Form.
        /// </summary>
        public void CloseWindow()
        {
            ((Form) TopLevelControl).Close();
        }

        /// <summary>
        /// Show a Exclamation Mark Meassage
        /// </summary>
        public void ShowNotification(string p)
        {
            // The same string is used both as the message and as the caption.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// globale Tastatüraktion beim drücken von Enter oder Esc
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs Start and Esc runs Cancel wherever the focus is inside the control, and
            // returning true stops the key from reaching the focused control.
            if (keyData == Keys.Return)
            {
                button_Start_Click(new object(), new EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                button_Cancel_Click(new object(), new EventArgs());
            }
            else
            {
                // Every other key returns false without calling the base method, so it goes on to
                // normal handling by the focused control.
                return false;
            }
            return true;
        }

        private void Translate()
        {
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), this);
        }
    }
}
