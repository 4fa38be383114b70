using System;
using System.IO;
using System.Threading;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Gateway.Interfaces;
using ZALNOVIO.ETT.Net.Communicators;

namespace ZALNOVIO.ETT.Gateway.Manager
{
    /// <summary>
    /// Uploads every file below the root folder over FTP, file by file, to the same path on the
    /// gateway (e.g. root/http/remote/js/x.js goes to /http/remote/js/x.js). Runs on its own
    /// thread; the result comes through MsgExit.
    /// </summary>
    public class ETTGwDownloadWebData : ETTLogEvents, IETTGwDownloadWebData
    {
        private ETTFtpCommunicator m_FtpCommunicator;
        private string m_RootDir;
        private bool m_Result;
        private EventBrasaNorProgress m_ProgressData;

        public event EventHandler<EventBoolean> MsgExit;
        public event EventHandler<EventBrasaNorProgress> MsgProgress;

        public ETTGwDownloadWebData(ETTFtpCommunicator _FtpCommunicator)
        {
            m_FtpCommunicator = _FtpCommunicator;
        }

        private void fireMsgExit(bool _Ok)
        {
            m_Result = _Ok;
            if (MsgExit != null) MsgExit(this, new EventBoolean(_Ok));
        }

        private void fireMinorData(string _MinorInfo, int _MinorProgress)
        {
            if (MsgProgress == null) return;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MinorInfo = _MinorInfo;
            m_ProgressData.MinorProgress = _MinorProgress;
            MsgProgress(this, m_ProgressData);
        }

        public void RootDir(string _RootDir)
        {
            m_RootDir = _RootDir;
        }

        /// <summary>
        /// With _Wait the call returns the result; otherwise it returns false at once and the
        /// result comes through MsgExit.
        /// </summary>
        public bool Execute(bool _Wait)
        {
            m_Result = false;
            m_ProgressData = new EventBrasaNorProgress();
            Thread _Thread = new Thread(new ThreadStart(Worker));
            _Thread.Start();
            if (_Wait) _Thread.Join();
            return m_Result;
        }

        private void Worker()
        {
            try
            {
                string[] Files = Directory.GetFiles(m_RootDir, "*", SearchOption.AllDirectories);
                Array.Sort(Files, StringComparer.Ordinal);
                for (int i = 0; i < Files.Length; i++)
                {
                    string Remote = Files[i].Substring(m_RootDir.TrimEnd(Path.DirectorySeparatorChar).Length).Replace(Path.DirectorySeparatorChar, '/');
                    fireMinorData(Remote, i * 100 / Files.Length);
                    if (!m_FtpCommunicator.WriteFile(Remote, new MemoryStream(File.ReadAllBytes(Files[i]))))
                        throw new Exception("Error: FTP.WriteFile(" + Remote + ")");
                }
                fireMinorData(string.Empty, 100);
                fireMsgExit(true);
            }
            catch (Exception ex)
            {
                fireMsgException(ex);
                fireMsgExit(false);
            }
        }
    }
}
