/*
 * Uploads text as the fixed file "xport_pro.xcr" by speaking FTP directly over two TcpClient
 * connections rather than through FtpWebRequest. Write runs the exchange in strict sequence:
 * greeting, optional USER/PASS, STOR, data connection, content, then QUIT. It checks the leading
 * digit of each reply and sleeps between steps. getResponse and putRequest handle the single reads
 * and writes and report their own errors. The outcome is both raised as an XcrResult event and
 * returned, and on failure the recorded command trace is replayed into the debug log.
 */
using System;
using ZALNOVIO.ETT.Core.Helper;
using System.Net;
using System.Net.Sockets;

namespace ZALNOVIO.ETT.Net.Communicators
{
    /// <summary>
    /// Settings are read at the start of each Write. Ports default to 21 for commands and 20 for
    /// data, and the address starts as IPAddress.Any.
    /// </summary>
    public class ETTXcrRequest : ETTLogEvents
    {
        public bool MsgDebugEnabled { get; set; }
        public IPAddress IPAddr { get; set; }
        public int IPPortCmd { get; set; }
        public int IPPortData { get; set; }
        public bool UseAuthentication { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public const string CONFIG_FILE = "xport_pro.xcr";
        public const string RESULT_OK = "Result: Ok";
        public const int PORT_FTP_DATA = 20;
        public const int PORT_FTP_COMMAND = 21;
        /// <summary>
        /// The linger constants go into LingerOption, whose time is in seconds. TIME_LINGER_CMD is
        /// also reused as a millisecond receive timeout for the QUIT reply.
        /// </summary>
        public const int TIME_LINGER_CMD = 1000;
        public const int TIME_LINGER_DATA = 1000;
        public const int TIME_BEFOR_OPEN_DATA = 100;
        public const int TIME_BEFORE_QUIT = 500;
        public const int TIME_AFTER_QUIT = 1000;
        /// <summary>
        /// Millisecond receive timeout for every reply read before QUIT. If a reply takes longer,
        /// the read throws and that step fails.
        /// </summary>
        public const int TIMEOUT_RECEIVE = 100;
        public const int MAX_NOOP = 5;
        public const int TIME_BEFOR_NOOP = 100;
        public const int TIME_AFTER_NOOP = 100;
        public const int FTP_DELAY = 100;

        /// <summary>
        /// Raised once at the end of each Write, after both connections are closed.
        /// </summary>
        public event EventHandler<Events.EventXcrResult> XcrResult;
        void fireResult(Events.EventXcrResult _Result)
        {
            if (XcrResult == null)
                return;
            XcrResult(this, _Result);
        }

        public ETTXcrRequest()
        {
            UseAuthentication = false;
            User              = "";
            Password          = "";
            IPPortCmd         = PORT_FTP_COMMAND;
            IPPortData        = PORT_FTP_DATA;
            IPAddr            = IPAddress.Any;
        }
        /// <summary>
        /// Reads at most 1024 bytes in one call, decodes the buffer as ASCII and keeps only the
        /// text before the first CR or LF. For example, "220 FTP server ready\r\n" yields "220 FTP
        /// server ready". A timeout or socket error is reported through MsgException and returns
        /// false, leaving _response unchanged.
        /// </summary>
        bool getResponse(NetworkStream _stream, ref string _response)
        {
            try
            {
                byte[] buffer = new byte[1024];
                int bytes = _stream.Read(buffer, 0, buffer.Length);
                string response = System.Text.Encoding.ASCII.GetString(buffer);
                string[] responses = response.Split(new char[] { '\r', '\n' }); // first contains the response string
                if (responses.Length > 0)
                {
                    _response = responses[0];
                    fireMsgDebug(_response);
                    return true;
                }
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        /// <summary>
        /// Sends the text exactly as given, so callers append the CRLF themselves. A request
        /// starting with "PASS " is logged as "PASS ***".
        /// </summary>
        bool putRequest(NetworkStream _stream, string _request)
        {
            try
            {
                fireMsgDebug(_request.StartsWith("PASS ") ? "PASS ***\r\n" : _request);
                byte[] request = System.Text.Encoding.ASCII.GetBytes(_request);
                _stream.Write(request, 0, request.Length);
                return true;
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        public bool Write(string _content)
        {
            IPEndPoint ftpRemoteDataEndPoint    = null;
            IPEndPoint ftpRemoteCommandEndPoint = null;

            TcpClient ftpCmd  = null;
            TcpClient ftpData = null;

            NetworkStream ftpCmdStream  = null;
            NetworkStream ftpDataStream = null;

            string response = string.Empty;
            string request  = string.Empty;
            System.Collections.Generic.List<string> trace = new System.Collections.Generic.List<string>();

            Events.EventXcrResult RESULT = new Events.EventXcrResult();

            byte[] ftpXcrRaw = null;
            try
            {
                if (UseAuthentication)
                {
                    fireMsgDebug(string.Format("IP:{0}:{1} User:{2} Pwd:{3}", IPAddr, IPPortCmd, User, "***"));
                }
                else
                {
                    fireMsgDebug(string.Format("IP:{0}:{1} ", IPAddr, IPPortCmd));
                }

                // Both endpoints share the address. The data connection goes straight to the
                // server's IPPortData, with no PASV or PORT command sent.
                ftpRemoteDataEndPoint    = new IPEndPoint(IPAddr, IPPortData);
                ftpRemoteCommandEndPoint = new IPEndPoint(IPAddr, IPPortCmd);

                ftpCmd  = new TcpClient();
                ftpData = new TcpClient();

                ftpCmd.ReceiveTimeout  = TIMEOUT_RECEIVE;
                ftpData.ReceiveTimeout = TIMEOUT_RECEIVE;
                ftpCmd.LingerState     = new LingerOption(true, TIME_LINGER_CMD);
                ftpData.LingerState    = new LingerOption(true, TIME_LINGER_DATA);
                fireMsgDebug("ftpCmd.Connect()");
                ftpCmd.Connect(ftpRemoteCommandEndPoint);
                ftpCmdStream = ftpCmd.GetStream();

                // Each check looks only at the leading digit or code: 2xx for the greeting, 331
                // after USER, 2xx after PASS, then 1xx both after the data connection opens and
                // after the content is written.
                if (!getResponse(ftpCmdStream, ref response))
                    throw new Exception("Error: Connect()");

                trace.Add(response);
                if (!response.StartsWith("2"))
                    throw new Exception("Error: 'Response: 220 FTP server ready.'");

                System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);

                if (UseAuthentication)
                {
                    request = "USER " + User + "\r\n";
                    trace.Add(request);
                    if (!putRequest(ftpCmdStream, request))
                        throw new Exception("Error: 'Request: USER {ftp}.'");
                    if (!getResponse(ftpCmdStream, ref response))
                        throw new Exception("Error: getResponse(331)");

                    trace.Add(response);
                    if (!response.StartsWith("331"))
                        throw new Exception("Error: 'Response: 331 Password required.'");

                    System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);

                    request = "PASS " + Password + "\r\n";
                    // The trace keeps a masked PASS line, so replaying it on failure never logs
                    // the password.
                    trace.Add("PASS ***\r\n");
                    if (!putRequest(ftpCmdStream, request))
                        throw new Exception("Error: 'Request: PASS {PASSWORD}'");
                    if (!getResponse(ftpCmdStream, ref response))
                        throw new Exception("Error: getResponse(230)");

                    trace.Add(response);
                    if (!response.StartsWith("2"))
                        throw new Exception("Error: 'Response: 230 User logged in.'");

                    System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);
                }

                // STOR is sent before the data connection is opened, and its 1xx reply is read
                // only after ftpData has connected.
                request = "STOR " + CONFIG_FILE + "\r\n";
                trace.Add(request);
                if (!putRequest(ftpCmdStream, request))
                    throw new Exception("Error: 'STOR {xport_pro.xcr}'");

                System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);

                fireMsgDebug("ftpCmd.ftpData()");
                ftpData.Connect(ftpRemoteDataEndPoint);

                if (!getResponse(ftpCmdStream, ref response))
                    throw new Exception("Error: getResponse(150)");
                trace.Add(response);
                if (!response.StartsWith("1"))
                    throw new Exception("Error: 'Response: 150 ready to take file.'");

                System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);

                ftpDataStream = ftpData.GetStream();
                // Content goes out as UTF-8 with no length prefix. In FTP stream mode, closing
                // ftpData below marks the end of the file.
                ftpXcrRaw = System.Text.Encoding.UTF8.GetBytes(_content);
                ftpDataStream.Write(ftpXcrRaw, 0, ftpXcrRaw.Length);

                System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);

                if (!getResponse(ftpCmdStream, ref response))
                    throw new Exception("Error: getResponse(150)");
                if (!response.StartsWith("1"))
                    throw new Exception("Error: 'Response: 150 Accepting XML configuration file for upload.'");

                System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);


