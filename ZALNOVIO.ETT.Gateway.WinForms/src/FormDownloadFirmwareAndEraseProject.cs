/*
 * Runs a three-stage gateway update dialog: firmware download, then project download, then web
 * data download. Each stage reports through events, and their handlers are marshalled onto the UI
 * thread with Invoke. Start launches the firmware download, whose progress fills the first bar to
 * 75 percent. A successful firmware exit enables a one-second timer that advances the bar to 100
 * and, on its eighth tick, starts the project download, whose successful exit starts the web data
 * download. m_CloseAllowed blocks closing from Start until a stage fails or the web stage ends,
 * and the three exit flags feed IsDownloadOk and the dialog result.
 */
using System;
using System.Windows.Forms;
using ZALNOVIO.ETT.Core.Delegates;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Core;
using ZALNOVIO.ETT.Gateway.Interfaces;
using System.Timers;

namespace ZALNOVIO.ETT.Gateway.WinForms
{
  public partial class FormDownloadFirmwareAndEraseProject : Form
  {
    #region Constants

    /// <summary>
    /// Subfolder name appended to the executable's folder to form the root directory handed to the
    /// web data downloader.
    /// </summary>
    private const string ROOT_DIR_NAME = "filesystem";

    #endregion

    /// <summary>
    /// Translated strings; the handlers here read EndeOk and EndeErr as each stage's end message.
    /// </summary>
    private ETTTranslatedTextCollection m_Texte;
    string m_NameSpace;
    ETTTranslator m_Translator;

    private int m_Wait = 1000;  // Wait for 1 second(ms)
    /// <summary>
    /// Decremented once per tick by OnFirmwareDlDone. Starting at 7, the ticks see 7 down to 0, so
    /// the project download starts on the eighth tick, about eight seconds after the firmware exit.
    /// </summary>
    private int m_counter = 7;  // Pause till startup is ready

    /// <summary>
    /// Read by FormClosing. It is true until Start is pressed, then false until a stage fails or
    /// the web stage ends.
    /// </summary>
    private bool m_CloseAllowed;

    /// <summary>
    /// Set from each stage's exit event; each stays false until its stage reports.
    /// </summary>
    private bool m_ExitResultFw;
    private bool m_ExitResultPd;
    private bool m_ExitResultWeb;

    private IETTGwFirmwareDownload m_GwFwDownload;
    private IETTGwDownloadProject m_ProjectDownload;
    private IETTGwDownloadWebData m_WebDataDownload;

    /// <summary>
    /// Ticks every m_Wait ms once a successful firmware exit enables it; OnFirmwareDlDone stops and
    /// closes it.
    /// </summary>
    private System.Timers.Timer m_Timer;

    /// <summary>
    /// True only when all three stages reported success; unlike the result set by the Exit button,
    /// it includes the web stage.
    /// </summary>
    public Boolean IsDownloadOk { get { return m_ExitResultFw && m_ExitResultPd && m_ExitResultWeb; } }

    /// <summary>
    /// Write-only shorthands that set the matching label's Text; they touch controls, so they must
    /// be called on the UI thread.
    /// </summary>
    string Info { set { labelInfo.Text = value; } }
    string Prozent { set { labelProzent.Text = value; } }
    string MajorInfo { set { labelMajorInfo.Text = value; } }
    string MinorInfo { set { labelMinorInfo.Text = value; } }
    string MinorProzent { set { labelMinorProzent.Text = value; } }
    string Runtime { set { labelRuntime.Text = value; } }
    string RuntimeFW { set { labelRuntimeFW.Text = value; } }
    string InfoWeb { set { labelInfoWeb.Text = value; } }
    string PercentWeb { set { labelPercentWeb.Text = value; } }
    string RuntimeWeb { set { labelRuntimeWeb.Text = value; } }

