/*
 * Deletes files from a gateway's /http/data directory on a background thread, after first checking
 * the gateway's version. Execute starts Worker, which runs three steps in order: GatewayPruefung
 * reads the version and checks it against the parameter's limits, GatewayFiles lists the directory
 * and keeps names starting with m_FileIdent, and GatewayFilesDelete removes them one by one.
 * Listing and each deletion are retried up to m_MaxRepeat times. Any exception ends the run, and
 * the outcome is reported through MsgExit and m_Result. Progress reaches subscribers through
 * MsgProgress, which always carries the one m_ProgressData object that Execute creates for each
 * run.
 */
#region using

using System;
using System.Collections.Generic;
using System.Threading;

using ZALNOVIO.ETT.Gateway.Protocols;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Gateway.Interfaces;
using ZALNOVIO.ETT.Net;
using ZALNOVIO.ETT.Language;

#endregion

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Download
{
    /// <summary>
    /// Log output goes through the ETTLogEvents base, and the IETTGwDeleteFiles log events at the
    /// end of the class forward to those base events.
    /// </summary>
    public class DMXGw3DeleteBasic : ETTLogEvents, IETTGwDeleteFiles
    {
        #region Constants

        //***************************************************************************
        // Constants
        //***************************************************************************

        private const int DELAY_MESSAGE     = 100;
        /// <summary>
        /// These delays in milliseconds are the defaults the constructor copies into
        /// m_DelayMessage, m_DelayError and m_DelayFinished; the directory-listing retry uses
        /// DELAY_ERROR directly instead of the field.
        /// </summary>
        private const int DELAY_ERROR       = 100;
        private const int DELAY_FINISHED    = 1000;

        /// <summary>
        /// Default number of attempts for each remote operation: listing the directory once, and
        /// deleting each file.
        /// </summary>
        private const int DEFAULT_MAX_REPEAT = 5;
        /// <summary>
        /// Remote directory that is listed, and the base of every path that is deleted.
        /// </summary>
        private const string FILEPATH_DATA = "/http/data";

        #endregion Constants

        #region Attributes

        //******************************************************************************
        // public Events
        //******************************************************************************

        public event EventHandler<EventBoolean> MsgExit;
        /// <summary>
        /// Every raise passes the same m_ProgressData instance, so a subscriber sees fields set by
        /// earlier calls too, for example MajorInfo when only the minor part was just updated.
        /// </summary>
        public event EventHandler<EventBrasaNorProgress> MsgProgress;
        public event EventHandler<EventString> IndexHtml;

        //***************************************************************************
        // non public Attributes
        //***************************************************************************

        protected DMXGw3ProjectDownloadParameter m_Parameter;
        protected EventBrasaNorProgress m_ProgressData;

        /// <summary>
        /// Written by fireMsgExit on the worker thread and read by Execute after Join.
        /// </summary>
        protected bool m_Result;
        protected int m_MaxRepeat;
        /// <summary>
        /// Names in /http/data that start with this prefix are deleted; the constructor sets it,
        /// and because it is protected a subclass can assign it.
        /// </summary>
        protected string m_FileIdent;
        protected int m_DelayMessage;
        protected int m_DelayError;
        protected int m_DelayFinished;

        //***************************************************************************
        // public Properties
        //***************************************************************************

        public DMXGw3ProjectDownloadParameter Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }
        public int MaxRepeat
        {
            get { return m_MaxRepeat; }
            set { m_MaxRepeat = value; }
        }

        public ETTTranslatedTextCollection Texte
        {
            // Reads through Parameter, so Parameter must be assigned before this is used.
            get { return Parameter.Texte; }
        }

        #endregion Attributes

        #region DebugInfo

        private bool enableDebug;
        /// <summary>
        /// Gates only the DebugInfo setter; the direct fireMsgDebug calls in the retry loops are
        /// not affected.
        /// </summary>
        public bool EnableDebug
        {
            set { enableDebug = value; }
            get { return enableDebug; }
        }

        private string DebugInfo
        {
            set
            {
                if (EnableDebug) this.fireMsgDebug(value);
            }
        }

        #endregion

        #region private Fire

        //***************************************************************************
        // Method: fireIndexHtml
        //***************************************************************************

        private bool fireIndexHtml(string _IndexHtml)
        {
            // Returns false when no subscriber is attached, like the other fire methods.
            if (IndexHtml == null) return false;
            IndexHtml(this, new EventString(_IndexHtml));
            return true;
        }

        //***************************************************************************
        // Method: fireMsgExit
        //***************************************************************************

        private bool fireMsgExit(bool _Ok)
        {
            // Stored before the subscriber check, so Execute(true) returns the outcome even when
            // nobody listens to MsgExit.
            m_Result = _Ok;

            if (MsgExit == null)
                return false;

            MsgExit(this, new EventBoolean(_Ok));
            return true;
        }

        //***************************************************************************
        // Method: fireMajorData
        //***************************************************************************

        private bool fireMajorData(ETTTranslatedTextCollection _Texte, string _Info)
        {
            if (MsgProgress == null)
                return false;

            // The shared progress object gets its runtime refreshed before each raise, then only
            // the fields named by this overload change.
            this.m_ProgressData.UpdateRuntime();
            // The stored text is resolved from _Info through _Texte, not the key itself.
            this.m_ProgressData.MajorInfo = _Texte.Value(_Info);

            MsgProgress(this, m_ProgressData);
            return true;
        }

        //***************************************************************************
        // Method: fireMinorData
        //***************************************************************************

        private bool fireMinorData(ETTTranslatedTextCollection _Texte, string _Info)
        {
            if (MsgProgress == null)
                return false;

            this.m_ProgressData.UpdateRuntime();
            this.m_ProgressData.MinorInfo = _Texte.Value(_Info);

            MsgProgress(this, m_ProgressData);
            return true;
        }

        //***************************************************************************
        // Method: fireMajorData
        //***************************************************************************

        private bool fireMajorData(ETTTranslatedTextCollection _Texte, string _MajorInfo, int _MajorProgress)
        {
            if (MsgProgress == null)
                return false;

            this.m_ProgressData.UpdateRuntime();
            this.m_ProgressData.MajorInfo = _Texte.Value(_MajorInfo);
            this.m_ProgressData.MajorProgress = _MajorProgress;

            MsgProgress(this, m_ProgressData);
            return true;
        }

        //***************************************************************************
        // Method: fireMinorData
        //***************************************************************************

        private bool fireMinorData(ETTTranslatedTextCollection _Texte, string _MinorInfo, int _MinorProgress)
        {
            if (MsgProgress == null)
                return false;

            this.m_ProgressData.UpdateRuntime();
            this.m_ProgressData.MinorInfo = _Texte.Value(_MinorInfo);
            this.m_ProgressData.MinorProgress = _MinorProgress;

            MsgProgress(this, m_ProgressData);
            return true;
        }

        //***************************************************************************
        // Method: fireMinorData
        //***************************************************************************

        private bool fireMinorData(string _MinorInfo, int _MinorProgress)
        {
            if (MsgProgress == null)
                return false;

            this.m_ProgressData.UpdateRuntime();
            // Unlike the other overloads, this one stores the text unchanged; GatewayFilesDelete
            // uses it to show the plain file name.
            this.m_ProgressData.MinorInfo = _MinorInfo;
            this.m_ProgressData.MinorProgress = _MinorProgress;

            MsgProgress(this, m_ProgressData);
            return true;
        }

        #endregion

        #region private Routinen

        //***************************************************************************
        // private Methods
        //***************************************************************************

        private bool ReadInfosFromGateway(ETTGwProtocol _GwProtocol, DMXGw3ProjectDownloadParameter _Parameter, ETTGwVersion _GwVersion)
        {
            // GetVersion fills the caller's _GwVersion object, and CheckGwVersion later reads that
            // same object; a failed read throws instead of returning false.
            if (!_GwProtocol.GetVersion(_GwVersion))
                throw new Exception("GetVersion()");
            this.fireMsgInfo(
                    string.Format("GatewayVersion = {0}.{1:00}",
                    _GwVersion.Major,
                    _GwVersion.Minor)
            );

            return true;
        }

        //***************************************************************************
        // Method: CheckGwVersion(...)
        //***************************************************************************

        private bool CheckGwVersion(DMXGw3ProjectDownloadParameter _Parameter, ETTGwVersion _GwVersion)
        {
            // Geprüft wird nur, wenn Min- und Max-Version gesetzt sind.
            if (_Parameter.VersionMin.Value == 0)
                return true;
            // A zero minimum or maximum turns the range check off, so both limits must be set for
            // it to apply.
            if (_Parameter.VersionMax.Value == 0)
                return true;

            // Gateway Version muss min Version sein.
            if (_GwVersion.Value < _Parameter.VersionMin.Value)
            {
                // Example: with VersionMin.Value 100 and VersionMax.Value 200, a gateway value of
                // 90 fails here, 250 fails below, and 150 passes.
                this.fireMsgError(
                    string.Format("_GwVersion.V{0} < _Parameter.VersionMin.V{1}",
                    _GwVersion,
                    _Parameter.VersionMin)
                );
                return false;
            }

            // Gateway Version darf nicht > als max Version sein.
            if (_GwVersion.Value > _Parameter.VersionMax.Value)
            {
                this.fireMsgError(
                    string.Format("_GwVersion.V{0} > _Parameter.VersionMax.V{1}",
                    _GwVersion,
                    _Parameter.VersionMax)
                );
                return false;
            }

            return true;
        }
        //***************************************************************************
        // private Methods
        //***************************************************************************

        private void GatewayPruefung(DMXGw3ProjectDownloadParameter _Parameter, ETTGwProtocol _GwProtocol, ETTGwVersion _GwVersion)
        {
            // Major progress goes to 0 while the version is read, and to 15 once the version is
            // accepted.
            this.fireMajorData(
                _Parameter.Texte,
                "ReadGatewayInfos",
                0
            );

            // lese versionsinformationen
            if (!this.ReadInfosFromGateway(_GwProtocol, _Parameter, _GwVersion))
                throw new Exception("Error: ReadInfosFromGateway()");

            // A false result becomes an exception, so Worker's catch reports the failure and fires
            // MsgExit(false).
            if (!this.CheckGwVersion(_Parameter, _GwVersion))
                throw new Exception("Error: CheckGwVersion()");

            this.fireMajorData(
                _Parameter.Texte,
                "ValidGatewayFound",
                15
            );

            // Short pause after a valid gateway is found, before the file listing starts.
            Thread.Sleep(100);
        }

        /// <summary>
        /// Appends the matching names to _Files and does not clear the list first; Worker passes in
        /// a fresh empty list.
        /// </summary>
        private void GatewayFiles(
            DMXGw3ProjectDownloadParameter _Parameter,
            List<string> _Files)
        {
            this.fireMajorData(
                _Parameter.Texte,
                "FilesQuery",
                0
            );

            ETTDirectoryCollection DirCollection = null;
            int Repeat;

            Repeat = 0;
            // Up to m_MaxRepeat listing attempts, with DELAY_ERROR between them; a MaxRepeat of
            // zero or below skips the loop and throws at once.
            while (Repeat < m_MaxRepeat)
            {
                this.fireMsgDebug("DirectoryCollection: '/http/data'");

                // get directory info
                if (_Parameter.FtpCommunicator.DirectoryCollection(out DirCollection, FILEPATH_DATA))
                    break;

                this.fireMsgDebug("ERROR: DirectoryCollection: '/http/data'");
                Thread.Sleep(DELAY_ERROR);
                ++Repeat;
            }
            // A successful attempt breaks with Repeat below m_MaxRepeat, so reaching the limit
            // means every attempt failed.
            if (Repeat >= m_MaxRepeat)
                throw new Exception("Error: GatewayFiles()");

            // DirCollection is set here because the loop only ends without throwing after a
            // successful listing.
            foreach (ETTDirectoryItem directory in DirCollection)
            {
                if (directory.Name.StartsWith(m_FileIdent))
                {
                    _Files.Add(directory.Name);
                }
            }

            // Major progress stays at 0 here; the per-file percentage is carried in the minor part
            // during deletion.
            this.fireMajorData(
                _Parameter.Texte,
                "FilesResponse",
                0
            );
        }

        private void GatewayFilesDelete(
            DMXGw3ProjectDownloadParameter _Parameter,
            List<string> _Files)
        {
            this.fireMajorData(
                _Parameter.Texte,
                "FileDelete",
                0
            );

            int Repeat;
            int FileIdx;

            // An empty list skips the loop entirely, so the percentage division below never
            // divides by zero.
            for (FileIdx = 0; FileIdx < _Files.Count; ++FileIdx)
            {
                Repeat = 0;

                // Integer percentage after this file, for example with 3 files: 100*1/3=33, then
                // 66, then 100.
                int Prozent = (100 * (FileIdx + 1) / _Files.Count);

                string FileLocal = _Files[FileIdx];
                // For example, a listed name "abc.txt" becomes the remote path
                // "/http/data/abc.txt".
                string FileRemote = FILEPATH_DATA + "/" + FileLocal;

                this.fireMinorData(
                    FileLocal,
                    Prozent
                );

                // Pause after the progress message and before the first delete attempt.
                Thread.Sleep(m_DelayMessage);
                Repeat = 0;
                // Each file gets its own budget of m_MaxRepeat attempts, because Repeat is reset
                // for every file.
                while (Repeat < m_MaxRepeat)
                {
                    this.fireMsgDebug("Delete: '" + FileLocal + "'");

                    // delete file
                    if (_Parameter.FtpCommunicator.FileDelete(FileRemote))
                        break;

                    this.fireMsgDebug("ERROR: delete: '" + FileLocal + "'");
                    Thread.Sleep(m_DelayError);
                    ++Repeat;
                }

                // This pause follows every file, whether its delete succeeded or not.
                Thread.Sleep(m_DelayError);

                // One file that cannot be deleted aborts the whole run, and the files after it are
                // left untouched.
                if (Repeat >= m_MaxRepeat)
                    throw new Exception("Error: GatewayFilesDelete()");
            }
        }

        #endregion

        #region public Methods

        //***************************************************************************
        // Thread: non public Methods
        //***************************************************************************

        private void Worker(object _Parameter)
        {
            // All state is local to this run except m_ProgressData and m_Result, which are shared
            // with Execute and the fire methods.
            DateTime Begin = DateTime.Now;
            DMXGw3ProjectDownloadParameter Parameter = null;
            ETTGwProtocol GwProtocol = null;
            ETTGwVersion GwVersion = null;
            List<string> Files = new List<string>();

            try
            {
                Parameter = _Parameter as DMXGw3ProjectDownloadParameter;

                // A missing or wrongly typed parameter throws, so the catch fires MsgExit(false).
                if (Parameter == null)
                    throw new Exception("no _Parameter");

                GwVersion = new ETTGwVersion();

                // The version query goes over HttpCommunicator, while listing and deleting go over
                // the parameter's FtpCommunicator.
                GwProtocol = new ETTGwProtocol(Parameter.ChecksumType, Parameter.HttpCommunicator);

                // Forwards the protocol's log events into this object's base handlers, so
                // listeners on this object also receive them.
                GwProtocol.MsgException += base.EventHandler_MsgException;
                GwProtocol.MsgError += base.EventHandler_MsgError;
                GwProtocol.MsgInfo += base.EventHandler_MsgInfo;
                GwProtocol.MsgDebug += base.EventHandler_MsgDebug;

                // Pruefen GW-Version
                this.GatewayPruefung(Parameter, GwProtocol, GwVersion);

                // lese GW-Filelist
                this.GatewayFiles(Parameter, Files);
                this.fireMsgDebug(string.Format("Es wurden {0} Dateien gefunden.", Files.Count));

                // delete files
                this.GatewayFilesDelete(Parameter, Files);

                // Waits m_DelayFinished before reporting completion.
                Thread.Sleep(m_DelayFinished);

                // Major and minor progress are both set to 100 before MsgExit(true), so the last
                // progress message shows the run as finished.
                this.fireMajorData(Parameter.Texte, "DownloadFinished", 100);
                this.fireMinorData(Parameter.Texte, "DownloadFinished", 100);
                this.fireMsgExit(true);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends here: the exception is reported, then
                // MsgExit(false) stores false in m_Result.
                this.fireMsgException(ex);
                this.fireMsgExit(false);
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DMXGw3DeleteBasic()
        {
            m_MaxRepeat = DEFAULT_MAX_REPEAT;
            m_DelayMessage = DELAY_MESSAGE;
            m_DelayError = DELAY_ERROR;
            m_DelayFinished = DELAY_FINISHED;
            m_FileIdent = string.Empty;
        }

        /// <summary>
        /// Führe das Löschen aus, synchron oder asynchron.
        /// </summary>
        /// <param name="_Wait">
        /// true -> synchron
        /// false -> asynchron
        /// </param>
        /// <returns>
        /// FALSE -> Fehler aufgetreten 
        /// TRUE -> kein Fehler
        /// </returns>
        public bool Execute(bool _Wait)
        {
            // Reset so a previous run's true result cannot be returned for this run.
            m_Result = false;
            // A new progress object for each run, so runtime and info from an earlier run are not
            // carried over.
            m_ProgressData = new EventBrasaNorProgress();

            ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(Worker);
            Thread t = new Thread(ts);
            t.Start(m_Parameter);

            // Only with _Wait does the caller block until Worker has finished and m_Result holds
            // this run's outcome; otherwise m_Result is read right after Start, and MsgExit
            // carries the outcome.
            if (_Wait)
            {
                t.Join();
            }
            return m_Result;
        }

        /// <summary>
        /// Führe das Löschen asynchron aus.
        /// 
        /// Das Ergebnis wird über das Ereignis MsgExit gemeldet.
        /// </summary>
        /// <returns></returns>
        public bool Execute()
        {
            // Returns right after starting the thread; the outcome arrives through MsgExit.
            return this.Execute(false);
        }

        #endregion

        #region IETTGwDeleteFiles Member

        /// <summary>
        /// These explicit interface events add and remove handlers directly on the base class
        /// events, so subscribing through IETTGwDeleteFiles is the same as subscribing to the base
        /// events.
        /// </summary>
        event EventHandler<EventString> IETTGwDeleteFiles.MsgDebug
        {
            add { base.MsgDebug += value; }
            remove { base.MsgDebug -= value; }
        }

        event EventHandler<EventString> IETTGwDeleteFiles.MsgInfo
        {
            add { base.MsgInfo += value; }
            remove { base.MsgInfo -= value; }
        }

        event EventHandler<EventString> IETTGwDeleteFiles.MsgError
        {
            add { base.MsgError += value; }
            remove { base.MsgError -= value; }
        }

        event EventHandler<EventException> IETTGwDeleteFiles.MsgException
        {
            add { base.MsgException += value; }
            remove { base.MsgException -= value; }
        }

        #endregion
    }
}