                fireMsgDebug("ftpData.Close()");
                ftpData.Close();

                System.Threading.Thread.Sleep(TIME_BEFOR_NOOP);

                // The pause before QUIT totals TIME_BEFOR_NOOP plus TIME_BEFORE_QUIT, 100 + 500 =
                // 600 ms.
                System.Threading.Thread.Sleep(TIME_BEFORE_QUIT);
                request = "QUIT\r\n";
                trace.Add(request);
                if (!putRequest(ftpCmdStream, request))
                    throw new Exception("Error: 'Request: QUIT'");

                // From here the upload counts as done, and only a 5xx reply to QUIT turns it into
                // failure. No reply within 1000 ms, or any other reply such as "221 Goodbye",
                // keeps Ok true, and the inner catch just logs the message, which is "Result: Ok"
                // in the timeout case.
                RESULT.Ok = true;

                ftpCmd.ReceiveTimeout = TIME_LINGER_CMD;
                try
                {
                    if (!getResponse(ftpCmdStream, ref response))
                        throw new Exception(RESULT_OK);

                    if (!response.StartsWith("5"))
                        throw new Exception("Error: Response: ist " + response);

                    RESULT.Ok = false;
                    trace.Add(response);
                    fireMsgDebug("Response: " + response);
                }
                catch (Exception Exc)
                {
                    fireMsgDebug(Exc.Message);
                }
            }
            catch (Exception Exc)
            {
                // Any earlier failed step lands here. The exception is reported, and the commands
                // and replies recorded so far are written to the debug log.
                RESULT.Ok = false;
                fireMsgException(Exc);
                foreach(string Line in trace)
                    fireMsgDebug(Line);
            }
            finally
            {
                // Both clients are closed whether the exchange succeeded or failed.
                if (ftpCmd != null)
                {
                    fireMsgDebug("ftpCmd.Close()");
                    ftpCmd.Close();
                }
                if (ftpData != null)
                {
                    fireMsgDebug("ftpData.Close()");
                    ftpData.Close();
                }
            }
            // The event carries the same Ok value that is returned.
            fireResult(RESULT);
            return RESULT.Ok;
        }
    }
}
