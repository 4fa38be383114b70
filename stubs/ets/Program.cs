// Stand-in for the ETS side of the ETS synchronisation: ETS with the program inside it that
// synchronises its project with this tool. It is not that program; it only plays its part of the
// exchange against 127.0.0.1, as the tool's EtsSyncPresenter expects it:
//   UDP hello to 43435 (status Empty), the tool's reply (device meta data) on UDP 43436,
//   then one TCP connection to 43437 per request: SyncRequest (the tool answers with its project,
//   printed here), ProjectDataSrv (the group addresses and ranges of the ETS project, read from
//   the ETS-side XML file given on the command line, in the ETS group address export format), and
//   Confirm (device meta data with id, time stamp and ETS project name).
// Start: mono EtsStandIn.exe <ets-project.xml>   (open the tool's ETS sync window first)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using WelraTia.Ett.EtsConnector;

namespace EtsStandIn
{
    public static class Program
    {
        private static readonly IPAddress Tool = IPAddress.Loopback;

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: EtsStandIn.exe <ets-project.xml>");
                return 2;
            }
            SyncData etsProject = ReadEtsProject(args[0]);
            byte[] id = Guid.NewGuid().ToByteArray();

            // 1. UDP hello.
            MessageGateUdp answer = Hello(id);
            if (answer == null)
            {
                Console.Error.WriteLine("no answer on UDP 43436");
                return 1;
            }
            Console.WriteLine("UDP reply: " + answer.ComStatus);
            string metaXml = answer.Text;

            // 2. SyncRequest: the tool sends its project.
            MessageGateTcp data = Request(id, ComState.SyncRequest, string.Empty);
            Console.WriteLine("SyncRequest reply: " + data.ComStatus);
            Console.WriteLine(data.Text);
            SyncData toolProject = new SyncData();
            toolProject.ReadFromString(data.Text);

            // 3. ProjectDataSrv: the ETS project's addresses and ranges, and the device objects as
            // ETS holds them (linked only to addresses that exist in the ETS project).
            List<int> known = new List<int>();
            foreach (LKSubGroup sub in etsProject.BN.Data.GroupAddressList.SubGroups)
            {
                known.Add(sub.GroupAddress.Value);
            }
            foreach (LKKNXObject obj in toolProject.BN.Data.DeviceObjects)
            {
                obj.GroupAddresses.RemoveAll(ga => !known.Contains(ga.Value));
                etsProject.BN.Data.DeviceObjects.Add(obj);
            }
            MessageGateTcp answerSrv = Request(id, ComState.ProjectDataSrv, etsProject.GetAsString());
            Console.WriteLine("ProjectDataSrv reply: " + answerSrv.ComStatus + " ack=" + answerSrv.Ack + " " + answerSrv.Text);

            // 4. Confirm: the device meta data with the ETS-side id, time stamp and project name.
            BMSyncData meta = new BMSyncData();
            meta.ReadFromStream(new MemoryStream(Encoding.UTF8.GetBytes(metaXml.TrimStart('\uFEFF'))));
            if (string.IsNullOrEmpty(meta.BN.BaseMetaData.BaseData.UnaryDeviceID))
            {
                meta.BN.BaseMetaData.BaseData.UnaryDeviceID = Guid.NewGuid().ToString();
            }
            meta.BN.BaseMetaData.BaseData.SyncTimeStamp = DateTime.Now.ToString("s");
            meta.BN.BaseMetaData.MetaData.ETS.Database.ProjectName = Path.GetFileNameWithoutExtension(args[0]);
            MemoryStream ms = new MemoryStream();
            meta.WriteToStream(ms);
            Request(id, ComState.Confirm, Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF'));
            Console.WriteLine("Confirm sent: " + meta.BN.BaseMetaData.MetaData.ETS.Database.ProjectName);
            return 0;
        }

