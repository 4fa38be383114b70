/*
 * Downloads a gateway project on a background thread. It reads and checks the gateway's version
 * through the protocol object, compiles the project data and writes it in blocks of up to 32
 * bytes, then restarts the gateway. After that it builds and uploads a remote web page, and sends
 * a mail settings file, the serialized project and, if enabled, network settings over FTP. Execute
 * chooses the data source, resets the result and progress object, and starts Worker, which runs
 * these stages in a fixed order. Progress is reported through MsgProgress and the outcome through
 * MsgExit. The compiled object and sending dictionaries are shared fields: the project stage fills
 * them and the remote stage reads them, so the remote stage must come after it. An exception in
 * any stage ends the run with MsgException followed by MsgExit(false).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Gateway.Protocols;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Gateway.Interfaces;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Common;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.Net.Events;
using System.IO;
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Download
{
    /// <summary>
    /// Logging events (debug, info, error, exception) come from the base class; the explicit
    /// interface events at the end route interface subscribers to those same base events.
    /// </summary>
    public class DMXGw3ProjectDownload : ETTLogEvents, IETTGwDownloadProject
    {
        #region const
        /// <summary>
        /// Sleep time in milliseconds after progress messages; Thread.Sleep takes milliseconds, so
        /// these pauses are very short.
        /// </summary>
        const int DELAY_ANZEIGE = 1;
        const int DELAY_FINISHED = 1;
        const int FLASH_START = 0;
        /// <summary>
        /// FTP target path for the page content produced by GatewayRemote.
        /// </summary>
        const string FILEPATH_INDEX_HTML = @"/http/remote/index.html";
        #endregion

        #region private member
        /// <summary>
        /// Must be set through Parameter before Execute; Execute hands it to Worker, which throws
        /// if it is null or of another type.
        /// </summary>
        DMXGw3ProjectDownloadParameter m_Parameter;
        /// <summary>
        /// One progress object reused by every fire method and updated in place; Execute creates it
        /// per run, so it must exist before any fire method runs while a MsgProgress subscriber is
        /// attached.
        /// </summary>
        EventBrasaNorProgress m_ProgressData;
        /// <summary>
        /// Outcome of the current run: Execute resets it to false and fireMsgExit sets it.
        /// </summary>
        Boolean m_Result;
        ETTLog m_Log;
        /// <summary>
        /// Created by WriteDownloadData and filled by the compiler. GatewayRemote passes it,
        /// together with m_SendingTable, to the remote XML builder, so both stay unset until the
        /// project stage has run.
        /// </summary>
        EKnxObjectDictionary m_KnxObjDict;
        EDmxSendingTableDict m_SendingTable;
        /// <summary>
        /// Holds the most recent exception reported by the FTP communicator once
        /// WriteEthernetSettings has subscribed to it.
        /// </summary>
        EventException m_FtpEventException;
        /// <summary>
        /// Source of project, DMX, mail and network data; Execute picks either the empty instance
        /// or the normal instance.
        /// </summary>
        DataConnector m_DataConnector;
        /// <summary>
        /// Chooses the empty data source in Execute and is also passed to the compiler and to the
        /// remote XML builder.
        /// </summary>
        bool m_EmptyProj;
        #endregion

        #region public member property
        public DMXGw3ProjectDownloadParameter Parameter { get => m_Parameter; set => m_Parameter = value; }
        /// <summary>
        /// Reads through Parameter, so Parameter must be set before this is used.
        /// </summary>
        public ETTTranslatedTextCollection Texte => Parameter.Texte;
        /// <summary>
        /// Gates only the DebugInfo setter; the other debug messages in this class are sent
        /// regardless of this flag.
        /// </summary>
        public bool EnableDebug { get; set; }
        #endregion

        #region ctor
        public DMXGw3ProjectDownload()
        {
            // All log lines in this class go to the shared log instance.
            m_Log = ETTLog.Instance;
            EnableDebug = false;
        }
        #endregion

        #region interface IDMXGw3ProjectDownload
        /// <summary>
        /// Raised once per run: with true after the last stage, or with false after an exception.
        /// </summary>
        public event EventHandler<EventBoolean> MsgExit;
        /// <summary>
        /// Every raise passes the same m_ProgressData instance, so a subscriber that keeps the
        /// argument will see later values change.
        /// </summary>
        public event EventHandler<EventBrasaNorProgress> MsgProgress;
        /// <summary>
        /// Delivers the generated page content before the upload to the gateway is attempted.
        /// </summary>
        public event EventHandler<EventString> IndexHtml;
        #endregion

        #region fire event
        /// <summary>
        /// Write-only sink: assigning a string forwards it as a debug message when EnableDebug is
        /// true and drops it otherwise.
        /// </summary>
        private string DebugInfo { set { if (EnableDebug) fireMsgDebug(value); } }

        /// <summary>
        /// Returns false when nobody is subscribed and true after raising the event.
        /// </summary>
        private Boolean fireIndexHtml(string _IndexHtml)
        {
            if (IndexHtml == null) return false;
            IndexHtml(this, new EventString(_IndexHtml));
            return true;
        }
        /// <summary>
        /// The result is stored before the subscriber check, so a waiting Execute returns it even
        /// when there are no listeners.
        /// </summary>
        private Boolean fireMsgExit(Boolean _Ok)
        {
            m_Result = _Ok;
            if (MsgExit == null) return false;
            MsgExit(this, new EventBoolean(_Ok));
            return true;
        }
        /// <summary>
        /// Translates the key through the text collection, refreshes the runtime and raises the
        /// event; the percentages are left as they were. Without subscribers nothing at all is
        /// updated.
        /// </summary>
        private Boolean fireMajorData(ETTTranslatedTextCollection _Texte, string _Info)
        {
            if (MsgProgress == null) return false;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MajorInfo = _Texte.Value(_Info);
            MsgProgress(this, m_ProgressData);
            return true;
        }
        private Boolean fireMinorData(ETTTranslatedTextCollection _Texte, string _Info)
        {
            if (MsgProgress == null) return false;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MinorInfo = _Texte.Value(_Info);
            MsgProgress(this, m_ProgressData);
            return true;
        }
        /// <summary>
        /// Like the overload above, but also sets the major percentage, for example key
        /// CompileGatewayProject with 15.
        /// </summary>
        private Boolean fireMajorData(ETTTranslatedTextCollection _Texte, string _MajorInfo, int _MajorProgress)
        {
            if (MsgProgress == null) return false;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MajorInfo = _Texte.Value(_MajorInfo);
            m_ProgressData.MajorProgress = _MajorProgress;
            MsgProgress(this, m_ProgressData);
            return true;
        }
        private Boolean fireMinorData(ETTTranslatedTextCollection _Texte, string _MinorInfo, int _MinorProgress)
        {
            if (MsgProgress == null) return false;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MinorInfo = _Texte.Value(_MinorInfo);
            m_ProgressData.MinorProgress = _MinorProgress;
            MsgProgress(this, m_ProgressData);
            return true;
        }
        /// <summary>
        /// Untranslated overloads take the text as given; GatewayProjekt uses the minor one with an
        /// empty string and 0 to clear the minor line.
        /// </summary>
        internal Boolean fireMajorData(string _MajorInfo, int _MajorProgress)
        {
            if (MsgProgress == null) return false;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MajorInfo = _MajorInfo;
            m_ProgressData.MajorProgress = _MajorProgress;
            MsgProgress(this, m_ProgressData);
            return true;
        }
        internal Boolean fireMinorData(string _MinorInfo, int _MinorProgress)
        {
            if (MsgProgress == null) return false;
            m_ProgressData.UpdateRuntime();
            m_ProgressData.MinorInfo = _MinorInfo;
            m_ProgressData.MinorProgress = _MinorProgress;
            MsgProgress(this, m_ProgressData);
            return true;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Fills _GwVersion in place through the protocol. A failed query is thrown as an exception
        /// instead of returned, so callers get either true or an exception.
        /// </summary>
        private bool ReadInfosFromGateway(ETTGwProtocol _GwProtocol, DMXGw3ProjectDownloadParameter _Parameter, ETTGwVersion _GwVersion)
        {
            if (!_GwProtocol.GetVersion(_GwVersion))
            {
                throw new Exception("ReadInfosFromGateway: Version konnte nicht abgefragt werden. " +
                    "Das native Gateway liefert wahrscheinlich keine Daten zurück.");
            }
            fireMsgInfo(string.Format("GatewayVersion = {0}.{1:00}", _GwVersion.Major, _GwVersion.Minor));
            return true;
        }
        /// <summary>
        /// Passes when the gateway version lies between VersionMin and VersionMax inclusive,
        /// compared by Value. A zero in either bound switches the check off. For example, with
        /// bounds 3 and 4 and a gateway Value of 5, the upper test fails, logs an error and returns
        /// false.
        /// </summary>
        private bool CheckGwVersion(DMXGw3ProjectDownloadParameter _Parameter, ETTGwVersion _GwVersion)
        {
            // Versionsprüfung ist nicht erforderlich und wird abgeschaltet
            if (_Parameter.VersionMin.Value == 0) return true;
            if (_Parameter.VersionMax.Value == 0) return true;

            if (_GwVersion.Value < _Parameter.VersionMin.Value)
            {
                fireMsgError(string.Format("_GwVersion.V{0} < _Parameter.VersionMin.V{1}", _GwVersion.ToString(), _Parameter.VersionMin.ToString()));
                return false;
            }
            if (_GwVersion.Value > _Parameter.VersionMax.Value)
            {
                fireMsgError(string.Format("_GwVersion.V{0} > _Parameter.VersionMax.V{1}", _GwVersion.ToString(), _Parameter.VersionMax.ToString()));
                return false;
            }
            return true;
        }
        private bool WriteDownloadStart(ETTGwProtocol _GwProtocol, DMXGw3ProjectDownloadParameter _Parameter)
        {
            return _GwProtocol.DownloadStart();
        }
        private bool WriteDownloadEnd(ETTGwProtocol _GwProtocol)
        {
            // Hands a newly constructed checksum object to the protocol's end command.
            return _GwProtocol.DownloadEnd(new ETTGwChecksum());
        }
        /// <summary>
        /// Compiles the project into address-tagged records, sorts them by start address and writes
        /// each one with WriteBytesToGateway. The dictionaries built here stay in fields for
        /// GatewayRemote.
        /// </summary>
        private bool WriteDownloadData(ETTGwProtocol _GwProtocol, DMXGw3ProjectDownloadParameter _Parameter)
        {
            List<ETTGwData> DlData = new List<ETTGwData>();

            // New dictionaries on every run, so a second Execute does not carry over earlier
            // compile results.
            m_KnxObjDict = new EKnxObjectDictionary();
            m_SendingTable = new EDmxSendingTableDict();

            DMXGw3CompilerGateway _Compiler = new DMXGw3CompilerGateway(m_KnxObjDict, m_SendingTable, m_EmptyProj);
            // Passing this lets the compiler call back into this object while it builds DlData.
            _Compiler.BuildDlData(DlData, this);

            #region Progress Update
            fireMajorData(_Parameter.Texte, "DownloadGatewayProject", 30);
            #endregion

            // Convert List to sortedList
            SortedList<int, ETTGwData> DlDictionary = new SortedList<int, ETTGwData>();
            foreach (ETTGwData kvp in DlData)
            {
                // The address is the sort key. Two records with the same address make Add throw
                // ArgumentException, which Worker turns into a failed run.
                DlDictionary.Add(kvp.Addr, kvp); //Adresse ist nummer
            }
            // Minor progress per record: with 3 records it reports 33, 66 and 100. With no records
            // the loop is skipped, so the division never runs.
            int ALength = DlDictionary.Count;
            int AnCount = 0;
            //Progress Update mit DLData
            foreach (KeyValuePair<int, ETTGwData> item in DlDictionary)
            {
                AnCount++;
                fireMinorData(Parameter.Texte, "DownloadGatewayProject", (int)(AnCount / (double)ALength * 100));
                // The boolean result can be ignored because a failed block throws instead of
                // returning false.
                WriteBytesToGateway(item.Value, _GwProtocol);
            }
            return true;
        }
        /// <summary>
        /// Splits one record into blocks of up to 32 bytes written at consecutive addresses. For 70
        /// bytes at 0x0100 it writes 32 at 0x0100, 32 at 0x0120 and 6 at 0x0140. An empty record
        /// writes nothing and returns true.
        /// </summary>
        private bool WriteBytesToGateway(ETTGwData _Data, ETTGwProtocol _GwProtocol)
        {
            int data_idx = _Data.Addr;
            List<Byte> remainBytes = _Data.Data;
            Int32 BytesToWrite = 0;
            Int32 BlockLen = 0;
            Int32 StartAddr = 0;
            Int32 BlockSize = 0;

            BytesToWrite = remainBytes.Count;
            BlockSize = 32;
            StartAddr = data_idx;
            Int32 LoopCnt = remainBytes.Count / BlockSize;
            int lc = 0;
            while (remainBytes.Count > 0)
            {
                lc++;
                // The last block takes whatever remains; a record of exactly 32 bytes is sent as
                // one full block.
                if (remainBytes.Count > BlockSize) BlockLen = BlockSize;
                else BlockLen = remainBytes.Count;



                // Lege Datenblöcke mit max. 32 Bytes im Gateway ab
                if (!_GwProtocol.DownloadData(new ETTGwData(StartAddr, remainBytes.GetRange(0, BlockLen).ToArray())))
                {
                    // The message shows the failing block's start address as four hex digits.
                    throw new Exception(string.Format("Fehler: Upload-Data! Addr=0x{0:X4}", StartAddr));
                }
                // Reduziere die Datenmenge und verschiebe den Startzeiger auf die Blockstartadresse
                remainBytes.RemoveRange(0, BlockLen);
                // Advances by the bytes just sent, so the next block starts directly after this
                // one in gateway memory.
                StartAddr += BlockLen;
            }
            return true;
        }
        /// <summary>
        /// Appends one channel item per DMX channel, walking the groups and their channels in list
        /// order. Duplicate channel numbers are not filtered, and the collection is not cleared
        /// first.
        /// </summary>
        private void BuildDmxData(ETTGwDmxChannelCollection ChannelCollection)
        {
            foreach (DmxGroupData g in m_DataConnector.GetDataRoot().DmxDataRoot.DmxGroupDataList)
            {

                foreach (DmxChannelData c in g.DmxChannelList)
                {
                    ETTGwDmxChannelDataItem dmxCollectionlItem = new ETTGwDmxChannelDataItem(c.ChannelNumber);
                    ChannelCollection.ChannelItems.Add(dmxCollectionlItem);
                }
            }
        }
        #endregion

        #region private Work
        /// <summary>
        /// Version stage: reads the gateway version, checks it against the configured bounds and
        /// throws if either step fails; major progress moves from 0 to 15.
        /// </summary>
        private void GatewayPruefung(DMXGw3ProjectDownloadParameter _Parameter, ETTGwProtocol _GwProtocol, ETTGwVersion _GwVersion)
        {
            #region Versionsprüfung
            fireMajorData(_Parameter.Texte, "ReadGatewayInfos", 0);//Gateway gefunden          
            bool result = ReadInfosFromGateway(_GwProtocol, _Parameter, _GwVersion);
            if (!result) throw new Exception("Error: ReadInfosFromGateway()");

            result = CheckGwVersion(_Parameter, _GwVersion);
            if (!result)
            {
                throw new Exception("GatewayPruefung: Die Version des nativen Gateways kann mit diesem Projektierungstool nicht kommunizieren. " +
                    "Ein Firmwaredownload kann das Problem lösen.");
            }


            fireMajorData(_Parameter.Texte, "ValidGatewayFound", 15);//Gateway valide; Projektierung wird entsprechend aufbereitet:
            Thread.Sleep(DELAY_ANZEIGE);
            #endregion
        }
        /// <summary>
        /// Project stage: the start, data and end commands run in that order, and the gateway is
        /// restarted only after all three succeed. Any false result throws. Major progress goes 15,
        /// then 30 inside WriteDownloadData, then 45.
        /// </summary>
        private void GatewayProjekt(DMXGw3ProjectDownloadParameter _Parameter, ETTGwProtocol _GwProtocol)
        {
            #region Projekt
            fireMajorData(_Parameter.Texte, "CompileGatewayProject", 15);//Projektierung wird entsprechend aufbereitet
            Thread.Sleep(DELAY_ANZEIGE);
            //Aufbereiten:
            bool result = WriteDownloadStart(_GwProtocol, _Parameter);
            if (!result) throw new Exception("Error: WriteDownloadStart()");

            // Also fills m_KnxObjDict and m_SendingTable, which GatewayRemote needs later.
            result = WriteDownloadData(_GwProtocol, _Parameter);
            if (!result) throw new Exception("Error: WriteDownloadData()");

            result = WriteDownloadEnd(_GwProtocol);
            if (!result) throw new Exception("Error: WriteDownloadEnd()");

            fireMajorData(_Parameter.Texte, "DownloadGatewayProject", 45);//Gatewayprojekt hochladen
            fireMinorData("", 0);
            Thread.Sleep(DELAY_ANZEIGE);
            // Restart is issued only after the end command has succeeded; a failed restart stops
            // the run before the remote stage.
            result = _GwProtocol.Restart();
            if (!result) throw new Exception("Error: Restart()");
            #endregion
        }
        /// <summary>
        /// Remote stage: turns the remote data and the compiled dictionaries into XML, has the
        /// builder render the page, raises IndexHtml with it and uploads it over FTP. The builder's
        /// messages are forwarded to this object's log events.
        /// </summary>
        private void GatewayRemote(DMXGw3ProjectDownloadParameter _Parameter)
        {
            #region Remote
            #region LogData
            string myclass = this.GetType().Name;
            // A StackFrame created without arguments describes the current method, which supplies
            // the method name for the log prefixes.
            string mymethod = new System.Diagnostics.StackFrame().GetMethod().Name;
            string s = String.Empty;
            s = string.Format("{0}::{1} {2}", myclass, mymethod, "Informationen für index.html-Erstellung lesen");
            m_Log.WriteLine(ETTLogLevel.Info, s);
            #endregion

            #region XML-Projektdata
            fireMajorData(_Parameter.Texte, "CompileGatewayRemote", 45);//Visualisierung wird entsprechend aufbereitet
            fireMinorData(_Parameter.Texte, "CompileGatewayRemote", 0);
            // Relies on the dictionaries created in WriteDownloadData; if this ran before the
            // project stage, they would still be unset.
            string xmldata = _Parameter.RemoteData.GetXmlData(m_KnxObjDict, m_SendingTable, m_EmptyProj);


            #endregion

            #region LogData
            s = string.Format("{0}::{1} {2}", myclass, mymethod, "index.html erzeugen");
            m_Log.WriteLine(ETTLogLevel.Info, s);
            #endregion
            #region index.htmlerzeugen und transferieren...
            DMXGate3RemoteBuilder builder = new DMXGate3RemoteBuilder();
            builder.MsgDebug += EventHandler_MsgDebug;
            builder.MsgInfo += EventHandler_MsgInfo;
            builder.MsgError += EventHandler_MsgError;
            builder.MsgException += EventHandler_MsgException;
            builder.Translator = _Parameter.Translator;
            string mycontent = builder.Execute(xmldata);
            // Listeners receive the content before the upload, even if the upload fails
            // afterwards.
            fireIndexHtml(mycontent);
            Thread.Sleep(DELAY_ANZEIGE);
            #endregion LogData
            s = string.Format("{0}::{1} {2}", myclass, mymethod, "'index.html' in den XPortPro (herunter-) laden");
            m_Log.WriteLine(ETTLogLevel.Info, s);

            #region FTP mit Projektdaten
            fireMajorData(_Parameter.Texte, "DownloadGatewayRemote", 70);//Visualisierung aktualisieren
            fireMinorData(_Parameter.Texte, "DownloadGatewayRemote", 100);
            // A false result is logged and turned into an exception, which stops the run before
            // the FTP stage.
            if (!_Parameter.FtpCommunicator.WriteFile(FILEPATH_INDEX_HTML, mycontent))
            {
                s = string.Format("{0}::{1} ERROR FTP.WriteFile()", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name);
                m_Log.WriteLine(ETTLogLevel.Info, s);
                throw new Exception(s);
            }
            Thread.Sleep(DELAY_ANZEIGE);
            #endregion

            s = string.Format("{0}::{1} {2}", myclass, mymethod, "Beendet.");
            m_Log.WriteLine(ETTLogLevel.Info, s);
            #endregion
        }
        /// <summary>
        /// Alle Daten, die zusammen mit dem XPort Pro auf dem Netzwerk angeboten werden bzw. ausgeführt werden
        /// sollen übertragen werden. Sollte es zu Ausnahmen kommen können diese Daten nicht abgelegt worden sein
        /// </summary>
        private void GatewayFtp(DMXGw3ProjectDownloadParameter Parameter)
        {
            // FTP stage: mail settings, project file and network settings are sent in that order,
            // with minor progress at 0, 33, 66 and then 100. An exception in one step skips the
            // steps after it.
            fireMajorData(Parameter.Texte, "DownloadFtpData", 80);
            fireMinorData(Parameter.Texte, "TRANSFERING_MAIL_SETTINGS", 0);
            WriteMailFtp(Parameter);
            fireMinorData(Parameter.Texte, "TRANSFERING_PROJECT_FILE", 33);
            WriteProjectFileFtp(Parameter);
            fireMinorData(Parameter.Texte, "TRANSFERING_ETHERNET_SETTINGS", 66);
            WriteEthernetSettings(Parameter);

            fireMinorData(Parameter.Texte, "DownloadFtpData", 100);
        }
        protected void EventHandler_MsgErrorFtp(object sender, EventException e)
        {
            // Replaces any exception stored earlier, so only the latest one is kept.
            m_FtpEventException = e;
        }
        /// <summary>
        /// Schreibt die allgemeinen Netzwerkeinstellungen nach der alten XCR-Konvention. Bei Nichtverwendung steht eine komplette Netzwerkeinstellung
        /// im ersten index.html-Download zur Verfügung und ein Datenbankupdate ist hier nicht mehr von Nöten.
        /// </summary>
        /// <param name="Parameter">ETT-Parameter</param>
        private void WriteEthernetSettings(DMXGw3ProjectDownloadParameter Parameter)
        {
            // zu diesem Zeitpunkt befindet sich der Dateneintrag bereits in der DB und muss nicht aktualisiert werden....
            string myroot = System.AppDomain.CurrentDomain.BaseDirectory;
            string mymessage = string.Empty;
            string s = String.Format("{0}::{1} {2}{3}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, myroot, "xport_pro_interface.xcr");
            m_Log.WriteLine(ETTLogLevel.Info, s);

            // The template is read from the application base directory; a missing file throws and
            // fails the run.
            string xcrcontent = System.IO.File.ReadAllText(string.Format("{0}{1}", myroot, "xport_pro_interface.xcr"));
            // From here on, exceptions reported by the FTP communicator are stored in
            // m_FtpEventException.
            Parameter.FtpCommunicator.MsgException += EventHandler_MsgErrorFtp;
            var pdata = this.m_DataConnector.GetDataRoot().ProjData;
            //syntaktische Korrektheit prüfen, s. EttCore und UnitTest vom 14.05.2021-2
            mymessage = pdata.GatewaySettings_Name;
            // An invalid name is replaced by its cleaned form and the change is logged; a valid
            // name is used unchanged as the hostname.
            if (!StringUtil.CheckName(pdata.GatewaySettings_Name))
            {
                mymessage = StringUtil.CleanName(pdata.GatewaySettings_Name);
                m_Log.WriteLine(ETTLogLevel.Info,
                    string.Format("DMXGw3ProjectDownload::WriteEthernetSettings Hostname angepasst: {0} -> {1}",
                    pdata.GatewaySettings_Name, mymessage));
            }
            // When transmission is off, the template is read but nothing is sent, and the method
            // returns normally.
            bool transmit = pdata.GatewaySettings_Transmit;

            if (transmit)
            {
                // Fills the template placeholders: the boolean flags become enable or disable, and
                // an empty IP, mask or gateway field falls back to a fixed default.
                xcrcontent = xcrcontent
                    .Replace("{bootp}", (pdata.GatewaySettings_BootP) ? "enable" : "disable")
                    .Replace("{dhcp}", (pdata.GatewaySettings_Dhcp) ? "enable" : "disable")
                    .Replace("{ip}", (pdata.GatewaySettings_IpAddress == string.Empty) ? "192.168.200.123" : pdata.GatewaySettings_IpAddress)
                    .Replace("{mask}", (pdata.GatewaySettings_SubnetMask == string.Empty) ? "255.255.255.0" : pdata.GatewaySettings_SubnetMask)
                    .Replace("{gateway}", (pdata.GatewaySettings_Gateway == string.Empty) ? "192.168.200.1" : pdata.GatewaySettings_Gateway)
                    .Replace("{hostname}", mymessage);

                m_Log.WriteLine(ETTLogLevel.Info, string.Format("DMXGw3ProjectDownload::WriteEthernetSettings XML-content: \r\n {0}", xcrcontent));

                // A separate XCR client that reuses the FTP communicator's address, credentials
                // and authentication setting.
                ETTXcrCommunicator myclient = new ETTXcrCommunicator();
                myclient.IPAddr = Parameter.FtpCommunicator.IPAddr;
                myclient.User = Parameter.FtpCommunicator.User;
                myclient.Password = Parameter.FtpCommunicator.Password;
                myclient.UseAuthentication = Parameter.FtpCommunicator.UseAuthentication;
                myclient.MsgException += xcr_MsgException;
                myclient.MsgDebug += xcr_MsgDebug;
                myclient.XcrResult += xcr_XcrResult;

                // transmit is reused for the write result; false is logged and thrown.
                transmit = myclient.Write(xcrcontent);
                if (!transmit)
                {
                    s = string.Format("{0}::{1} ERROR FTP.WriteFile('xport_pro.xcr')", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name);
                    m_Log.WriteLine(ETTLogLevel.Info, s);
                    throw new Exception("Error: write 'xport_pro.xcr'!");
                }
            }
        }

        /// <summary>
        /// Reports the overall result first and then each result line, all as debug messages.
        /// </summary>
        private void xcr_XcrResult(object sender, EventXcrResult e)
        {
            fireMsgDebug("ETTXcrCommunicator: " + ((e.Ok) ? "Ok" : "Fehler"));
            foreach (var item in e.Result)
            {
                fireMsgDebug(item);
            }
            return;
        }

        private void xcr_MsgDebug(object sender, EventString e)
        {
            fireMsgDebug(e.Text);
        }

        private void xcr_MsgException(object sender, EventException e)
        {
            // Forwards the client's exception without ending the run; only a false result from
            // Write stops it.
            fireMsgException(e.Value);
        }

        /// <summary>
        /// Überträgt die serialisierte Projektdatei auf den XPort/Pro-Server.
        /// </summary>
        /// <param name="Parameter">ETT Data</param>
        private void WriteProjectFileFtp(DMXGw3ProjectDownloadParameter Parameter)
        {
            string s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "Start...");
            m_Log.WriteLine(ETTLogLevel.Info, s);

            DataRoot dataroot = m_DataConnector.GetDataRoot();
            Serializer mydata = new Serializer();
            MemoryStream strm = new MemoryStream();
            // The out argument receives the stream produced by the serializer, which holds the
            // whole data root.
            mydata.Serialize(dataroot, out strm);

            // Uploaded as /ProjectFile.proj at the FTP root; a failed upload is logged and thrown.
            if (!Parameter.FtpCommunicator.WriteFile("/ProjectFile.proj", strm))
            {
                s = string.Format("{0}::{1} ERROR FTP.WriteFile()", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name);
                m_Log.WriteLine(ETTLogLevel.Info, s);
                throw new Exception(s);
            }
        }
        /// <summary>
        /// Erstellt die Datei für den Netzwerkemailversand innerhalb des XPort.
        /// </summary>
        /// <param name="Parameter">ETT-Data</param>
        private void WriteMailFtp(DMXGw3ProjectDownloadParameter Parameter)
        {
            string myroot = System.AppDomain.CurrentDomain.BaseDirectory;
            string mymessage = string.Empty;
            string s = String.Format("{0}::{1} {2}{3}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, myroot, "XportEmailDataTemplate.txt");
            m_Log.WriteLine(ETTLogLevel.Info, s);

            // The template is read from the application base directory; a missing file throws
            // before anything is uploaded.
            string mailcontent = System.IO.File.ReadAllText(string.Format("{0}{1}", myroot, "XportEmailDataTemplate.txt"));

            var mylist = this.m_DataConnector.GetDataRoot().EMailDatas.EMailSettingArray;
            // Placeholder numbers are 1-based: entry 0 fills {server1}, {user1} and so on, and the
            // doubled braces in the format produce literal braces. Empty text fields become
            // <empty>, port and delay are written as numbers, and placeholders with no matching
            // entry stay in the text unchanged.
            for (int idx = 0; idx < mylist.Length; idx++)
            {
                //Parameter aufgrund der Sonderbehandlung im Template überschreiben/korrigieren...
                mailcontent = mailcontent
                    .Replace(string.Format("{{server{0}}}", idx + 1), (mylist[idx].Host == string.Empty) ? "<empty>" : mylist[idx].Host)
                    .Replace(string.Format("{{user{0}}}", idx + 1), (mylist[idx].User == string.Empty) ? "<empty>" : mylist[idx].User)
                    .Replace(string.Format("{{password{0}}}", idx + 1), (mylist[idx].Password == string.Empty) ? "<empty>" : mylist[idx].Password)
                    .Replace(string.Format("{{port{0}}}", idx + 1), System.Convert.ToString(mylist[idx].Port))
                    .Replace(string.Format("{{sender{0}}}", idx + 1), (mylist[idx].Sender == string.Empty) ? "<empty>" : mylist[idx].Sender)
                    .Replace(string.Format("{{receiver{0}}}", idx + 1), (mylist[idx].Receiver == string.Empty) ? "<empty>" : mylist[idx].Receiver)
                    .Replace(string.Format("{{subject{0}}}", idx + 1), (mylist[idx].Subject == string.Empty) ? "<empty>" : mylist[idx].Subject)
                    .Replace(string.Format("{{delay{0}}}", idx + 1), System.Convert.ToString(mylist[idx].MinDelay));
            }

            // On failure the template path is logged first, and then a separate message is thrown.
            if (!Parameter.FtpCommunicator.WriteFile("/XPortProEMailData.txt", mailcontent))
            {
                s = string.Format("{0}::{1} ERROR: {2}{3}",
                    this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, myroot, "XportEmailDataTemplate.txt");
                m_Log.WriteLine(ETTLogLevel.Info, s);
                s = string.Format("{0}::{1} ERROR FTP.WriteFile()", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name);
                throw new Exception(s);
            }
        }
        /// <summary>
        /// Wichtig: GatewaySection und ProductInfo wird während des Downloadprozesses vom Gateway geholt. Dies ist vorher nicht nötig, da die bisherige
        /// Vorverarbeiten keines dieser Parameter verwendet.
        /// </summary>
        /// <param name="_Parameter"></param>
        private void Worker(Object _Parameter)
        {
            DateTime ProgressUpdateTime = DateTime.Now;

            DMXGw3ProjectDownloadParameter Parameter = null;
            ETTGwProtocol GwProtocol = null;
            ETTGwVersion GwVersion = null;

            try
            {
                // Runs on the thread started by Execute; a missing or wrongly typed argument
                // throws here and ends in MsgExit(false).
                Parameter = _Parameter as DMXGw3ProjectDownloadParameter;
                if (Parameter == null) throw new Exception("no _Parameter");

                //brauche ich später noch um Gateway zu erkennen...
                GwVersion = new ETTGwVersion();
                // The protocol talks through the HTTP communicator using the configured checksum
                // type, and its messages are forwarded to this object's log events.
                GwProtocol = new ETTGwProtocol(Parameter.ChecksumType, Parameter.HttpCommunicator);
                GwProtocol.MsgException += EventHandler_MsgException;
                GwProtocol.MsgError += EventHandler_MsgError;
                GwProtocol.MsgInfo += EventHandler_MsgInfo;
                GwProtocol.MsgDebug += EventHandler_MsgDebug;
                // The stages run in order: version check, project download with restart, remote
                // page, then FTP files. Each one throws on failure, so the later stages do not
                // run.
                GatewayPruefung(Parameter, GwProtocol, GwVersion);
                string s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "GatewayPrüfung abgeschlossen.");
                m_Log.WriteLine(ETTLogLevel.Info, s);

                s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "Projektdownload wird gestartet.");
                m_Log.WriteLine(ETTLogLevel.Info, s);
                GatewayProjekt(Parameter, GwProtocol);
                s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "Projektdownload abgeschlossen.");
                m_Log.WriteLine(ETTLogLevel.Info, s);

                s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "Remotedownload wird gestartet.");
                m_Log.WriteLine(ETTLogLevel.Info, s);
                GatewayRemote(Parameter);
                s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "Remotedownload abgeschlossen.");
                m_Log.WriteLine(ETTLogLevel.Info, s);


                s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "FtpDownload wird gestartet.");
                m_Log.WriteLine(ETTLogLevel.Info, s);
                GatewayFtp(Parameter);
                s = String.Format("{0}::{1} {2}", this.GetType().Name, new System.Diagnostics.StackFrame().GetMethod().Name, "FtpDownload abgeschlossen.");
                m_Log.WriteLine(ETTLogLevel.Info, s);

                Thread.Sleep(DELAY_FINISHED);
                // On completion both bars are set to 100 before MsgExit(true).
                fireMajorData(Parameter.Texte, "DownloadFinished", 100);
                fireMinorData(Parameter.Texte, "DownloadFinished", 100);
                fireMsgExit(true);
            }
            catch (Exception ex)
            {
                // Every failure, including a missing Parameter, is reported as an exception and
                // then as a false exit; nothing escapes the worker thread.
                fireMsgException(ex);
                fireMsgExit(false);
            }
        }
        #endregion

        #region public Execute
        /// <summary>
        /// Picks the data source, resets the result and progress, and starts Worker on a new
        /// thread. With _Wait true it joins and returns the run's result. With false it returns
        /// m_Result right after starting, which is the reset false unless the worker has already
        /// finished; in that case the outcome comes through MsgExit.
        /// </summary>
        public Boolean Execute(Boolean _Wait, bool emptyProj)
        {
            m_EmptyProj = emptyProj;
            if (m_EmptyProj)
            {
                // For an empty project the empty data instance is used, and m_EmptyProj also
                // reaches the compiler and the XML builder.
                m_DataConnector = DataConnector.GetEmptyInstance();
            }
            else
            {
                m_DataConnector = DataConnector.GetInstance();
            }



            m_Result = false;
            m_ProgressData = new EventBrasaNorProgress();

            ParameterizedThreadStart _ParameterizedThreadStart = new ParameterizedThreadStart(Worker);
            Thread _Thread = new Thread(_ParameterizedThreadStart);
            _Thread.Start(m_Parameter);
            if (_Wait) _Thread.Join();
            return m_Result;
        }
        public Boolean Execute(bool emptyProj)
        {
            // Overload that returns right away without waiting for the worker.
            return Execute(false, emptyProj);
        }
        #endregion

        #region explicite Event Interface
        /// <summary>
        /// Interface subscriptions attach to the base class events, the same ones fed by the
        /// fireMsg methods and by the forwarded protocol and builder handlers.
        /// </summary>
        event EventHandler<EventString> IETTGwDownloadProject.MsgDebug
        {
            add { base.MsgDebug += value; }
            remove { base.MsgDebug -= value; }
        }
        event EventHandler<EventString> IETTGwDownloadProject.MsgInfo
        {
            add { base.MsgInfo += value; }
            remove { base.MsgInfo -= value; }
        }
        event EventHandler<EventString> IETTGwDownloadProject.MsgError
        {
            add { base.MsgError += value; }
            remove { base.MsgError -= value; }
        }
        event EventHandler<EventException> IETTGwDownloadProject.MsgException
        {
            add { base.MsgException += value; }
            remove { base.MsgException -= value; }
        }
        #endregion
    }
}
