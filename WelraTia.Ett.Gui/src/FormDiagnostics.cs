using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Logic.GuiInterfaces;
using ZALNOVIO.ETT.Profile;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Diagnostics information
    /// </summary>
    public partial class FormDiagnostics : Form, IDiagnostics
    {
        /// <summary>
        /// Assigned in the constructor; CheckTranslator subscribes the translator events and loads
        /// the stored language only while this is still null.
        /// </summary>
        ETTTranslator m_Translator;
        /// <summary>
        /// Fetched lazily by CheckProfile; stays null until the first call.
        /// </summary>
        ETTProfile m_Profile;
        /// <summary>
        /// presenter for FormDiagnostics
        /// </summary>
        private FormDiagnosticsPresenter m_Presenter;

        #region constructors

        /// <summary>
        /// constructor
        /// </summary>
        public FormDiagnostics()
        {
            InitializeComponent();
            // Must be set before Translate, which calls through this field.
            this.m_Translator = ETTTranslator.Instance;
            Translate();
            // Created last, after the controls are built and translated.
            this.m_Presenter = new FormDiagnosticsPresenter(this);
        }

        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region public properties

        /// <summary>
        /// version of gateway
        /// </summary>
        public String Version
        {
            get
            {
                return label_Version.Text;
            }
            set
            {
                // Setters go through SetText, which marshals to the UI thread, so they may be
                // called from a worker thread; the getters are not marshalled.
                SetText(label_Version, value);
            }
        }
        /// <summary>
        /// IpAddr of gateway
        /// </summary>
        public String IpAddr
        {
            get
            {
                return label_IPAddr.Text;
            }
            set
            {
                SetText(label_IPAddr, value);
            }
        }
        /// <summary>
        /// MacAddr of gateway
        /// </summary>
        public String MacAddr
        {
            get
            {
                return label_MacAddr.Text;
            }
            set
            {
                SetText(label_MacAddr, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// toggle between default cursor and wait cursor
        /// </summary>
        /// <param name="isBusy">show wait cursor if isBusy is true else default cursor</param>
        public void BusyMouse(bool isBusy)
        {
            // Invoke is synchronous: the calling thread waits until the UI thread has run the
            // repeated call, so it must not be a thread the UI thread is waiting on.
            if (this.InvokeRequired)
            {
                EventHandler del = delegate
                {
                    BusyMouse(isBusy);
                };
                this.Invoke(del);
                return;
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

                // Retry can be pressed only while the form is not busy.
                button_Retry.Enabled = !isBusy;
            }
        }

        /// <summary>
        /// enable/disable restart button
        /// </summary>
        /// <param name="enabled">control is enabled if enabled</param>
        public void EnableRestartControl(bool enabled)
        {
            // Same marshalling as BusyMouse.
            if (this.InvokeRequired)
            {
                EventHandler del = delegate
                {
                    EnableRestartControl(enabled);
                };
                this.Invoke(del);
                return;
            }
            this.button_Restart.Enabled = enabled;
        }
        #endregion

        #region eventhandling

        /// <summary>
        /// process keys
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form like the OK button; other keys return false.
            if (keyData == Keys.Escape)
            {
                buttonExit_Click(new object(), new EventArgs());
                return true;
            }
            return false;
        }
        #endregion

        #region Private functions

        /// <summary>
        /// set the text from the given control
        /// </summary>
        /// <param name="comp">component the text should be changed</param>
        /// <param name="text">the new text</param>
        private void SetText(System.ComponentModel.Component comp, string text)
        {
            if (this.InvokeRequired)
            {
                EventHandler del = delegate
                {
                    SetText(comp, text);
                };
                this.Invoke(del);
                return;
            }
            // Exact type match: subclasses of Label or TextBox, and any other component, are left
            // unchanged without error.
            if (comp.GetType() == typeof(Label))
            {
                ((Label)comp).Text = text;
                return;
            }
            else if (comp.GetType() == typeof(TextBox))
            {
                ((TextBox)comp).Text = text;
                return;
            }
        }
        private void Translate()
        {
            m_Translator.Translate(ETTTranslator.NameSpace(MethodBase.GetCurrentMethod()), this);
        }

        public void RemoteTextTranslator(ZALNOVIO.ETT.Language.ETTTranslatedTextCollection _Texte, string _RegionName)
        {
            // CheckTranslator also retranslates the whole form before the given region's texts are
            // translated.
            string nameSpace = CheckTranslator();
            m_Translator.Translate(nameSpace, _RegionName, _Texte);
        }

        void m_Translator_NoTranslationFound(object sender, ZALNOVIO.ETT.Language.Events.EventTranslation e)
        {
            // Logs namespace, region and input separated by '|' on a second line.
            string message = "m_Translator_NoTranslationFound:" + Environment.NewLine + e.NameSpace + "|" + e.Region + "|" + e.Input;
            m_Presenter.WriteLog(ETTLogLevel.Error, message);
        }

        void m_Translator_LanguageChanged(object sender, EventArgs e)
        {
            // The profile is fetched on demand; the language is stored only if it is available.
            CheckProfile();
            // write the changed language in the profile
            if (m_Profile != null)
            {
                m_Profile.SetString("Setup", "Language", m_Translator.Language);
            }
        }

        private void CheckProfile()
        {
            if (m_Profile == null)
            {
                m_Profile = ETTProfile.Instance;
            }
        }

        /// <summary>
        /// Überprüft ob das Klassenintere Übersetzungsobject instanziert ist. Wenn noch nicht wird es hier instanziert.
        /// Außerdem werden beim erstmaligen instanzieren die Events subscribed und die Sprachdatei eingelesen.
        /// Ganz zum Schluss wird die eigentliche Übersetzung des Objektes angestossen.
        /// </summary>
        /// <returns>Namespace der Klasse</returns>
        private string CheckTranslator()
        {
            if (this.m_Translator == null)
            {
                // Must run first so m_Profile is set before the stored language is read below.
                CheckProfile();
                this.m_Translator = ETTTranslator.Instance;
                this.m_Translator.NoTranslationFound += new EventHandler<ZALNOVIO.ETT.Language.Events.EventTranslation>(m_Translator_NoTranslationFound);
                this.m_Translator.LanguageChanged += new EventHandler<EventArgs>(m_Translator_LanguageChanged);
                string sprache = string.Empty;
                sprache = m_Profile.GetString("Setup", "Language");
                this.m_Translator.Load(sprache);
            }
            string nameSpace = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            this.m_Translator.TranslateControl(nameSpace, this);
            return nameSpace;
        }
        #endregion

        #region OnClosed

        /// <summary>
        /// forms were closed
        /// </summary>
        /// <param name="e">parameter</param>
        protected override void OnClosed(EventArgs e)
        {
            WindowManager.Instance.RemoveWindow(this);
        }
        #endregion

        #region OnShown

        /// <summary>
        /// form was shown
        /// </summary>
        /// <param name="e">parameters</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Position is computed only for owned forms with a Manual start position, which the
            // designer sets; otherwise the default Location is kept.
            if (this.Owner != null && this.StartPosition == System.Windows.Forms.FormStartPosition.Manual)
            {
                this.Location = WindowPositionHelper.CalculatePos(this.Owner.Left, this.Owner.Width, this.Width, this.Owner.Top, this.Owner.Height, this.Height, this.Owner.OwnedForms.Length);
            }

            // Registered once shown; OnClosed removes it again.
            WindowManager.Instance.AddWindow(this);

            // The version is read once the window exists
            m_Presenter.SetVersionThreaded();
        }
        #endregion

        #region event handler

        /// <summary>
        /// close button event
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Closing runs OnClosed, which removes the form from WindowManager.
            this.Close();
        }

        /// <summary>
        /// restart button event
        /// </summary>
        private void button_Restart_Click(object sender, EventArgs e)
        {
            m_Presenter.RestartGw();
        }

        private void label_MacAddr_Click(object sender, EventArgs e)
        {

        }

        private void label_IPAddr_Click(object sender, EventArgs e)
        {

        }

        private void label_Version_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// retry button event
        /// </summary>
        private void button_Retry_Click(object sender, EventArgs e)
        {
            // Starts the version query again through the presenter.
            m_Presenter.SetVersionThreaded();
        }
        #endregion
    }
}