    /// <summary>
    /// Subscribes to all three downloaders' events and creates the timer, which stays disabled
    /// until a firmware exit enables it. The web downloader gets its root directory here, before
    /// any Execute call: for an executable in folder X the root is X plus separator plus
    /// filesystem.
    /// </summary>
    public FormDownloadFirmwareAndEraseProject(IETTGwFirmwareDownload _GwFwDownload, IETTGwDownloadProject _ProjectDownload, IETTGwDownloadWebData _WebDataDownload)
    {
      m_ExitResultFw = false;
      m_GwFwDownload = _GwFwDownload;
      m_Timer = new System.Timers.Timer(m_Wait);      // Timer instanzieren
      m_Timer.AutoReset = true;
      m_GwFwDownload.MsgExit += new EventHandler<EventBoolean>(event_GwFwDownload_MsgExit);
      m_GwFwDownload.MsgProgress += new EventHandler<EventBrasaNorProgress>(event_GwFwDownload_MsgProgress);

      m_ExitResultPd = false;
      m_ProjectDownload = _ProjectDownload;
      m_ProjectDownload.MsgExit += new EventHandler<EventBoolean>(event_GwDownload_MsgExit);
      m_ProjectDownload.MsgProgress += new EventHandler<EventBrasaNorProgress>(event_GwDownload_MsgProgress);

      m_ExitResultWeb = false;
      string dir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
      string rootDir = dir + System.IO.Path.DirectorySeparatorChar + ROOT_DIR_NAME;
      m_WebDataDownload = _WebDataDownload;
      m_WebDataDownload.RootDir( rootDir );
      m_WebDataDownload.MsgExit += new EventHandler<EventBoolean>(eventz_WebDownload_MsgExit);
      m_WebDataDownload.MsgProgress += new EventHandler<EventBrasaNorProgress>(event_WebDownload_MsgProgress);
      m_WebDataDownload.MsgException += new EventHandler<EventException>(event_WebDataDownload_MsgException);

      m_Timer.Elapsed += new ElapsedEventHandler(OnFirmwareDlDone);

      m_CloseAllowed = true;
      InitializeComponent();

      m_Texte = new ETTTranslatedTextCollection();
      m_Texte.Add("EndeOk");
      m_Texte.Add("EndeErr");
      m_Texte.Add("LoadFirmwareFromFile");
      m_Texte.Add("FirmwareDownloadDone");

      m_Translator = ETTTranslator.Instance;
      // The key comes from this constructor's MethodInfo and is used by all three Translate calls
      // in Load.
      m_NameSpace = ETTTranslator.NameSpace(System.Reflection.MethodInfo.GetCurrentMethod());
    }

    private void FormDownloadFirmware_Load(object sender, EventArgs e)
    {
      // Runs after InitializeComponent has created the controls, and also fills the project
      // downloader's own texts before that download can start.
      m_Translator.Translate(m_NameSpace, this);
      m_Translator.Translate(m_NameSpace, "Texte", m_Texte);
      m_Translator.Translate(m_NameSpace, "TexteProjectDownload", m_ProjectDownload.Texte);

      labelFileName.Text = m_GwFwDownload.GetFileName();
      Info = String.Empty;
      Prozent = String.Empty;
      Runtime = String.Empty;
      MajorInfo = String.Empty;
      MinorInfo = String.Empty;
      MinorProzent = String.Empty;
      Runtime = String.Empty;

      buttonStart.Enabled = true;
      buttonExit.Enabled = true;
    }

    private void FormDownloadFirmware_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Cancelling keeps the dialog open while a stage runs, including the timer wait between
      // firmware and project download.
      e.Cancel = !m_CloseAllowed;
    }

    private void FormDownloadFirmware_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    /// <summary>
    /// On success closing stays blocked and the timer takes over. On failure the sequence ends,
    /// because the project and web stages are started only from later handlers.
    /// </summary>
    private void handle_GwFwDownload_Exit(Boolean _Ok)
    {
      m_ExitResultFw = _Ok;

      if (m_ExitResultFw)
      {
        Info = m_Texte.Value("EndeOk");
        m_Timer.Enabled = true;
      }
      else
      {
        Info = m_Texte.Value("EndeErr");
        m_CloseAllowed = true;
        buttonStart.Enabled = false;
        buttonExit.Enabled = true;
      }
    }

