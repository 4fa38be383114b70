/*
 * Main window that lays out a button bar, the DMX and KNX views, the main editing area and an info
 * bar in a three-row table. Load, Shown and FormClosing are handed to the presenter, which calls
 * back through the IFormGui methods to read arguments, set the caption and cursor, translate and
 * close. The profile and translator are fetched lazily and kept in fields, so the first
 * translation also loads the language. Methods meant for other threads either check InvokeRequired
 * or always call Invoke, which needs the window handle.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZALNOVIO.ETT.Profile;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    public class FormGui : Form, IFormGui
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private SplitContainer splitContainerH;
        private SplitContainer splitContainerV;
        private MainWindow mainWindowControl;
        private ButtonView buttonViewControl;
        private DmxView dmxView;
        private KnxView knxView;
        /// <summary>
        /// Null until the first CheckTranslator call, which also loads the configured language.
        /// </summary>
        private ZALNOVIO.ETT.Language.ETTTranslator m_Translator = null;
        private TranslatedTexte m_Texte;
        private FormGuiPresenter m_Presenter;
        /// <summary>
        /// Filled by CheckProfile from the profile singleton on first use.
        /// </summary>
        private ZALNOVIO.ETT.Profile.ETTProfile m_Profile = null;
        private InfoView infoView1;
        /// <summary>
        /// Kept exactly as given to the constructor and handed out by GetArgs.
        /// </summary>
        private string [] m_Args;

        /// <summary>
        /// Tidying up after ourselves is important
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGui));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonViewControl = new WelraTia.Ett.Gui.ButtonView();
            this.splitContainerH = new System.Windows.Forms.SplitContainer();
            this.splitContainerV = new System.Windows.Forms.SplitContainer();
            this.dmxView = new WelraTia.Ett.Gui.DmxView();
            this.knxView = new WelraTia.Ett.Gui.KnxView();
            this.mainWindowControl = new WelraTia.Ett.Gui.MainWindow();
            this.infoView1 = new WelraTia.Ett.Gui.InfoView();
            this.tableLayoutPanel.SuspendLayout();
            this.splitContainerH.Panel1.SuspendLayout();
            this.splitContainerH.Panel2.SuspendLayout();
            this.splitContainerH.SuspendLayout();
            this.splitContainerV.Panel1.SuspendLayout();
            this.splitContainerV.Panel2.SuspendLayout();
            this.splitContainerV.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.splitContainerH, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonViewControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.infoView1, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1156, 564);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // buttonViewControl
            // 
            this.buttonViewControl.AutoSize = true;
            this.buttonViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonViewControl.FilterProject = "DMX-Gate3 (*.dmxgw3)|*.dmxgw3";
            this.buttonViewControl.Location = new System.Drawing.Point(4, 4);
            this.buttonViewControl.Name = "buttonViewControl";
            this.buttonViewControl.Size = new System.Drawing.Size(1148, 48);
            this.buttonViewControl.TabIndex = 1;
            // 
            // splitContainerH
            // 
            this.splitContainerH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerH.Location = new System.Drawing.Point(4, 59);
            this.splitContainerH.Name = "splitContainerH";
            // 
            // splitContainerH.Panel1
            // 
            this.splitContainerH.Panel1.Controls.Add(this.splitContainerV);
            // 
            // splitContainerH.Panel2
            // 
            this.splitContainerH.Panel2.Controls.Add(this.mainWindowControl);
            this.splitContainerH.Size = new System.Drawing.Size(1148, 472);
            this.splitContainerH.SplitterDistance = 243;
            this.splitContainerH.TabIndex = 0;
            // 
            // splitContainerV
            // 
            this.splitContainerV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerV.Location = new System.Drawing.Point(0, 0);
            this.splitContainerV.Name = "splitContainerV";
            this.splitContainerV.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerV.Panel1
            // 
            this.splitContainerV.Panel1.Controls.Add(this.dmxView);
            // 
            // splitContainerV.Panel2
            // 
            this.splitContainerV.Panel2.Controls.Add(this.knxView);
            this.splitContainerV.Size = new System.Drawing.Size(243, 472);
            this.splitContainerV.SplitterDistance = 321;
            this.splitContainerV.TabIndex = 0;
            // 
            // dmxView
            // 
            this.dmxView.AutoSize = true;
            this.dmxView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dmxView.Location = new System.Drawing.Point(0, 0);
            this.dmxView.MinimumSize = new System.Drawing.Size(50, 50);
            this.dmxView.Name = "dmxView";
            this.dmxView.PresenterCheck = false;
            this.dmxView.Size = new System.Drawing.Size(243, 321);
            this.dmxView.TabIndex = 0;
            // 
            // knxView
            // 
            this.knxView.AutoSize = true;
            this.knxView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.knxView.GrpAddrMode = WelraTia.Ett.Logic.GroupAddressMode.TrippleLayer;
            this.knxView.Location = new System.Drawing.Point(0, 0);
            this.knxView.MinimumSize = new System.Drawing.Size(50, 50);
            this.knxView.Name = "knxView";
            this.knxView.PresenterCheck = false;
            this.knxView.Size = new System.Drawing.Size(243, 147);
            this.knxView.TabIndex = 0;
            // 
            // mainWindowControl
            // 
            this.mainWindowControl.AutoSize = true;
            this.mainWindowControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainWindowControl.Location = new System.Drawing.Point(0, 0);
            this.mainWindowControl.MainWindow_DmxChannel = null;
            this.mainWindowControl.MainWindow_DmxGruppe = null;
            this.mainWindowControl.MainWindow_DmxGruppen = null;
            this.mainWindowControl.MainWindow_Groupaddress = null;
            this.mainWindowControl.MainWindow_knxObj = null;
            this.mainWindowControl.MainWindow_Maingroups = null;
            this.mainWindowControl.MainWindow_Midgroups = null;
            this.mainWindowControl.MainWindow_Subgroups = null;
            this.mainWindowControl.Name = "mainWindowControl";
            this.mainWindowControl.Size = new System.Drawing.Size(901, 472);
            this.mainWindowControl.TabIndex = 0;
            // 
            // infoView1
            // 
            this.infoView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoView1.Location = new System.Drawing.Point(4, 538);
            this.infoView1.Name = "infoView1";
            this.infoView1.Size = new System.Drawing.Size(1148, 22);
            this.infoView1.TabIndex = 2;
            // 
            // FormGui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1156, 564);
            this.Controls.Add(this.tableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FormGui";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormGui";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGui_FormClosing);
            this.Load += new System.EventHandler(this.FormGui_Load);
            this.Shown += new System.EventHandler(this.FormGui_Shown);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.splitContainerH.Panel1.ResumeLayout(false);
            this.splitContainerH.Panel2.ResumeLayout(false);
            this.splitContainerH.Panel2.PerformLayout();
            this.splitContainerH.ResumeLayout(false);
            this.splitContainerV.Panel1.ResumeLayout(false);
            this.splitContainerV.Panel1.PerformLayout();
            this.splitContainerV.Panel2.ResumeLayout(false);
            this.splitContainerV.Panel2.PerformLayout();
            this.splitContainerV.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Grundinitialisierung
        /// <summary>
        /// Sets the wait cursor before the controls are built. The presenter is created last, once
        /// every control exists. The arguments are kept for GetArgs.
        /// </summary>
        public FormGui(string [] args)
        {
            // Set before the controls are built so the busy cursor shows during construction.
            Cursor.Current = Cursors.WaitCursor;
            m_Args = args;
            this.InitializeComponent();
            m_Presenter = new FormGuiPresenter(this);
        }

        private void FormGui_Load(object sender, EventArgs e)
        {
            // Load runs before the first display; GuiShown follows from the Shown event after it.
            m_Presenter.GuiLoad();
        }

        #endregion

        #region Controlen

        public void DisableControls()
        {
            DisableControls(this);
        }

        private void DisableControls(Control con)
        {
            // Visits every descendant depth-first before returning.
            foreach(Control ctrl in con.Controls)
            {
                DisableControls(ctrl);
            }
            this.Enabled = false;
        }

        public void EnableControls()
        {
            // Starting at the form, only the form and its ancestors are enabled; children keep
            // their own Enabled state.
            EnableControls(this);
        }

        /// <summary>
        /// May be called from any thread. Off the UI thread, Invoke re-enters this method on the UI
        /// thread and blocks until the cursor has changed.
        /// </summary>
        public void BusyMouse(bool isBusy)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(delegate(object s, EventArgs e) { BusyMouse(isBusy); }));
            }
            else
            {
                if (isBusy)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enables the control and then each ancestor through Parent, stopping at null.
        /// </summary>
        private void EnableControls(Control con)
        {
            if (con != null)
            {
                con.Enabled = true;
                // Recursion ends once Parent is null, at the top of the chain.
                EnableControls(con.Parent);
            }
        }

        private void FormGui_Shown(object sender, EventArgs e)
        {
            m_Presenter.GuiShown();
        }

        #endregion

        /// <summary>
        /// The presenter decides whether closing goes ahead. The flag goes through a local because
        /// a property cannot be passed by ref.
        /// </summary>
        private void FormGui_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool tmp = e.Cancel;
            // Whatever the presenter leaves in tmp is written back, and true keeps the form open.
            m_Presenter.GuiClosing(ref tmp);
            e.Cancel = tmp;
        }

        #region Interface IFormGui

        public string[] GetArgs()
        {
            // Returns the stored array itself, not a copy.
            return m_Args;
        }

        /// <summary>
        /// The same text is used for both the message and the caption.
        /// </summary>
        public void ShowNotification(string p)
        {
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void DoProgramClose()
        {
            // Close raises FormClosing, so the presenter's GuiClosing can still cancel it.
            this.Close();
        }

        private void CheckProfile()
        {
            if (m_Profile == null)
            {
                // Later calls find the field set and do nothing.
                m_Profile = ZALNOVIO.ETT.Profile.ETTProfile.Instance;
            }
        }

        /// <summary>
        /// On the first call only, loads the translator with the language stored in the profile
        /// under Setup/Language. Returns the namespace key derived from this method, which
        /// DoTranslate uses for the lookup.
        /// </summary>
        private string CheckTranslator()
        {
            if (m_Translator == null)
            {
                CheckProfile();
                m_Translator = ZALNOVIO.ETT.Language.ETTTranslator.Instance;


                string language = string.Empty;
                // Reads the Language entry of the Setup section and passes it to the translator
                // unchanged.
                language = m_Profile.GetString("Setup", "Language");
                m_Translator.Load(language);
            }
            // Runs on every call, not only the first, so DoTranslate always receives a key.
            return ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod());

        }

        /// <summary>
        /// Translates the form's own controls first, then the shared text table.
        /// </summary>
        private void DoTranslate()
        {
            string NameSpace = CheckTranslator();

            // Applies the translations found under that key to this form's controls.
            m_Translator.Translate(NameSpace, this);
            if (m_Texte == null)
            {
                // The shared text table singleton is cached on first use.
                m_Texte = TranslatedTexte.Instance;
            }
            // Runs after the form's own controls are translated.
            m_Texte.Translate();

        }

        /// <summary>
        /// May be called from any thread. Off the UI thread, Invoke re-runs it there before the
        /// caption is set.
        /// </summary>
        public void SetCaption(string caption)
        {
            if (this.InvokeRequired)
            {
                // Re-enters this method on the UI thread, where InvokeRequired is false and the
                // caption is set.
                this.Invoke(new EventHandler(delegate(object s, EventArgs e) { SetCaption(caption); }));
            }
            else
            {
                this.Text = caption;
            }
        }

        public string GetActualCaption()
        {
            // Returns the current caption, including one set through SetCaption.
            return this.Text;
        }

        /// <summary>
        /// Parameterless signature used to marshal DoTranslate and DoProgramClose to the UI thread.
        /// </summary>
        private delegate void DelegateVoid();
        /// <summary>
        /// Always goes through Invoke, so the work runs on the UI thread. Invoke needs the window
        /// handle, so call this only after the form has been created.
        /// </summary>
        public void Translate()
        {
            Invoke(new DelegateVoid(DoTranslate));
        }

        public void ProgramClose()
        {
            // Unlike SetCaption there is no InvokeRequired check; Invoke runs DoProgramClose on
            // the UI thread and waits, so the handle must already exist.
            Invoke(new DelegateVoid(DoProgramClose));
        }
        #endregion

    }


}
