/*
 * Runs the device side of a project synchronisation with ETS over UDP and TCP, and only does so
 * when the project is exportable. A UDP listener answers the first discovery request from each
 * client GUID with device metadata and starts one shared TCP server. TCP messages from a
 * registered GUID then move through a small state machine. SyncRequest returns the local group
 * addresses, ranges and objects as text. ProjectDataSrv replaces the local KNX ranges, addresses
 * and object settings with the received data. Confirm or Canceled ends the session and closes both
 * servers, while progress and status texts go to the IEtsSync view and project data is read and
 * written through the DataConnector singletons.
 */
namespace WelraTia.Ett.Logic.Presenter
{
    #region USING

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Net;

    using ZALNOVIO.ETT.Core;
    using ZALNOVIO.ETT.Core.Logging;
    using ZALNOVIO.ETT.Language;

    using WelraTia.Ett.Net;
    using WelraTia.Ett.Common;
    using WelraTia.Ett.EtsConnector;
    using WelraTia.Ett.Logic.GuiInterfaces;
    using WelraTia.Ett.Data;
    using WelraTia.Ett.Data.General;
    using WelraTia.Ett.Data.Dmx;
    using WelraTia.Ett.Data.Knx;

    #endregion

    /// <summary>
    /// Holds the state of one sync session, which all the network handlers below share: the
    /// registered client GUIDs, both servers and the progress counter.
    /// </summary>
    public class EtsSyncPresenter
    {
        #region FIELDS

        /// <summary>
        /// GUIDs of clients whose UDP discovery was answered; a TCP message reaches ProcessIncMsg
        /// only when its UniqueID is in this list. Entries are added under m_SyncLock.
        /// </summary>
        List<Guid> UdpClientGuids = new List<Guid>();

        /// <summary>
        /// Progress value passed to the view; each handled step adds 10 to it, and nothing in this
        /// class resets it between steps.
        /// </summary>
        Int32 progress = 0;

        IEtsSync m_View;

        /// <summary>
        /// Created only on the first accepted UDP request and reused for every later client, so it
        /// keeps the address it was started with from that first sender.
        /// </summary>
        TcpServer m_TcpServer;
        UdpServerImpl m_UdpServerImpl;

        UdpServerImpl.DelMessage m_DelUdpMessage;
        TcpServer.DelMessage m_DelMessageTcp;

        Byte[] m_UniqueID;

        /// <summary>
        /// Guards the check-and-register step of UDP handling, so that one GUID is added once and
        /// the TCP server is created once.
        /// </summary>
        private readonly object m_SyncLock = new object();

        ETTLog m_Logger;
        MainLogic m_MainLogic;

        DataConnector m_DCon;

        #endregion FIELDS

        /// <summary>
        /// Fetches the MainLogic, logger and DataConnector singletons and hands translated status
        /// texts to the view; no socket is opened here, that starts with Initialize.
        /// </summary>
        public EtsSyncPresenter(IEtsSync view)
        {
            this.m_MainLogic = (MainLogic)MainLogic.GetInstance;
            this.m_Logger = ETTLog.Instance;

            this.m_View = view;
            TranslateOtherText();

            m_DCon = DataConnector.GetInstance();
        }

        /// <summary>
        /// Opens the UDP listener only when MainLogic reports the project as exportable; otherwise
        /// the user sees a notification and no server is started.
        /// </summary>
        public void Initialize()
        {
            if (this.m_MainLogic.Exportable == true)
            {
                this.StartSync();
            }
            else
            {
                this.m_View.ShowNotification(NotifyHelper.Translate("CHECK_YOUR_PROJECT"),
                                             NotifyHelper.Translate("CHECK_YOUR_PROJECT_CAPTION"));
            }
        }

        /// <summary>
        /// Registers every status text key later passed to NotifyHelper.Translate for RefreshInfo,
        /// under the region and text names given in the final call.
        /// </summary>
        internal void TranslateOtherText()
        {
            ETTTranslatedTextCollection translations = new ETTTranslatedTextCollection();
            translations.Add("Waiting_for_connection.");
            translations.Add("Incoming_message_on_UDP.");
            translations.Add("Incoming_message_on_TCP.");
            translations.Add("Processing_incoming_message.");
            translations.Add("Process_finished._All_data_synchronised.");
            translations.Add("Gathering_project_data.");
            translations.Add("Closing_connection.");
            translations.Add("Connection_closed.");
            translations.Add("Connection_failure.");

            this.m_View.TranslateInfoTexte(translations, "EtsSyncRegion", "EtsSyncText");
        }

