using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Gateway.Interfaces;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Progress window of a gateway job that runs on its own thread and reports through
    /// MsgProgress and MsgExit: the project download (IButtonView.doProjectDownload) and the
    /// deletion of data or palettes on the gateway. The job starts when the window is shown; the
    /// window can be closed once the job has ended.
    /// </summary>
    public partial class FormProjectDownload : Form
    {
        private ETTTranslatedTextCollection m_Texte;
        private ETTTranslatedTextCollection m_JobTexte;
        private string m_CaptionKey;
        private MethodInvoker m_Start;
        private bool m_CloseAllowed = true;
        private bool m_ExitResult;

        /// <summary>
        /// True when the job reported success.
        /// </summary>
        public bool IsDownloadOk
        {
            get { return m_ExitResult; }
        }

        /// <summary>
        /// Downloads the project.
        /// </summary>
        public FormProjectDownload(IETTGwDownloadProject _ProjectDownload)
        {
            m_JobTexte = _ProjectDownload.Texte;
            _ProjectDownload.MsgExit += new EventHandler<EventBoolean>(event_MsgExit);
            _ProjectDownload.MsgProgress += new EventHandler<EventBrasaNorProgress>(event_MsgProgress);
            m_Start = delegate { _ProjectDownload.Execute(false); };
            Init();
        }

        /// <summary>
        /// Deletes files on the gateway; its Parameter must be set. The caption is the text
        /// _CaptionKey of the region Texte.
        /// </summary>
        public FormProjectDownload(DMXGw3DeleteBasic _Delete, string _CaptionKey)
        {
            m_JobTexte = _Delete.Texte;
            m_CaptionKey = _CaptionKey;
            _Delete.MsgExit += new EventHandler<EventBoolean>(event_MsgExit);
            _Delete.MsgProgress += new EventHandler<EventBrasaNorProgress>(event_MsgProgress);
            m_Start = delegate { _Delete.Execute(false); };
            Init();
        }

        private void Init()
        {
            InitializeComponent();

            m_Texte = new ETTTranslatedTextCollection();
            m_Texte.Add("EndeOk");
            m_Texte.Add("EndeErr");
            m_Texte.Add("DeleteData");
            m_Texte.Add("DeletePalette");
        }

        private void FormProjectDownload_Load(object sender, EventArgs e)
        {
            string nameSpace = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            ETTTranslator translator = ETTTranslator.Instance;
            translator.Translate(nameSpace, this);
            translator.Translate(nameSpace, "Texte", m_Texte);
            translator.Translate(nameSpace, "TexteProjectDownload", m_JobTexte);
            if (m_CaptionKey != null)
            {
                Text = m_Texte.Value(m_CaptionKey);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_CloseAllowed = false;
            buttonExit.Enabled = false;
            m_Start();
        }

        private void FormProjectDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The job cannot be stopped, so the window stays until it has ended.
            e.Cancel = !m_CloseAllowed;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            DialogResult = m_ExitResult ? DialogResult.OK : DialogResult.Abort;
            Close();
        }

        private static void SetBar(ProgressBar _Bar, int _Progress)
        {
            _Bar.Value = Math.Max(_Bar.Minimum, Math.Min(_Bar.Maximum, _Progress));
        }

        private void handle_Progress(EventBrasaNorProgress _Progress)
        {
            labelMajorInfo.Text = _Progress.MajorInfo;
            SetBar(progressBarMajor, _Progress.MajorProgress);
            labelMinorInfo.Text = _Progress.MinorInfo;
            labelMinorProzent.Text = string.Format("{0}%", _Progress.MinorProgress);
            SetBar(progressBarMinor, _Progress.MinorProgress);
            labelRuntime.Text = string.Format("{0:00}:{1:00}", (int)_Progress.TimeRun.TotalMinutes, _Progress.TimeRun.Seconds);
        }

        private void handle_Exit(bool _Ok)
        {
            m_ExitResult = _Ok;
            labelInfo.Text = _Ok ? m_Texte.Value("EndeOk") : m_Texte.Value("EndeErr");
            m_CloseAllowed = true;
            buttonExit.Enabled = true;
        }

        /// <summary>
        /// Raised on the job's thread; Invoke waits until the window has shown the step, as the
        /// job hands the same progress object on for every step.
        /// </summary>
        private void event_MsgProgress(object sender, EventBrasaNorProgress e)
        {
            this.Invoke(new MethodInvoker(delegate { handle_Progress(e); }));
        }

        private void event_MsgExit(object sender, EventBoolean e)
        {
            this.Invoke(new MethodInvoker(delegate { handle_Exit(e.Flag); }));
        }
    }
}
