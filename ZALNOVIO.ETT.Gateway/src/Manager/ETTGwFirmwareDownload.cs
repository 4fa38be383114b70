/*
 * Execute creates a fresh progress object and starts a thread that runs Worker with Parameter, so
 * the call returns before any work is done. Worker reads the Intel HEX file, splits its blocks
 * into flash pages, and then drives ETTGwProtocol in a fixed order: read the version,
 * FirmwareStart, one FirmwareData per page, FirmwareEnd, Restart. FirmwareStart resets the
 * protocol's running sum, so the checksum sent by FirmwareEnd covers only the pages sent after it.
 * Any failed step throws; the catch reports the exception and raises MsgExit(false), while
 * reaching the end raises MsgExit(true).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Gateway.Interfaces;
using ZALNOVIO.ETT.Gateway.Protocols;
using ZALNOVIO.ETT.Memory.Binaer;
using ZALNOVIO.ETT.Memory.Flash;
using ZALNOVIO.ETT.Memory.Intel;

namespace ZALNOVIO.ETT.Gateway.Manager
{
    /// <summary>
    /// Reads the firmware (Intel HEX), splits it into flash pages, sends the pages between
    /// FirmwareStart and FirmwareEnd and restarts the gateway. Runs on its own thread; the result
    /// comes through MsgExit.
    /// </summary>
    public class ETTGwFirmwareDownload : ETTLogEvents, IETTGwFirmwareDownload
    {
        #region const
        /// <summary>
        /// Page size passed to FlashPageCollection; each resulting page is sent as one FirmwareData
        /// frame.
        /// </summary>
        const int FLASH_PAGE_SIZE = 256;
        const byte FLASH_ERASED = 0xFF;
        #endregion

        private EventBrasaNorProgress m_ProgressData;

        public ETTGwFwDownloadParameter Parameter { get; set; }

        public event EventHandler<EventBoolean> MsgExit;
        public event EventHandler<EventBrasaNorProgress> MsgProgress;

        private void fireMsgExit(bool _Ok)
        {
            // Raised on the worker thread, so a UI subscriber must marshal to its own thread.
            if (MsgExit != null) MsgExit(this, new EventBoolean(_Ok));
        }

        private void fireMinorData(string _MinorInfo, int _MinorProgress)
        {
            // With no subscriber, the progress object is not updated at all.
            if (MsgProgress == null) return;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MinorInfo = _MinorInfo;
            m_ProgressData.MinorProgress = _MinorProgress;
            MsgProgress(this, m_ProgressData);
        }

        public string GetFileName()
        {
            // Throws if Parameter was never set.
            return Path.GetFileName(Parameter.FilePath);
        }

        public void Execute()
        {
            // Created here, before the thread starts, because fireMinorData uses it, and so that
            // TimeRun counts from this call.
            m_ProgressData = new EventBrasaNorProgress();
            Thread _Thread = new Thread(new ParameterizedThreadStart(Worker));
            // Parameter is handed over as the thread argument, so Worker keeps the object that was
            // set at this moment.
            _Thread.Start(Parameter);
        }

        private void Worker(object _Parameter)
        {
            try
            {
                ETTGwFwDownloadParameter Param = _Parameter as ETTGwFwDownloadParameter;
                if (Param == null) throw new Exception("no _Parameter");

                fireMinorData(GetFileName(), 0);
                List<BinMemory> BinData;
                ETTIntel Reader = new ETTIntel();
                // An unreadable file or a file with no data blocks aborts before anything is sent
                // to the gateway.
                if (!Reader.ReadFromFile(Param.FilePath, out BinData) || BinData.Count == 0)
                    throw new Exception("Error: read firmware file " + Param.FilePath);
                List<BinMemory> Pages;
                ETTFlashPageCollection Flash = new ETTFlashPageCollection();
                Flash.MsgException += EventHandler_MsgException;
                if (!Flash.FlashPageCollection(BinData, FLASH_PAGE_SIZE, FLASH_ERASED, out Pages))
                    throw new Exception("Error: FlashPageCollection()");

                ETTGwProtocol GwProtocol = new ETTGwProtocol(Param.ChecksumType, Param.Communicator);
                GwProtocol.MsgException += EventHandler_MsgException;
                GwProtocol.MsgError += EventHandler_MsgError;
                GwProtocol.MsgInfo += EventHandler_MsgInfo;
                GwProtocol.MsgDebug += EventHandler_MsgDebug;

                ETTGwVersion GwVersion = new ETTGwVersion();
                // The version is used only in the info message below.
                if (!GwProtocol.GetVersion(GwVersion)) throw new Exception("Error: GetVersion()");
                fireMsgInfo(string.Format("GatewayVersion = {0}, firmware for {1}.xx", GwVersion, Param.MajorVersion));

                if (!GwProtocol.FirmwareStart()) throw new Exception("Error: FirmwareStart()");
                for (int i = 0; i < Pages.Count; i++)
                {
                    if (!GwProtocol.FirmwareData(Pages[i].Address, Pages[i].Data))
                        throw new Exception(string.Format("Error: FirmwareData() Addr=0x{0:X6}", Pages[i].Address));
                    // Percent after each page, e.g. 3 pages give 33, 66, 100; with no pages the
                    // loop never runs.
                    fireMinorData(string.Format("0x{0:X6}", Pages[i].Address), (i + 1) * 100 / Pages.Count);
                }
                // FirmwareEnd writes the running sum masked to 16 bits into the new checksum
                // object; the gateway answers NAK if its own sum differs.
                if (!GwProtocol.FirmwareEnd(new ETTGwChecksum())) throw new Exception("Error: FirmwareEnd()");
                if (!GwProtocol.Restart()) throw new Exception("Error: Restart()");
                fireMsgExit(true);
            }
            catch (Exception ex)
            {
                // Every failure lands here, including a missing parameter; there is no retry.
                fireMsgException(ex);
                fireMsgExit(false);
            }
        }
    }
}