    private void handle_GwFwDownload_Progress(Int32 _Progress)
    {
      // Firmware progress fills three quarters of the bar, leaving the rest for the timer: a
      // reported 80 shows as 60, and 100 as 75.
      _Progress = (Int32)(_Progress * 0.75);
      handle_GwFwDownload_RestartProgress(_Progress);
    }

    /// <summary>
    /// Shared by firmware progress and the timer. The label shows the unclamped number, while the
    /// bar value is clamped because ProgressBar.Value throws outside Minimum..Maximum.
    /// </summary>
    private void handle_GwFwDownload_RestartProgress(Int32 _Progress)
    {
      Prozent = String.Format("{0}%", _Progress);
      if (_Progress < progressBar.Minimum)
        _Progress = progressBar.Minimum;
      if (_Progress > progressBar.Maximum)
        _Progress = progressBar.Maximum;
      progressBar.Value = _Progress;
    }

    private void handle_GwFwDownload_Info(String _Info)
    {
      Info = _Info;
    }

    /// <summary>
    /// Shows elapsed time plus a linear estimate of the remaining time, based on the already scaled
    /// bar value. For example, 60 s elapsed at bar 30 gives 60*70/30 = 140 s, shown as 01:00 /
    /// 02:20. Only the Minutes and Seconds components are printed, so whole hours do not appear. At
    /// bar 0 no estimate is made, which avoids dividing by zero.
    /// </summary>
    private void handle_GwFwDownload_Runtime(TimeSpan _Runtime)
    {
      String RunJetzt = String.Format("{0:00}:{1:00}", _Runtime.Minutes, _Runtime.Seconds);
      Int32 Folge = progressBar.Value;
      if (Folge > 0)
      {
        Int64 Ticks = (_Runtime.Ticks * (100 - Folge)) / Folge;
        TimeSpan Estimated = new TimeSpan(Ticks);
        String RunEnd = String.Format("{0:00}:{1:00}", Estimated.Minutes, Estimated.Seconds);
        RuntimeFW = RunJetzt + " / " + RunEnd;
      }
      else
        RuntimeFW = RunJetzt;
    }

    /// <summary>
    /// Success starts the web data download and forces both project bars to 100; failure re-allows
    /// closing and stops the sequence.
    /// </summary>
    private void handle_GwDownload_Exit(Boolean _Ok)
    {
      m_ExitResultPd = _Ok;

      if (m_ExitResultPd)
      {
        MinorInfo = m_Texte.Value("EndeOk");
        m_WebDataDownload.Execute(false);
        handle_GwDownload_MajorProgress(100);
        handle_GwDownload_MinorProgress(100);
        MinorProzent = "100%";
      }
      else
      {
        MinorInfo = m_Texte.Value("EndeErr");
        m_CloseAllowed = true;
        buttonStart.Enabled = false;
        buttonExit.Enabled = true;
      }
    }

    /// <summary>
    /// Clamps into the bar's range, since ProgressBar.Value rejects out-of-range values.
    /// </summary>
    private void handle_GwDownload_MajorProgress(Int32 _Progress)
    {
      if (_Progress < progressBarMajor.Minimum)
        _Progress = progressBarMajor.Minimum;
      if (_Progress > progressBarMajor.Maximum)
        _Progress = progressBarMajor.Maximum;
      progressBarMajor.Value = _Progress;
    }

    private void handle_GwDownload_MinorProgress(Int32 _Progress)
    {
      MinorProzent = String.Format("{0}%", _Progress);
      if (_Progress < progressBarMinor.Minimum)
        _Progress = progressBarMinor.Minimum;
      if (_Progress > progressBarMinor.Maximum)
        _Progress = progressBarMinor.Maximum;
      progressBarMinor.Value = _Progress;
    }

    private void handle_GwDownload_MajorInfo(String _MajorInfo)
    {
      MajorInfo = _MajorInfo;
    }

    private void handle_GwDownload_MinorInfo(String _MinorInfo)
    {
      MinorInfo = _MinorInfo;
    }

