// Stand-in for the DMX-Gate3 gateway (a device with a Lantronix XPort Pro), so the configuration
// tool can run against 127.0.0.1. It answers as the tool speaks to the device:
//   UDP  30718  discovery: 00 00 00 F6 -> 30-byte reply (00 00 00 F7, firmware minor/major at 6/7,
//               product "E5" at 8/9, MAC at 24..29); received on 127.255.255.255 and 127.0.0.1.
//   HTTP 80     GET /remote/gateway.php?data=<payload>: the frames of ETTGwProtocol (ASCII hex, reply
//               ACK.. / NAK..); the project and firmware bytes written are kept and dumped to
//               gateway-memory.txt / gateway-firmware.txt in the folder.
//   FTP  21     USER PASS OPTS PWD CWD TYPE PASV LIST STOR RETR DELE QUIT; files are
//               kept in the folder given on the command line (directories made as needed).
//   FTP  20     raw XCR upload: STOR xport_pro.xcr without PASV takes its data connection on port 20,
//               answers 150 on connect, 150 on the first data bytes and 226 after EOF; a dotted mask
//               "a.b.c.d/e.f.g.h" in the file is kept as CIDR "a.b.c.d/n".
// Usage: mono GatewayStub.exe <folder> [--version 0A01]   (ports below 1024: root)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GatewayStub
{
    public class GatewayStandIn : IDisposable
    {
        public const string MEMORY_FILE = "gateway-memory.txt";
        public const string FIRMWARE_FILE = "gateway-firmware.txt";
        public const int UDP_PORT = 30718;
        public const int HTTP_PORT = 80;
        public const int FTP_PORT = 21;
        public const int FTP_DATA_PORT = 20;

        public string Root { get; private set; }
        /// <summary>Gateway version reported by command 01 (major in the high byte).</summary>
        public int Version { get; set; }
        public SortedDictionary<int, byte> Memory = new SortedDictionary<int, byte>();
        public SortedDictionary<int, byte> Firmware = new SortedDictionary<int, byte>();
        public int Restarts;

        private readonly object m_Lock = new object();
        private int m_Type;
        private int m_Sum;
        private volatile bool m_Stop;
        private HttpListener m_Http;
        private TcpListener m_Ftp;
        private TcpListener m_FtpData;
        private UdpClient m_UdpBroadcast;
        private UdpClient m_Udp;

        public GatewayStandIn(string _Root, int _Version)
        {
            Root = Path.GetFullPath(_Root);
            Version = _Version;
        }

        public void Start()
        {
            Directory.CreateDirectory(Path.Combine(Root, "http", "data"));
            m_Http = new HttpListener();
            m_Http.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", HTTP_PORT));
            m_Http.Start();
            m_Ftp = new TcpListener(IPAddress.Loopback, FTP_PORT);
            m_Ftp.Start();
            m_FtpData = new TcpListener(IPAddress.Loopback, FTP_DATA_PORT);
            m_FtpData.Start();
            m_Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, UDP_PORT));
            m_UdpBroadcast = new UdpClient();
            m_UdpBroadcast.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_UdpBroadcast.Client.Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), UDP_PORT));
            Run(HttpLoop);
            Run(FtpLoop);
            Run(() => UdpLoop(m_Udp));
            Run(() => UdpLoop(m_UdpBroadcast));
        }

        public void Dispose()
        {
            m_Stop = true;
            try { m_Http.Close(); } catch { }
            try { m_Ftp.Stop(); } catch { }
            try { m_FtpData.Stop(); } catch { }
            try { m_Udp.Close(); } catch { }
            try { m_UdpBroadcast.Close(); } catch { }
        }

        private static void Run(ThreadStart _Loop)
        {
            Thread t = new Thread(_Loop);
            t.IsBackground = true;
            t.Start();
        }

        #region UDP discovery
        private void UdpLoop(UdpClient _Udp)
        {
            while (!m_Stop)
            {
                try
                {
                    IPEndPoint From = new IPEndPoint(IPAddress.Any, 0);
                    byte[] Query = _Udp.Receive(ref From);
                    if (Query.Length != 4 || Query[3] != 0xF6) continue;
                    byte[] Reply = new byte[30];
                    Reply[3] = 0xF7;
                    Reply[6] = (byte)Version;
                    Reply[7] = (byte)(Version >> 8);
                    Reply[8] = (byte)'E';
                    Reply[9] = (byte)'5';
                    new byte[] { 0x02, 0x00, 0x00, 0x0A, 0x00, 0x01 }.CopyTo(Reply, 24);
                    m_Udp.Send(Reply, Reply.Length, From);
                }
                catch { if (m_Stop) return; }
            }
        }
        #endregion

        #region HTTP gateway protocol
        private void HttpLoop()
        {
            while (!m_Stop)
            {
                HttpListenerContext Ctx;
                try { Ctx = m_Http.GetContext(); } catch { return; }
                try
                {
                    string Reply = string.Empty;
                    if (Ctx.Request.Url.AbsolutePath == "/remote/gateway.php")
                        Reply = Command(Ctx.Request.QueryString["data"] ?? string.Empty);
                    else
                        Ctx.Response.StatusCode = 404;
                    byte[] Body = Encoding.UTF8.GetBytes(Reply);
                    Ctx.Response.ContentType = "text/plain";
                    Ctx.Response.ContentLength64 = Body.Length;
                    Ctx.Response.OutputStream.Write(Body, 0, Body.Length);
                    Ctx.Response.Close();
                }
                catch (Exception ex) { Console.WriteLine("HTTP: " + ex.Message); }
            }
        }

        /// <summary>One ETTGwProtocol frame (hex) in, the reply text out.</summary>
        public string Command(string _Hex)
        {
            byte[] f;
            try
            {
                f = new byte[_Hex.Length / 2];
                for (int i = 0; i < f.Length; i++) f[i] = Convert.ToByte(_Hex.Substring(2 * i, 2), 16);
            }
            catch { return "NAK bad hex"; }
            if (f.Length == 0) return "NAK empty frame";
            lock (m_Lock)
            {
                bool Fw = f[0] >= 0x06;
                SortedDictionary<int, byte> Mem = Fw ? Firmware : Memory;
                switch (f[0])
                {
                    case 0x01:
                        return string.Format("ACK{0:X4}", Version & 0xFFFF);
                    case 0x02:
                    case 0x06:
                        if (f.Length < 2) return "NAK short frame";
                        m_Type = f[1];
                        m_Sum = 0;
                        Mem.Clear();
                        return "ACK";
                    case 0x03:
                    case 0x07:
                        if (f.Length < 6) return "NAK short frame";
                        int Addr = (f[1] << 24) | (f[2] << 16) | (f[3] << 8) | f[4];
                        for (int i = 5; i < f.Length; i++) Mem[Addr + i - 5] = f[i];
                        for (int i = (m_Type == 0xFF) ? 0 : 5; i < f.Length; i++) m_Sum += f[i];
                        return "ACK";
                    case 0x04:
                    case 0x08:
                        if (f.Length < 3) return "NAK short frame";
                        int Sum = (f[1] << 8) | f[2];
                        if (Sum != (m_Sum & 0xFFFF)) return string.Format("NAK checksum {0:X4}, expected {1:X4}", Sum, m_Sum & 0xFFFF);
                        Dump(Mem, Fw ? FIRMWARE_FILE : MEMORY_FILE);
                        return "ACK";
                    case 0x05:
                        Restarts++;
                        return "ACK";
                }
            }
            return "NAK unknown command";
        }

        /// <summary>Writes the bytes as lines "AAAAAAAA: HH HH ..", one line per run of up to 32 bytes.</summary>
        private void Dump(SortedDictionary<int, byte> _Mem, string _File)
        {
            StringBuilder Text = new StringBuilder();
            int Next = -1, Count = 0;
            foreach (KeyValuePair<int, byte> kv in _Mem)
            {
                if (kv.Key != Next || Count == 32)
                {
                    Text.AppendFormat("{0}{1:X8}:", Text.Length > 0 ? "\n" : "", kv.Key);
                    Count = 0;
                }
                Text.AppendFormat(" {0:X2}", kv.Value);
                Next = kv.Key + 1;
                Count++;
            }
            File.WriteAllText(Path.Combine(Root, _File), Text.Append('\n').ToString());
        }
        #endregion

        #region FTP
        private void FtpLoop()
        {
            while (!m_Stop)
            {
                TcpClient Client;
                try { Client = m_Ftp.AcceptTcpClient(); } catch { return; }
                Run(() => FtpSession(Client));
            }
        }

        private static void Reply(NetworkStream _Stream, string _Text)
        {
            byte[] b = Encoding.UTF8.GetBytes(_Text + "\r\n");
            _Stream.Write(b, 0, b.Length);
        }

        private string Local(string _Path)
        {
            return Path.Combine(Root, _Path.TrimStart('/'));
        }

        private static string Resolve(string _Cwd, string _Arg)
        {
            List<string> Parts = new List<string>();
            string Full = _Arg.StartsWith("/") ? _Arg : _Cwd + "/" + _Arg;
            foreach (string p in Full.Split('/'))
            {
                if (p == "" || p == ".") continue;
                if (p == "..") { if (Parts.Count > 0) Parts.RemoveAt(Parts.Count - 1); }
                else Parts.Add(p);
            }
            return "/" + string.Join("/", Parts);
        }

        /// <summary>The data connection: on the PASV listener, or without PASV on port 20 (XCR upload).</summary>
        private TcpClient AcceptData(TcpListener _Listener)
        {
            for (int i = 0; i < 500 && !_Listener.Pending(); i++) Thread.Sleep(10);
            return _Listener.Pending() ? _Listener.AcceptTcpClient() : null;
        }

        private void FtpSession(TcpClient _Client)
        {
            string Cwd = "/";
            TcpListener Pasv = null;
            try
            {
                using (_Client)
                {
                    NetworkStream s = _Client.GetStream();
                    StreamReader r = new StreamReader(s, Encoding.UTF8);
                    Reply(s, "220 DMX-Gate3 stand-in ready");
                    string Line;
                    while ((Line = r.ReadLine()) != null)
                    {
                        int Sp = Line.IndexOf(' ');
                        string Cmd = (Sp < 0 ? Line : Line.Substring(0, Sp)).ToUpperInvariant();
                        string Arg = Sp < 0 ? string.Empty : Line.Substring(Sp + 1);
                        string Path1 = Resolve(Cwd, Arg);
                        switch (Cmd)
                        {
                            // USER and PASS get 331 and 230 whatever they carry, so every login
                            // succeeds here, whereas an FTP server may refuse a login with 530.
                            case "USER": Reply(s, "331 Password required"); break;
                            case "PASS": Reply(s, "230 User logged in"); break;
                            case "OPTS": Reply(s, "200 OK"); break;
                            case "TYPE": Reply(s, "200 Type set"); break;
                            case "PWD": Reply(s, "257 \"" + Cwd + "\""); break;
                            case "CWD":
                                if (Directory.Exists(Local(Path1))) { Cwd = Path1; Reply(s, "250 OK"); }
                                else Reply(s, "550 No such directory");
                                break;
                            case "PASV":
                                Pasv = new TcpListener(IPAddress.Loopback, 0);
                                Pasv.Start();
                                int Port = ((IPEndPoint)Pasv.LocalEndpoint).Port;
                                Reply(s, string.Format("227 Entering Passive Mode (127,0,0,1,{0},{1})", Port >> 8, Port & 0xFF));
                                break;
                            case "DELE":
                                if (File.Exists(Local(Path1))) { File.Delete(Local(Path1)); Reply(s, "250 File deleted"); }
                                else Reply(s, "550 File not found");
                                break;
                            case "LIST":
                            case "RETR":
                            case "STOR":
                                Transfer(s, Cmd, Arg.StartsWith("-") ? Cwd : Path1, Pasv);
                                if (Pasv != null) Pasv.Stop();
                                Pasv = null;
                                break;
                            case "QUIT": Reply(s, "221 Bye"); return;
                            // Every other command gets 502, including commands FTP defines such as
                            // MKD, SIZE or RNFR, so a client that needs them fails against this
                            // server.
                            default: Reply(s, "502 Command not implemented"); break;
                        }
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine("FTP: " + ex.Message); }
            finally { if (Pasv != null) Pasv.Stop(); }
        }

        private void Transfer(NetworkStream _Cmd, string _Verb, string _Path, TcpListener _Pasv)
        {
            string Local1 = Local(_Path);
            if (_Verb == "RETR" && !File.Exists(Local1)) { Reply(_Cmd, "550 File not found"); return; }
            if (_Verb == "LIST" && !Directory.Exists(Local1)) { Reply(_Cmd, "550 No such directory"); return; }
            TcpClient Data = AcceptData(_Pasv ?? m_FtpData);
            if (Data == null) { Reply(_Cmd, "425 No data connection"); return; }
            using (Data)
            {
                NetworkStream d = Data.GetStream();
                Reply(_Cmd, "150 Opening data connection");
                if (_Verb == "STOR")
                {
                    MemoryStream Content = new MemoryStream();
                    byte[] Buf = new byte[8192];
                    int n;
                    bool First = true;
                    while ((n = d.Read(Buf, 0, Buf.Length)) > 0)
                    {
                        // The raw XCR upload reads a second 1xx once its data is written.
                        if (First && _Pasv == null) Reply(_Cmd, "150 Accepting XML configuration file for upload");
                        First = false;
                        Content.Write(Buf, 0, n);
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(Local1));
                    byte[] Bytes = Content.ToArray();
                    if (_Path.EndsWith(".xcr"))
                        Bytes = Encoding.UTF8.GetBytes(Regex.Replace(Encoding.UTF8.GetString(Bytes),
                            @"(\d+\.\d+\.\d+\.\d+)/(\d+\.\d+\.\d+\.\d+)", m => m.Groups[1].Value + "/" + MaskBits(m.Groups[2].Value)));
                    File.WriteAllBytes(Local1, Bytes);
                }
                else
                {
                    byte[] Out;
                    if (_Verb == "RETR") Out = File.ReadAllBytes(Local1);
                    else
                    {
                        StringBuilder List = new StringBuilder();
                        foreach (string e in Directory.GetFileSystemEntries(Local1))
                        {
                            string Name = Path.GetFileName(e);
                            if (Directory.Exists(e)) List.AppendFormat("drwxr-xr-x 1 gw gw 0 Jan 01 00:00 {0}\r\n", Name);
                            else List.AppendFormat("-rw-r--r-- 1 gw gw {0} Jan 01 00:00 {1}\r\n", new FileInfo(e).Length, Name);
                        }
                        Out = Encoding.UTF8.GetBytes(List.ToString());
                    }
                    d.Write(Out, 0, Out.Length);
                }
            }
            Reply(_Cmd, "226 Transfer complete");
        }

        private static int MaskBits(string _Mask)
        {
            int Bits = 0;
            foreach (string p in _Mask.Split('.'))
                for (int b = int.Parse(p); b != 0; b = (b << 1) & 0xFF) Bits++;
            return Bits;
        }
        #endregion

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: GatewayStub.exe <folder> [--version 0A01]");
                return 2;
            }
            int Version = 0x0A01;
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--version") Version = Convert.ToInt32(args[i + 1], 16);
            }
            GatewayStandIn Gw = new GatewayStandIn(args[0], Version);
            Gw.Start();
            Console.WriteLine("gateway stand-in on 127.0.0.1: http 80, ftp 21/20, udp 30718; version {0:X4}; folder {1}", Version, Gw.Root);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