        /// <summary>
        /// Puts the view back to 0 with the waiting text and (re)opens the UDP listener; nothing
        /// further happens until a discovery datagram arrives.
        /// </summary>
        public void StartSync()
        {
            this.m_View.RefreshInfo(0, NotifyHelper.Translate("Waiting_for_connection."));

            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            ListenOnUdp();
        }

        /// <summary>
        /// Either server may still be null here, because the TCP server only exists after the first
        /// accepted UDP request, so each is checked before closing. The view ends at 100 whatever
        /// the progress counter holds.
        /// </summary>
        public void CloseConnection()
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "ErrorTrace2.");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            this.m_View.RefreshInfo(progress += 10, NotifyHelper.Translate("Closing_connection."));
            if (m_UdpServerImpl != null)
                m_UdpServerImpl.CloseConnection();
            if (m_TcpServer != null)
                m_TcpServer.CloseConnection();
            this.m_View.RefreshInfo(100, NotifyHelper.Translate("Connection_closed."));

        }

        /// <summary>
        /// Closes any earlier listener before creating a new one, so a repeated StartSync does not
        /// keep the old server on port 43435. StartServer returns null on success; any other value
        /// is an error text that is logged and shown as Connection_failure.
        /// </summary>
        void ListenOnUdp()
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "UdpServer schließen und neu öffnen.");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            if (m_UdpServerImpl != null)
                m_UdpServerImpl.CloseConnection();

            m_UdpServerImpl = new UdpServerImpl();

            m_DelUdpMessage = new UdpServerImpl.DelMessage(IncommingMessageUdp);

            string result = m_UdpServerImpl.StartServer(43435, m_DelUdpMessage);

            if (result != null)
            {
                this.m_Logger.WriteLine(ETTLogLevel.Error, result);
                this.m_View.RefreshInfo(0, NotifyHelper.Translate("Connection_failure."));
            }
        }

        /// <summary>
        /// Handles a UDP discovery datagram. Only messages with Ack set and ComStatus Empty are
        /// considered, and each client GUID is answered once; repeats and all other messages are
        /// dropped silently. The answer is the incoming message itself, with status Processing and
        /// the device metadata as text, sent back to the sender's address on port 43436. The return
        /// value is always null.
        /// </summary>
        private String IncommingMessageUdp(IPAddress address, Int32 port, Byte[] msg)
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            MessageGateUdp incMsg = MessageGateUdp.BuildIncomingMessage(msg);

            if (incMsg.Ack == true && incMsg.ComStatus == ComState.Empty)
            {
                // Only first request is handled
                Guid guid = new Guid(incMsg.UniqueID);

                // The Contains check, the Add and the TCP start sit in one lock, so two
                // discoveries arriving together cannot both pass the check for the same GUID.
                lock (m_SyncLock)
                {
                    if (!UdpClientGuids.Contains(guid))
                    {
                        UdpClientGuids.Add(guid);

                        this.m_View.RefreshInfo(10, String.Format("{0}\n{1}",
                                                NotifyHelper.Translate("Incoming_message_on_UDP."), guid.ToString()));

                        m_UniqueID = incMsg.UniqueID;

                        String metaData = this.BuildBaseMetaData();

                        // ggf TCP starten
                        if (m_TcpServer == null)
                        {
                            m_DelMessageTcp = new TcpServer.DelMessage(this.IncommingMessageTcp);

                            m_TcpServer = new TcpServer();
                            // Started with the address of the sender whose discovery first got
                            // here and TCP port 43437; later clients reuse this server.
                            m_TcpServer.StartServer(address, 43437, m_DelMessageTcp);
                        }

                        incMsg.ComStatus = ComState.Processing;

                        this.m_Logger.WriteLine(ETTLogLevel.Debug, metaData);

                        incMsg.Text = metaData;

                        UdpClientImpl udpC = new UdpClientImpl();
                        udpC.Send(incMsg.GetMsgAsBytes(), address, 43436);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Handles one TCP message. A UniqueID not registered through UDP gets an Ack false reply
        /// with status Failure and text "UUID ungültig.". When ProcessIncMsg returns null (after
        /// Confirm or Canceled) null is passed back, so no reply bytes are produced.
        /// </summary>
        Byte[] IncommingMessageTcp(IPAddress address, Int32 port, Byte[] msg)
        {
            this.m_View.RefreshInfo(progress += 10, NotifyHelper.Translate("Incoming_message_on_TCP."));

            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            MessageGateTcp incMsg = MessageGateTcp.BuildIncomingMessage(msg, false);

            MessageGateTcp outMsg = null;

            if (this.UdpClientGuids.Contains(new Guid(incMsg.UniqueID)))
            {
                outMsg = this.ProcessIncMsg(incMsg);
            }
            else
            {
                outMsg = new MessageGateTcp();
                outMsg.Ack = false;
                outMsg.ComStatus = ComState.Failure;
                outMsg.Text = "UUID ungültig.";

                this.m_Logger.WriteLine(ETTLogLevel.Debug, outMsg.Text);
            }

            if (outMsg == null)
                return null;

            return outMsg.GetMsgAsBytes();
        }

        /// <summary>
        /// Maps the incoming status to the reply. If the incoming message has Ack false, the TCP
        /// server is closed and a ConFailure reply is returned at once. A status not listed in the
        /// switch gets a reply that carries only the UniqueID.
        /// </summary>
        private MessageGateTcp ProcessIncMsg(MessageGateTcp message)
        {
            this.m_View.RefreshInfo(progress += 10, NotifyHelper.Translate("Processing_incoming_message."));
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "Eingehende Nachricht verarbeiten.");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            MessageGateTcp outMsg = new MessageGateTcp();
            outMsg.UniqueID = message.UniqueID;

            if (message.Ack == false)
            {
                outMsg.ComStatus = ComState.ConFailure;
                m_TcpServer.CloseConnection();
                return outMsg;
            }

            switch (message.ComStatus)
            {
                case ComState.SyncRequest:
                    this.m_Logger.WriteLine(ETTLogLevel.Debug, String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "SyncRequest"));

                    // The reply carries the whole local project as text with status ProjectData
                    // and Ack true, built by GatherProjectData.
                    outMsg.ComStatus = ComState.ProjectData;
                    this.m_View.RefreshInfo(progress += 10, NotifyHelper.Translate("Gathering_project_data."));
                    outMsg.Text = GatherProjectData();
                    this.m_View.RefreshInfo(progress += 10, NotifyHelper.Translate("WAITING_FOR_ETS"));
                    outMsg.Ack = true;
                    break;

                case ComState.ProjectDataSrv:
                    this.m_Logger.WriteLine(ETTLogLevel.Debug, String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "ProjectDataSrv"));

                    this.m_View.EnableCloseButton = false;
                    // UpdateProjectData replaces outMsg, UniqueID included. On success the status
                    // becomes Processing; on failure it keeps Canceled with Ack false. The DMX and
                    // KNX trees are refreshed in both cases.
                    outMsg = this.UpdateProjectData(message);
                    if (outMsg.Ack)
                        outMsg.ComStatus = ComState.Processing;

                    MainLogic.GetInstance.RefreshDmxTree();
                    MainLogic.GetInstance.RefreshKnxTree();
                    break;

                case ComState.Confirm:
                    // The Confirm text carries the final metadata, which is stored into
                    // EtsBaseData before both servers close; null means no reply is sent.
                    this.UpdateBaseData(message.Text);

                    this.m_View.EnableCloseButton = false;
                    this.m_View.EnableOkButton = true;

                    this.m_Logger.WriteLine(ETTLogLevel.Debug, String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "ConfirmCl"));

                    m_UdpServerImpl.CloseConnection();
                    m_TcpServer.CloseConnection();

                    outMsg = null;
                    this.m_View.RefreshInfo(100, NotifyHelper.Translate("Process_finished._All_data_synchronised."));
                    break;

                case ComState.Canceled:
                    // Canceled lets the user close the dialog again, keeps OK disabled, closes
                    // both servers and shows the cancel text in red at 0.
                    this.m_View.EnableCloseButton = true;
                    this.m_View.EnableOkButton = false;

                    this.m_Logger.WriteLine(ETTLogLevel.Debug, String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "Canceled"));

                    m_UdpServerImpl.CloseConnection();
                    m_TcpServer.CloseConnection();

                    outMsg = null;
                    this.m_View.RefreshRedInfo(0, NotifyHelper.Translate("PROCESS_CANCELED"));
                    break;
            }

            // The literal "null" is logged when no reply is returned.
            String outMsStatus = "null";

            if (outMsg != null)
            {
                outMsStatus = outMsg.ComStatus.ToString();
            }

            information = String.Format("{0}::{1} {2}",
                                GetType().Name, new StackFrame().GetMethod().Name, "Eingehende: " + message.ComStatus.ToString() + " Ausgehend: " + outMsStatus);
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            return outMsg;
        }

        /// <summary>
        /// Parses the metadata text by writing it into a MemoryStream and rewinding it, then copies
        /// device ID, timestamp, description, project name and name into EtsBaseData. Position must
        /// go back to 0 because the writer leaves it at the end, and ReadFromStream would otherwise
        /// start there. Any exception is logged and swallowed, so fields assigned before the
        /// failure stay changed and the Confirm step still completes.
        /// </summary>
        private void UpdateBaseData(String p)
        {
            try
            {
                BMSyncData metaData = new BMSyncData();

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
                sw.Write(p);
                sw.Flush();
                ms.Position = 0;

                metaData.ReadFromStream(ms);

                EtsData base1 = this.m_DCon.GetDataRoot().EtsBaseData;

                base1.UnaryDeviceID = metaData.BN.BaseMetaData.BaseData.UnaryDeviceID;
                base1.SyncTimeStamp = metaData.BN.BaseMetaData.BaseData.SyncTimeStamp;
                base1.Description = metaData.BN.BaseMetaData.MetaData.Device.Description;
                base1.ProjectName = metaData.BN.BaseMetaData.MetaData.ETS.Database.ProjectName;
                base1.Name = metaData.BN.BaseMetaData.MetaData.Device.Name;
            }
            catch
            {
                this.m_Logger.WriteLine(ETTLogLevel.Error, GetType().Name +
                            new StackFrame().GetMethod().Name +
                            "Fehler beim Erstellen von BaseData.");
            }
        }

        /// <summary>
        /// Builds the metadata text sent in the UDP reply from EtsBaseData. It marks the format as
        /// version 1.0 and renders the physical address as area.line.device.
        /// </summary>
        private string BuildBaseMetaData()
        {
            BMSyncData metaData = new BMSyncData();

            DataRoot root = this.m_DCon.GetDataRoot();

            metaData.BN.BaseMetaData.BaseData.KNXManufacturerID = Convert.ToInt32(root.EtsBaseData.KNXManufacturerID);
            metaData.BN.BaseMetaData.BaseData.KNXAppNumber = Convert.ToInt32(root.EtsBaseData.KNXAppNumber);
            metaData.BN.BaseMetaData.BaseData.KNXAppVersion = Convert.ToInt32(root.EtsBaseData.KNXAppVersion);
            metaData.BN.BaseMetaData.BaseData.UnaryDeviceID = root.EtsBaseData.UnaryDeviceID;
            metaData.BN.BaseMetaData.BaseData.SyncTimeStamp = root.EtsBaseData.SyncTimeStamp;

            metaData.BN.BaseMetaData.MetaData.Device.Name = root.EtsBaseData.Name;
            metaData.BN.BaseMetaData.MetaData.Device.Description = root.EtsBaseData.Description;
            metaData.BN.BaseMetaData.VersionMajor = 1;
            metaData.BN.BaseMetaData.VersionMinor = 0;

            ushort physAddress = this.m_DCon.PhysicalAddress;

            // The top 4 bits give the area, the next 4 the line and the low 8 the device; for
            // example 0x1203 gives 1, 2 and 3, written as "1.2.3".
            int area = physAddress >> 12;
            int line = (physAddress >> 8) & 0xF;
            int device = (physAddress & 0xFF);

            metaData.BN.BaseMetaData.MetaData.Device.PhysAddress = String.Format("{0}.{1}.{2}", area, line, device);

            metaData.BN.BaseMetaData.MetaData.ETS.Database.ProjectName = root.EtsBaseData.ProjectName;

            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            metaData.WriteToStream(ms);

            string metaDataSync = StringUtil.MemorySteamToString(ms);

            return metaDataSync;

        }

        /// <summary>
        /// Serialises the local project. Every KNX group address becomes a sub group with its
        /// transport type, the range tree follows the current group address mode, and the KNX
        /// objects of all DMX channels are added; the result is the text of a SyncData.
        /// </summary>
        private String GatherProjectData()
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "Bereitstellen der Projektdaten als String.");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            SyncData data = new SyncData();

            SortedList<ushort, KnxAddressData> addressList = m_DCon.GetAllKnxAdresses();

            SortedList<ushort, KnxRangeData> sortedRangeList = null;
            // Group style codes are 0, 1 and 3. Double and triple layer both send the 3-layer
            // range list, and UpdateProjectData maps these same codes back.
            switch (MainLogic.GetInstance.GrpAddrMode)
            {
                case GroupAddressMode.DoubleLayer:
                    data.BN.Data.groupstyle = 0;
                    sortedRangeList = this.m_DCon.GetDataRoot().KnxDataRoot.KnxRanges3LayerList;
                    break;

                case GroupAddressMode.TrippleLayer:
                    data.BN.Data.groupstyle = 1;
                    sortedRangeList = this.m_DCon.GetDataRoot().KnxDataRoot.KnxRanges3LayerList;
                    break;

                case GroupAddressMode.FreeLayer:
                    data.BN.Data.groupstyle = 3;
                    sortedRangeList = this.m_DCon.GetDataRoot().KnxDataRoot.KnxRangesFreeLayerList;
                    break;
            }

            foreach (KeyValuePair<ushort, KnxAddressData> entry in addressList)
            {
                LKSubGroup subGroup = new LKSubGroup();
                subGroup.GroupAddress = BuildAddress(entry.Value);
                subGroup.Transport.Type = TranslateType(entry.Value.Dpt);
                data.BN.Data.GroupAddressList.SubGroups.Add(subGroup);
            }

            List<LKRange> ranges = new List<LKRange>();
            BuildRange(sortedRangeList, ranges);
            data.BN.Data.GroupAddressList.Ranges = ranges;

            data.BN.Data.DeviceObjects = BuildObjects(this.m_DCon);

            return data.GetAsString();
        }
        /// <summary>
        /// Turns a Dpt into the transport text used in the sync data. None gives an empty string.
        /// Bit2, Bit3 and every unlisted value fall through to "Unknown Type".
        /// </summary>
        private string TranslateType(Dpt dpt)
        {
            switch (dpt)
            {
                case Dpt.Schalter:
                    return "1 bit";

                case Dpt.Dimmer:
                    return "4 bit";

                case Dpt.Wert:
                    return "1 Byte";

                case Dpt.None:
                    return "";

                case Dpt.Bit2:
                    break;

                case Dpt.Bit3:
                    break;


            }

            return "Unknown Type";
        }

        /// <summary>
        /// Copies only name and address value; it writes a debug line for every address converted.
        /// </summary>
        private LKGroupAddress BuildAddress(KnxAddressData srcAddress)
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            LKGroupAddress destAddresss = new LKGroupAddress();
            destAddresss.Name = srcAddress.Name;
            destAddresss.Value = srcAddress.Address;

            return destAddresss;
        }

        /// <summary>
        /// For each DMX group, the objects of its channels come first in list order, then those of
        /// its master channel when one is set.
        /// </summary>
        private List<LKKNXObject> BuildObjects(DataConnector dCon)
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            List<LKKNXObject> lstDestObjects = new List<LKKNXObject>();

            foreach (DmxGroupData group in dCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
            {
                foreach (DmxChannelData channel in group.DmxChannelList)
                {
                    ConvertObject(lstDestObjects, channel);
                }
                if (group.MasterChannel != null)
                    ConvertObject(lstDestObjects, group.MasterChannel);
            }
            return lstDestObjects;
        }

        /// <summary>
        /// Adds one LKKNXObject per KnxObjectData of the channel. The name is the translated
        /// channel word plus the channel number, for example channel 5 gives "&lt;translation&gt;
        /// 5". The function text is the translation of the object type name, and every associated
        /// group address is copied along.
        /// </summary>
        private void ConvertObject(List<LKKNXObject> destList, DmxChannelData channel)
        {
            foreach (KnxObjectData obj in channel.KnxObjectDataList)
            {
                LKKNXObject destObject = new LKKNXObject();
                string symbolNameStr = NotifyHelper.Translate("Logic",
                                                            "EtsSyncPresenter",
                                                            "Kanal");
                destObject.Name = String.Format("{0} {1}",
                    symbolNameStr,
                    channel.ChannelNumber);

                string symbolStr = NotifyHelper.Translate("Logic",
                                                            "EtsSyncPresenter",
                                                            obj.ObjectType.ToString());
                destObject.FunctionText = symbolStr;
                destObject.Number = obj.ObjectNumber;
                ConvertPriority(obj, destObject);
                destObject.Transport.Type = TranslateType(obj.Dpt);
                destObject.Flags.IsCommEnabled = obj.FlagCommunication;
                destObject.Flags.IsReadEnabled = obj.FlagRead;
                destObject.Flags.IsReadOnInitEnabled = obj.FlagReadOnInit;
                destObject.Flags.IsTransmitEnabled = obj.FlagTransmit;
                destObject.Flags.IsUpdateEnabled = obj.FlagUpdate;
                destObject.Flags.IsWriteEnabled = obj.FlagWrite;

                foreach (KnxAddressData addr in obj.AssociatedKnxAdressList)
                {
                    destObject.GroupAddresses.Add(BuildAddress(addr));
                }
                destList.Add(destObject);
            }
        }

        /// <summary>
        /// Compares case-insensitively with the enum names, so "HIGH" gives "high". Any other text,
        /// including Low or null, becomes "low"; SetObjPriority does the reverse mapping.
        /// </summary>
        private void ConvertPriority(KnxObjectData knxObject, LKKNXObject destObject)
        {
            if (string.Compare(knxObject.Priority, KnxObjectPriority.High.ToString(), true) == 0)
            {
                destObject.Transmission.Priority = "high";
            }
            else if (string.Compare(knxObject.Priority, KnxObjectPriority.Alarm.ToString(), true) == 0)
            {
                destObject.Transmission.Priority = "alarm";
            }
            else if (string.Compare(knxObject.Priority, KnxObjectPriority.System.ToString(), true) == 0)
            {
                destObject.Transmission.Priority = "system";
            }
            else
            {
                destObject.Transmission.Priority = "low";
            }
        }

        /// <summary>
        /// Walks the range tree depth first and keeps the nesting. A start address of 0 is sent as
        /// RangeStart 1, and RangeEnd is start + size - 1. For example start 0 with size 2048 gives
        /// 1..2047, and start 2048 with size 256 gives 2048..2303. CopyParameters reverses this on
        /// import.
        /// </summary>
        private void BuildRange(SortedList<UInt16, KnxRangeData> srcList, List<LKRange> destList)
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            foreach (KeyValuePair<ushort, KnxRangeData> entry in srcList)
            {
                LKRange range = new LKRange();
                range.Name = entry.Value.Name;

                range.RangeStart = entry.Value.StartAddress != 0 ? entry.Value.StartAddress : 1;
                range.RangeEnd = entry.Value.StartAddress + entry.Value.Size - 1;
                destList.Add(range);

                if (entry.Value.Childelements.Count > 0)
                {
                    BuildRange(entry.Value.Childelements, range.Ranges);
                }
            }
        }

        /// <summary>
        /// Replaces the local KNX data with the received sync text, in a fixed order. It parses the
        /// text, then sets the physical address only when the valid flag is set. It picks the range
        /// list by group style, clears it and the KNX lists, and rebuilds and stores the range
        /// tree. It then fills the group addresses and their surrounding ranges, and finally
        /// updates existing objects. A parse failure returns Canceled before anything is changed;
        /// an exception returns Canceled with Ack false, and changes made before it remain.
        /// </summary>
        private MessageGateTcp UpdateProjectData(MessageGateTcp msg)
        {
            MessageGateTcp message = new MessageGateTcp();

            try
            {
                // Template für die Projektdaten.
                DataRoot dmxExportData = null;

                string information = String.Format("{0}::{1} {2}",
                                        GetType().Name, new StackFrame().GetMethod().Name, "");
                this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

                // Zu übernehmenden String
                string SyncMsg = msg.Text;

                SyncData data = new SyncData();
                if (data.ReadFromString(SyncMsg) == false)
                {
                    message.Ack = false;
                    message.Text = "Update Projectdata failed.";
                    message.UniqueID = msg.UniqueID;
                    message.ComStatus = ComState.Canceled;
                    return message;
                }

                dmxExportData = m_DCon.GetDataRoot();

                SortedList<ushort, KnxAddressData> AddressList = m_DCon.GetAllKnxAdresses();
                AddressList.Clear();

                SortedList<ushort, KnxRangeData> rangeList = null;
                if (data.BN.Data.physAddrValid == true)
                {
                    dmxExportData.ProjData.PhysicalAddress = data.BN.Data.physAddr;
                }
                // A group style other than 0, 1 or 3 leaves rangeList null, so the Clear below
                // throws and the catch answers with Canceled.
                switch (data.BN.Data.groupstyle)
                {
                    case 0:
                        rangeList = dmxExportData.KnxDataRoot.KnxRanges3LayerList;
                        break;
                    case 1:
                        rangeList = dmxExportData.KnxDataRoot.KnxRanges3LayerList;
                        break;
                    case 3:
                        rangeList = dmxExportData.KnxDataRoot.KnxRangesFreeLayerList;
                        break;
                }

                // Bereichs- und Gruppenadressenlisten löschen.
                rangeList.Clear();
                m_DCon.ClearKnxLists();

                // Projektdaten befüllen.
                rangeList = BuildProjectRange(data.BN.Data.GroupAddressList.Ranges, rangeList);
                // Writes the rebuilt list back to the property that matches the group style, the
                // same way the switch above chose it.
                if (data.BN.Data.groupstyle == 3)
                {
                    dmxExportData.KnxDataRoot.KnxRangesFreeLayerList = rangeList;
                }
                else
                {
                    dmxExportData.KnxDataRoot.KnxRanges3LayerList = rangeList;
                }

                // Template-Gruppenadressen an den Saving uebergeben.
                FillGroupAddresses(data, AddressList);

                m_DCon.BuildSurrRanges(AddressList);

                // Objekt aus ets an dmxExportTemplate übergeben
                BuildProjectObjects(data.BN.Data.DeviceObjects);

                message.UniqueID = msg.UniqueID;
                message.Ack = true;
                return message;

            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLine(ETTLogLevel.Error,
                        String.Format("{0}::{1} {2} {3}", GetType().Name,
                                                          new StackFrame().GetMethod().Name,
                                                          "Fehler beim Schreiben der Projektdaten ets -> dmxGate. e.Message:",
                                                          ex.Message));

                message.UniqueID = msg.UniqueID;
                message.Ack = false;
                message.ComStatus = ComState.Canceled;
                return message;
            }
        }

        /// <summary>
        /// Adds device object addresses first, then sub group addresses. Because FillOneGrAddr
        /// keeps the first entry per address, the name and Dpt from a device object win over a sub
        /// group with the same address. Only entries whose type passes DptIsKnown are added.
        /// </summary>
        private void FillGroupAddresses(SyncData syncData, SortedList<UInt16, KnxAddressData> AddressList)
        {
            Dpt dpt;
            foreach (LKKNXObject obj in syncData.BN.Data.DeviceObjects)
            {
                dpt = FillDpt(obj.Transport.Type);
                if (DptIsKnown(dpt))
                {
                    foreach (LKGroupAddress f in obj.GroupAddresses)
                    {
                        FillOneGrAddr(AddressList, dpt, f);
                    }
                }
            }
            foreach (LKSubGroup f in syncData.BN.Data.GroupAddressList.SubGroups)
            {
                dpt = FillDpt(f.Transport.Type);
                if (DptIsKnown(dpt))
                {
                    FillOneGrAddr(AddressList, dpt, f.GroupAddress);
                }
            }
        }

        /// <summary>
        /// Returns true only for Schalter, Dimmer, Wert and None. Every other Dpt that FillDpt can
        /// return is rejected; for example "2 Byte" gives Byte2, and that entry is skipped.
        /// </summary>
        private bool DptIsKnown(Dpt dpt)
        {
            if (!(dpt != Dpt.Schalter && dpt != Dpt.Dimmer && dpt != Dpt.Wert
                && dpt != Dpt.None))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When the address is already in the list the existing entry is kept unchanged, but
        /// BuildSurrRanges still runs for it.
        /// </summary>
        private void FillOneGrAddr(SortedList<UInt16, KnxAddressData> AddressList,
                                    Dpt dpt,
                                    LKGroupAddress srcAddress)
        {
            KnxAddressData addr = new KnxAddressData();
            addr.Address = (UInt16)srcAddress.Value;
            addr.Name = srcAddress.Name;
            addr.Dpt = dpt;

            if (AddressList.ContainsKey(addr.Address) == false)
            {
                AddressList.Add(addr.Address, addr);
            }

            m_DCon.BuildSurrRanges(addr.Address);
        }


        /// <summary>
        /// Matches the transport text exactly and with case; any other text, null included, gives
        /// None. The initial default value is overwritten on every path.
        /// </summary>
        private Dpt FillDpt(String type)
        {
            Dpt dpt = new Dpt();

            if (type == "1 bit")
            {
                dpt = Dpt.Schalter;
            }
            else if (type == "4 bit")
            {
                dpt = Dpt.Dimmer;
            }
            else if (type == "1 Byte")
            {
                dpt = Dpt.Wert;
            }
            else if (type == "2 bit")
            {
                dpt = Dpt.Bit2;
            }
            else if (type == "3 bit")
            {
                dpt = Dpt.Bit3;
            }
            else if (type == "5 bit")
            {
                dpt = Dpt.Bit5;
            }
            else if (type == "6 bit")
            {
                dpt = Dpt.Bit6;
            }
            else if (type == "7 bit")
            {
                dpt = Dpt.Bit7;
            }
            else if (type == "2 Byte")
            {
                dpt = Dpt.Byte2;
            }
            else if (type == "3 Byte")
            {
                dpt = Dpt.Byte3;
            }
            else if (type == "4 Byte")
            {
                dpt = Dpt.Byte4;
            }
            else if (type == "6 Byte")
            {
                dpt = Dpt.Byte6;
            }
            else if (type == "8 Byte")
            {
                dpt = Dpt.Byte8;
            }
            else if (type == "10 Byte")
            {
                dpt = Dpt.Byte10;
            }
            else if (type == "14 Byte")
            {
                dpt = Dpt.Byte14;
            }
            else if (type == "VARDATA")
            {
                dpt = Dpt.VardataByte;
            }
            else
            {
                dpt = Dpt.None;
            }

            return dpt;
        }

        /// <summary>
        /// Adds each top-level range keyed by its start address and attaches its children
        /// recursively. SortedList.Add throws on a duplicate start address, and UpdateProjectData
        /// turns that into a Canceled reply.
        /// </summary>
        private SortedList<UInt16, KnxRangeData> BuildProjectRange(List<LKRange> srcList, SortedList<UInt16, KnxRangeData> destList)
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            foreach (LKRange range in srcList)
            {
                KnxRangeData destData = CopyParameters(range);

                destList.Add(destData.StartAddress, destData);

                if (range.Ranges.Count > 0)
                {
                    BuildSubRanges(range, destData);
                }
            }
            return destList;
        }

        /// <summary>
        /// Rebuilds the nested ranges under destParent, keyed by start address like the top level.
        /// </summary>
        private void BuildSubRanges(LKRange srcEl, KnxRangeData destParent)
        {
            foreach (LKRange element in srcEl.Ranges)
            {
                KnxRangeData range = CopyParameters(element);
                destParent.Childelements.Add(range.StartAddress, range);

                if (element.Ranges.Count > 0)
                {
                    BuildSubRanges(element, range);
                }
            }
        }

        /// <summary>
        /// Reverses the mapping of BuildRange: RangeStart 1 becomes start 0, and the size is end -
        /// start + 1. For example 1..2047 gives start 0 with size 2048. A received range that truly
        /// starts at 1 is therefore also read as starting at 0.
        /// </summary>
        private KnxRangeData CopyParameters(LKRange srcEl)
        {
            KnxRangeData destObject = new KnxRangeData();

            destObject.Name = srcEl.Name;
            destObject.StartAddress = (srcEl.RangeStart == 1) ? (UInt16)0 : (UInt16)srcEl.RangeStart;
            destObject.Size = (UInt16)(srcEl.RangeEnd - destObject.StartAddress + 1);
            return destObject;
        }

        /// <summary>
        /// For each received object, looks up the local object by number and overwrites its flags,
        /// priority and group addresses; no objects are created. It always returns true.
        /// </summary>
        private bool BuildProjectObjects(List<LKKNXObject> srcList)
        {
            string information = String.Format("{0}::{1} {2}",
                                    GetType().Name, new StackFrame().GetMethod().Name, "");
            this.m_Logger.WriteLine(ETTLogLevel.Debug, information);

            DataConnectorDmx dConDmx = DataConnectorDmx.GetInstance();

            KnxObjectData dmxObject;

            foreach (LKKNXObject obj in srcList)
            {
                dmxObject = dConDmx.FindObjectByNumber((int)obj.Number);

                FillObjFlags(obj, dmxObject);
                SetObjPriority(obj, dmxObject);
                FillAssociatedKnxAddresses(m_DCon, obj, dmxObject);
            }

            return true;
        }

        /// <summary>
        /// Case-insensitive, the reverse of ConvertPriority; any unrecognised text, null included,
        /// becomes Low.
        /// </summary>
        private void SetObjPriority(LKKNXObject srcObject, KnxObjectData destObject)
        {
            if (string.Compare(srcObject.Transmission.Priority, "high", true) == 0)
            {
                destObject.Priority = KnxObjectPriority.High.ToString();
            }
            else if (string.Compare(srcObject.Transmission.Priority, "alarm", true) == 0)
            {
                destObject.Priority = KnxObjectPriority.Alarm.ToString();
            }
            else if (string.Compare(srcObject.Transmission.Priority, "system", true) == 0)
            {
                destObject.Priority = KnxObjectPriority.System.ToString();
            }
            else
            {
                destObject.Priority = KnxObjectPriority.Low.ToString();
            }
        }

        /// <summary>
        /// Clears both address fields first, so an object received with no addresses ends with
        /// none. Otherwise the first group address becomes the transmitting address, and all of
        /// them, the first included, go into the associated list.
        /// </summary>
        private void FillAssociatedKnxAddresses(DataConnector dCon, LKKNXObject srcObject, KnxObjectData destObject)
        {
            destObject.TransmittingKnxAdress = null;
            destObject.AssociatedKnxAdressList.Clear();

            if (srcObject.GroupAddresses != null && srcObject.GroupAddresses.Count != 0)
            {
                destObject.TransmittingKnxAdress = dCon.GetAdressDataFromAdress((ushort)srcObject.GroupAddresses[0].Value);

                foreach (LKGroupAddress address in srcObject.GroupAddresses)
                {
                    destObject.AssociatedKnxAdressList.Add(dCon.GetAdressDataFromAdress((ushort)address.Value));
                }
            }
        }

        /// <summary>
        /// Copies the six communication flags one to one, the reverse of the flag copying in
        /// ConvertObject.
        /// </summary>
        private void FillObjFlags(LKKNXObject srcObject, KnxObjectData destObject)
        {
            destObject.FlagCommunication = srcObject.Flags.IsCommEnabled;
            destObject.FlagRead = srcObject.Flags.IsReadEnabled;
            destObject.FlagReadOnInit = srcObject.Flags.IsReadOnInitEnabled;
            destObject.FlagTransmit = srcObject.Flags.IsTransmitEnabled;
            destObject.FlagUpdate = srcObject.Flags.IsUpdateEnabled;
            destObject.FlagWrite = srcObject.Flags.IsWriteEnabled;
        }
    }
}