    /// <summary>
    /// Same linear estimate as the firmware runtime, using the major bar: 30 s elapsed at 25 gives
    /// 30*75/25 = 90 s, shown as 00:30 / 01:30.
    /// </summary>
    private void handle_GwDownload_Runtime(TimeSpan _Runtime)
    {
      String RunJetzt = String.Format("{0:00}:{1:00}", _Runtime.Minutes, _Runtime.Seconds);
      Int32 Folge = progressBarMajor.Value;
      if (Folge > 0)
      {
        Int64 Ticks = (_Runtime.Ticks * (100 - Folge)) / Folge;
        TimeSpan Estimated = new TimeSpan(Ticks);
        String RunEnd = String.Format("{0:00}:{1:00}", Estimated.Minutes, Estimated.Seconds);
        Runtime = RunJetzt + " / " + RunEnd;
      }
      else
        Runtime = RunJetzt;
    }

    /// <summary>
    /// Ends the sequence whatever the outcome: closing is allowed again, Start stays disabled and
    /// Exit is enabled.
    /// </summary>
    private void handle_WebDownload_Ende(Boolean _Ok)
    {
      m_ExitResultWeb = _Ok;
      m_CloseAllowed = true;
      InfoWeb = m_ExitResultWeb ? m_Texte.Value("EndeOk") : m_Texte.Value("EndeErr");
      buttonStart.Enabled = false;
      buttonExit.Enabled = true;
    }

    private void handle_WebDownload_Progress(Int32 _Progress)
    {
      PercentWeb = String.Format("{0}%", _Progress);
      if (_Progress < progressBarWeb.Minimum)
        _Progress = progressBarWeb.Minimum;
      if (_Progress > progressBarWeb.Maximum)
        _Progress = progressBarWeb.Maximum;
      progressBarWeb.Value = _Progress;
    }

    /// <summary>
    /// Any exception raised while setting the label text is ignored.
    /// </summary>
    private void handle_WebDownload_Info(String _Info)
    {
      try
      {
        InfoWeb = _Info;
      }
      catch
      {

      }
    }

    /// <summary>
    /// Elapsed time only; the web stage shows no remaining-time estimate.
    /// </summary>
    private void handle_WebDownload_Runtime(TimeSpan _Runtime)
    {
      RuntimeWeb = String.Format("{0:00}:{1:00}", _Runtime.Minutes, _Runtime.Seconds);
    }

