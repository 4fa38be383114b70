/*
 * Shows the progress and state of an ETS exchange that EtsSyncPresenter runs, with this control as
 * its view. The presenter sets the button states and sends progress, info texts and notices
 * through the members of IEtsSync. Each of those members checks InvokeRequired and, when called
 * off the UI thread, re-enters itself through Invoke, so the calling thread waits until the change
 * has been made. InitTransaction and CloseConnection only pass on to the presenter, and both
 * buttons close the hosting form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// ETS synchronisation: progress and info text of the exchange, OK when it is done, Close to
    /// leave. EtsSyncForm hosts it. The presenter calls it from its socket threads, so every change
    /// is marshalled to the UI thread (synchronously, as FormDiagnostics does).
    /// </summary>
    public class EtsSync : UserControl, IEtsSync
    {
        private IContainer components;
        private GroupBox groupBox_Info;
        private Label label_Info;
        private ProgressBar progressBar1;
        private Button button_Ok;
        private Button button_Close;
        /// <summary>
        /// Created in the constructor with this control passed as its view.
        /// </summary>
        private EtsSyncPresenter m_Presenter;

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
            this.groupBox_Info = new System.Windows.Forms.GroupBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Info
            // 
            this.groupBox_Info.Controls.Add(this.label_Info);
            this.groupBox_Info.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Info.Name = "groupBox_Info";
            this.groupBox_Info.Size = new System.Drawing.Size(445, 200);
            this.groupBox_Info.TabIndex = 0;
            this.groupBox_Info.TabStop = false;
            this.groupBox_Info.Text = "groupBox_Info";
            // 
            // label_Info
            // 
            this.label_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Info.Location = new System.Drawing.Point(3, 16);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(439, 181);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "label_Info";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 212);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(445, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // button_Ok
            // 
            this.button_Ok.Location = new System.Drawing.Point(292, 250);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 2;
            this.button_Ok.Text = "button_Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(373, 250);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // EtsSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox_Info);
            this.Name = "EtsSync";
            this.Size = new System.Drawing.Size(451, 283);
            this.groupBox_Info.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public EtsSync()
        {
            InitializeComponent();
            Translate();
            m_Presenter = new EtsSyncPresenter(this);
        }

        public bool EnableCloseButton
        {
            set
            {
                // On a worker thread the delegate calls this same setter on the UI thread, where
                // InvokeRequired is false, and the return keeps the button from being touched on
                // the wrong thread.
                if (this.InvokeRequired)
                {
                    EventHandler del = delegate
                    {
                        EnableCloseButton = value;
                    };
                    // Invoke blocks the calling thread until the UI thread has run the delegate.
                    this.Invoke(del);
                    return;
                }
                button_Close.Enabled = value;
            }
        }

        public bool EnableOkButton
        {
            set
            {
                // Same pattern as EnableCloseButton, applied to the Ok button.
                if (this.InvokeRequired)
                {
                    EventHandler del = delegate
                    {
                        EnableOkButton = value;
                    };
                    this.Invoke(del);
                    return;
                }
                button_Ok.Enabled = value;
            }
        }

        /// <summary>
        /// Starts the exchange (EtsSyncForm calls it once the form is shown).
        /// </summary>
        public void InitTransaction()
        {
            m_Presenter.Initialize();
        }

        /// <summary>
        /// Closes the sockets (EtsSyncForm calls it when the form closes).
        /// </summary>
        public void CloseConnection()
        {
            m_Presenter.CloseConnection();
        }

        public void TranslateInfoTexte(ETTTranslatedTextCollection texte, string region, string name)
        {
            // Translates texte under region in the namespace taken from this method.
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), region, texte);
        }

        public void RefreshInfo(int progress, string text)
        {
            // Normal info is drawn in the system text colour, while RefreshRedInfo draws the same
            // kind of step in red.
            ShowInfo(progress, text, SystemColors.ControlText);
        }

        public void RefreshRedInfo(int progress, string text)
        {
            ShowInfo(progress, text, Color.Red);
        }

        public void ShowNotification(string text, string caption)
        {
            // Same re-entry through Invoke, so the message box is owned by the UI thread and the
            // calling thread waits until it is dismissed.
            if (this.InvokeRequired)
            {
                EventHandler del = delegate
                {
                    ShowNotification(text, caption);
                };
                this.Invoke(del);
                return;
            }
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The presenter adds 10 per step, so the bar is held at its maximum.
        /// </summary>
        private void ShowInfo(int progress, string text, Color color)
        {
            if (this.InvokeRequired)
            {
                EventHandler del = delegate
                {
                    ShowInfo(progress, text, color);
                };
                this.Invoke(del);
                return;
            }
            // The bar keeps the default Maximum of 100, so after eleven steps a progress of 110 is
            // shown as 100.
            progressBar1.Value = Math.Min(progress, progressBar1.Maximum);
            // Colour and text are set together on the UI thread, so a red step never shows with
            // the previous colour.
            label_Info.ForeColor = color;
            label_Info.Text = text;
        }

        /// <summary>
        /// Ok and Close both close the form that hosts the control, and the cast requires that host
        /// to be a Form.
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            ((Form)TopLevelControl).Close();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            ((Form)TopLevelControl).Close();
        }

        private void Translate()
        {
            // Translates the controls under the namespace taken from this method.
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod()), this);
        }
    }
}