        /// <summary>
        /// UDP hello; the tool answers to the sender address on port 43436 (null: no answer).
        /// </summary>
        public static MessageGateUdp Hello(byte[] id)
        {
            using (UdpClient reply = new UdpClient(43436))
            using (UdpClient hello = new UdpClient())
            {
                reply.Client.ReceiveTimeout = 1000;
                MessageGateUdp msg = MessageGateUdp.PrepareOutgoingMsg(Encoding.UTF8.GetBytes("ETS"));
                msg.UniqueID = id;
                msg.ComStatus = ComState.Empty;
                byte[] frame = msg.GetMsgAsBytes();
                MessageGateUdp answer = null;
                for (int tries = 0; answer == null && tries < 30; tries++)
                {
                    hello.Send(frame, frame.Length, new IPEndPoint(Tool, 43435));
                    try
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        answer = MessageGateUdp.BuildIncomingMessage(reply.Receive(ref from));
                    }
                    catch (SocketException) { }
                }
                return answer;
            }
        }

        /// <summary>
        /// The tool starts its TCP listener on a thread after its UDP reply, so early tries may be refused.
        /// </summary>
        private static TcpClient ConnectTool()
        {
            for (int i = 0; ; i++)
            {
                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(Tool, 43437);
                    return client;
                }
                catch (SocketException) when (i < 50)
                {
                    client.Close();
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// One TCP connection per request. The reply is an int32 length and then a whole frame
        /// with its own length; Confirm gets no reply (null).
        /// </summary>
        public static MessageGateTcp Request(byte[] id, ComState state, string text)
        {
            MessageGateTcp msg = new MessageGateTcp();
            msg.UniqueID = id;
            msg.Ack = true;
            msg.ComStatus = state;
            msg.Text = text;
            using (TcpClient client = ConnectTool())
            {
                NetworkStream stream = client.GetStream();
                byte[] frame = msg.GetMsgAsBytes();
                stream.Write(frame, 0, frame.Length);
                if (state == ComState.Confirm)
                {
                    return null;
                }
                byte[] reply = ReadFull(stream, BitConverter.ToInt32(ReadFull(stream, 4), 0));
                return MessageGateTcp.BuildIncomingMessage(reply, true);
            }
        }

        private static byte[] ReadFull(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n == 0)
                {
                    throw new IOException("connection closed by the tool");
                }
                done += n;
            }
            return buffer;
        }

        /// <summary>
        /// Reads an ETS group address export (GroupRange Name/RangeStart/RangeEnd, nested, with
        /// GroupAddress Name/Address/DPTs). The address form gives the group style: a/b/c three
        /// levels (1), a/b two levels (0), a plain number free (3).
        /// </summary>
        private static SyncData ReadEtsProject(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            SyncData sync = new SyncData();
            sync.BN.Data.groupstyle = -1;
            sync.BN.Data.GroupAddressList.Ranges = ReadRanges(doc.DocumentElement, sync);
            if (sync.BN.Data.groupstyle < 0)
            {
                sync.BN.Data.groupstyle = 1;
            }
            return sync;
        }

        private static List<LKRange> ReadRanges(XmlNode parent, SyncData sync)
        {
            List<LKRange> ranges = new List<LKRange>();
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.LocalName == "GroupRange")
                {
                    LKRange range = new LKRange();
                    range.Name = node.Attributes["Name"].Value;
                    range.RangeStart = int.Parse(node.Attributes["RangeStart"].Value);
                    range.RangeEnd = int.Parse(node.Attributes["RangeEnd"].Value);
                    range.Ranges = ReadRanges(node, sync);
                    ranges.Add(range);
                }
                else if (node.LocalName == "GroupAddress")
                {
                    string[] parts = node.Attributes["Address"].Value.Split('/');
                    int value = parts.Length == 3 ? (int.Parse(parts[0]) << 11) | (int.Parse(parts[1]) << 8) | int.Parse(parts[2])
                              : parts.Length == 2 ? (int.Parse(parts[0]) << 11) | int.Parse(parts[1])
                              : int.Parse(parts[0]);
                    if (sync.BN.Data.groupstyle < 0)
                    {
                        sync.BN.Data.groupstyle = parts.Length == 3 ? 1 : parts.Length == 2 ? 0 : 3;
                    }
                    LKSubGroup sub = new LKSubGroup();
                    sub.GroupAddress.Name = node.Attributes["Name"].Value;
                    sub.GroupAddress.Value = value;
                    sub.Transport.Type = TransportType(node.Attributes["DPTs"]);
                    sync.BN.Data.GroupAddressList.SubGroups.Add(sub);
                }
            }
            return ranges;
        }

        /// <summary>
        /// ETS data point type (DPT-n / DPST-n-m) to the transport size text of the sync format.
        /// </summary>
        private static string TransportType(XmlAttribute dpts)
        {
            string main = dpts == null ? string.Empty : dpts.Value.Split('-')[1];
            switch (main)
            {
                case "1": return "1 bit";
                case "3": return "4 bit";
                case "5": return "1 Byte";
                default: return string.Empty;
            }
        }
    }
}