    /// <summary>
    /// Shows the message in a modal box on the UI thread without changing any stage state.
    /// </summary>
    private void handle_WebDownload_Exception(Exception ex)
    {
      MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Invoke runs the handler on the UI thread and blocks the raising thread until it returns.
    /// </summary>
    private void event_GwFwDownload_MsgExit(Object sender, EventBoolean e)
    {
      ETTDelegates.DelegateBoolean del = new ETTDelegates.DelegateBoolean(handle_GwFwDownload_Exit);
      this.Invoke(del, new object[] { e.Flag });
    }

    private void event_GwFwDownload_MsgProgress(Object sender, EventBrasaNorProgress e)
    {
      // UpdateRuntime is called on the event before its TimeRun is passed on below; the other
      // progress handlers do not call it. Because each Invoke is synchronous, the bar is already
      // updated when the runtime handler reads it for the estimate.
      e.UpdateRuntime();
      ETTDelegates.DelegateInt32 del = new ETTDelegates.DelegateInt32(handle_GwFwDownload_Progress);
      this.Invoke(del, new object[] { e.MinorProgress });
      ETTDelegates.DelegateString ds = new ETTDelegates.DelegateString(handle_GwFwDownload_Info);
      this.Invoke(ds, new object[] { e.MinorInfo });
      ETTDelegates.DelegateTimeSpan dt = new ETTDelegates.DelegateTimeSpan(handle_GwFwDownload_Runtime);
      this.Invoke(dt, new object[] { e.TimeRun });
    }

    private void event_GwDownload_MsgExit(Object sender, EventBoolean e)
    {
      ETTDelegates.DelegateBoolean del = new ETTDelegates.DelegateBoolean(handle_GwDownload_Exit);
      this.Invoke(del, new object[] { e.Flag });
    }

    /// <summary>
    /// The major bar is set first, so handle_GwDownload_Runtime reads the current value for its
    /// estimate.
    /// </summary>
    private void event_GwDownload_MsgProgress(Object sender, EventBrasaNorProgress e)
    {
      ETTDelegates.DelegateInt32 d0 = new ETTDelegates.DelegateInt32(handle_GwDownload_MajorProgress);
      this.Invoke(d0, new object[] { e.MajorProgress });
      ETTDelegates.DelegateString ds1 = new ETTDelegates.DelegateString(handle_GwDownload_MajorInfo);
      this.Invoke(ds1, new object[] { e.MajorInfo });
      ETTDelegates.DelegateInt32 d2 = new ETTDelegates.DelegateInt32(handle_GwDownload_MinorProgress);
      this.Invoke(d2, new object[] { e.MinorProgress });
      ETTDelegates.DelegateString ds3 = new ETTDelegates.DelegateString(handle_GwDownload_MinorInfo);
      this.Invoke(ds3, new object[] { e.MinorInfo });
      ETTDelegates.DelegateTimeSpan dt = new ETTDelegates.DelegateTimeSpan(handle_GwDownload_Runtime);
      this.Invoke(dt, new object[] { e.TimeRun });
    }

    private void eventz_WebDownload_MsgExit(Object sender, EventBoolean e)
    {
      ETTDelegates.DelegateBoolean del = new ETTDelegates.DelegateBoolean(handle_WebDownload_Ende);
      this.Invoke(del, new object[] { e.Flag });
    }

    private void event_WebDownload_MsgProgress(Object sender, EventBrasaNorProgress e)
    {
      ETTDelegates.DelegateInt32 del = new ETTDelegates.DelegateInt32(handle_WebDownload_Progress);
      this.Invoke(del, new object[] { e.MinorProgress });
      ETTDelegates.DelegateString ds = new ETTDelegates.DelegateString(handle_WebDownload_Info);
      this.Invoke(ds, new object[] { e.MinorInfo });
      ETTDelegates.DelegateTimeSpan dt = new ETTDelegates.DelegateTimeSpan(handle_WebDownload_Runtime);
      this.Invoke(dt, new object[] { e.TimeRun });
    }

    private void event_WebDataDownload_MsgException(Object sender, EventException e)
    {
      ETTDelegates.DelegateException de = new ETTDelegates.DelegateException(handle_WebDownload_Exception);
      this.Invoke(de, new object[] { e.Value });
    }

    /// <summary>
    /// Runs on each tick after a successful firmware exit and moves the first bar from 75 to 100:
    /// ticks see current 7, 6, ... 0 and set 93, 94, ... 100.
    /// </summary>
    private void OnFirmwareDlDone(Object source, ElapsedEventArgs e)
    {
      ETTDelegates.DelegateInt32 del = new ETTDelegates.DelegateInt32(handle_GwFwDownload_RestartProgress);
      // The timer raises Elapsed on a thread-pool thread, so the bar update goes through Invoke
      // onto the UI thread.
      // Each tick takes its own counter value atomically. Only one tick can therefore see 0 and
      // reach the Execute branch; ticks that are already queued see a value below zero.
      int current = System.Threading.Interlocked.Decrement(ref m_counter) + 1;
      this.Invoke(del, new object[] { 100 - current });

      if (current == 0)
      {
        // Stopping ends the periodic ticks before the project download starts; Close then releases
        // the timer, which is never restarted.
        m_Timer.Stop();
        m_ProjectDownload.Execute(true);
        m_Timer.Close();
      }
    }

    /// <summary>
    /// Locks both buttons and closing before the firmware download starts. Later, only the exit
    /// handlers re-enable Exit, and they leave Start disabled.
    /// </summary>
    private void buttonStart_Click(object sender, EventArgs e)
    {
      buttonStart.Enabled = false;
      buttonExit.Enabled = false;
      m_CloseAllowed = false;
      m_GwFwDownload.Execute();
    }

    /// <summary>
    /// The dialog result reflects only the firmware and project stages; the web stage result is
    /// available through IsDownloadOk.
    /// </summary>
    private void buttonExit_Click(object sender, EventArgs e)
    {
      DialogResult = (m_ExitResultFw && m_ExitResultPd) ? DialogResult.Yes : DialogResult.No;
      Close();
    }
  }
}
