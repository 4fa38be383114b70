using System;
using ZALNOVIO.ETT.Core.Helper;
using System.IO;
using System.Net;

namespace ZALNOVIO.ETT.Net.Communicators
{
    /// <summary>
    /// Holds only connection settings. Each method builds a fresh request from them, so a setting
    /// changed between calls takes effect on the next call.
    /// </summary>
    public class ETTFtpRequest : ETTLogEvents
    {
        public bool       MsgDebugEnabled    { get; set; }
        public IPAddress  IPAddr             { get; set; }
        public bool       UseAuthentication  { get; set; }
        public string     User               { get; set; }
        public string     Password           { get; set; }

        /// <summary>
        /// IPAddr is not set here and starts null, so every operation fails into MsgException until
        /// an address is assigned.
        /// </summary>
        public ETTFtpRequest()
        {
            UseAuthentication = false;
            User              = "";
            Password          = "";
        }
        public bool DirectoryCollection(ETTDirectoryCollection _Result, string _Directory)
        {
            try
            {
                string      uri         = "ftp://" + IPAddr.ToString() + _Directory;
                FtpWebRequest request       = (FtpWebRequest)WebRequest.Create(uri);
                request.Method              = WebRequestMethods.Ftp.ListDirectoryDetails;
                if (UseAuthentication)
                {
                    request.Credentials     = new NetworkCredential(User, Password);
                }

                FtpWebResponse response     = (FtpWebResponse)request.GetResponse();
                Stream responseStream       = response.GetResponseStream();
                StreamReader reader         = new StreamReader(responseStream);
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Each raw line is logged before parsing, so lines that are then rejected
                    // still appear in the debug output.
                    fireMsgDebug(line);
                    ETTDirectoryItem item = new ETTDirectoryItem();
                    // Passing false rejects the "." and ".." entries. A line that does not split
                    // into at least nine fields also returns false and is skipped.
                    if (item.InitFromFtpLine(line, false))
                    {
                        _Result.Add(item);
                    }
                }
                fireMsgDebug(string.Format("Directory List Complete, status {0}", response.StatusDescription));

                reader.Close();
                response.Close();

                return true;
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        /// <summary>
        /// Uploads _FileContent as UTF-8 without a byte order mark, in binary mode, so the server
        /// stores exactly the encoded bytes. For example, "Grüße" becomes 7 bytes because ü and ß
        /// take two each. Returns true only when the server answers 226 (ClosingData) after the
        /// transfer.
        /// </summary>
        public bool WriteFile(string _FilePath, string _FileContent)
        {
            try
            {
                string uri = "ftp://" + IPAddr.ToString() + _FilePath;
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = true;
                if (UseAuthentication)
                {
                    request.Credentials = new NetworkCredential(User, Password);
                }

                byte[] Data = System.Text.Encoding.GetEncoding("utf-8").GetBytes(_FileContent);

                // The byte count is what matters here, not the character count, and the two differ
                // for any non-ASCII text.
                request.ContentLength = Data.Length;

                Stream requestStream = request.GetRequestStream();
                requestStream.Write(Data, 0, Data.Length);
                requestStream.Close();

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                FtpStatusCode Code = response.StatusCode;
                // The trailing CR/LF of the reply is cut so the debug message stays on one line.
                string       Description = response.StatusDescription.TrimEnd('\r', '\n');
                response.Close();
                fireMsgDebug(Description);
                return Code == FtpStatusCode.ClosingData;
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        /// <summary>
        /// ToArray copies every written byte, whatever the current Position, and the stream is then
        /// closed, so the caller cannot reuse it once this point is reached. The same 226 rule
        /// decides the result.
        /// </summary>
        internal bool WriteFile(string _FilePath, MemoryStream memoryStream)
        {
            try
            {
                string uri              = "ftp://" + IPAddr.ToString() + _FilePath;
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Method          = WebRequestMethods.Ftp.UploadFile;
                if (UseAuthentication)
                {
                    request.Credentials = new NetworkCredential(User, Password);
                }

                byte[] Data = memoryStream.ToArray();
                memoryStream.Close();

                request.ContentLength = Data.Length;

                Stream requestStream = request.GetRequestStream();
                requestStream.Write(Data, 0, Data.Length);
                requestStream.Close();

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                // Unlike the string overload, UseBinary is left at its default.
                FtpStatusCode Code = response.StatusCode;
                response.Close();
                return Code == FtpStatusCode.ClosingData;
            }
            catch(Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        /// <summary>
        /// Hands back the live response stream without reading it. The caller reads the file from
        /// it and must close it. Returns null when the request fails.
        /// </summary>
        internal Stream ReadFile(string _FilePath)
        {
            try
            {
                string uri                      = "ftp://" + IPAddr.ToString() + _FilePath;
                FtpWebRequest request           = (FtpWebRequest)WebRequest.Create(uri);
                request.Method                  = WebRequestMethods.Ftp.DownloadFile;
                if (UseAuthentication)
                {
                    request.Credentials = new NetworkCredential(User, Password);
                }
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                Stream streamRead = response.GetResponseStream();
                return streamRead;
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return null;
        }
        /// <summary>
        /// Downloads the whole file into memory and decodes it as UTF-8. Only WebException is
        /// caught here and yields null. Any other exception reaches the caller, where
        /// ETTFtpCommunicator.ReadFileToString catches it.
        /// </summary>
        internal string ReadFileToString(string _FilePath)
        {
            string uri = "ftp://" + IPAddr.ToString() + _FilePath;

            WebClient request = new WebClient();
            if (UseAuthentication)
            {
                request.Credentials = new NetworkCredential(User, Password);
            }

            try
            {
                byte[] newFileData = request.DownloadData(uri);
                return System.Text.Encoding.UTF8.GetString(newFileData);
            }
            catch (WebException e)
            {
                fireMsgException(e);
            }
            return null;
        }
        /// <summary>
        /// Returns true only for reply 250 (FileActionOK). A server error reply surfaces as a
        /// WebException from GetResponse and is reported through MsgException.
        /// </summary>
        public bool DeleteFile(string FilePath)
        {
            try
            {
                string uri = "ftp://" + IPAddr.ToString() + FilePath;
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Method = WebRequestMethods.Ftp.DeleteFile;
                if (UseAuthentication)
                {
                    request.Credentials = new NetworkCredential(User, Password);
                }
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                FtpStatusCode    Code = response.StatusCode;
                response.Close();
                return Code == FtpStatusCode.FileActionOK;
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
    }


    /// <summary>
    /// Callers set the address, credentials and debug flag here. Every log event of the inner
    /// request is re-raised from this object, so listeners subscribe only to the communicator.
    /// </summary>
    public class ETTFtpCommunicator : ETTLogEvents
    {
        ETTFtpRequest m_ETTFtpRequest;

        #region FtpRequest external Properties
        public bool MsgDebugEnabled
        {
            get { return m_ETTFtpRequest.MsgDebugEnabled; }
            set { m_ETTFtpRequest.MsgDebugEnabled = value; }
        }
        /// <summary>
        /// The setter parses the text with IPAddress.Parse. Invalid text is reported through
        /// MsgException and the previous address stays. The getter throws until an address has been
        /// set, because the inner address starts null.
        /// </summary>
        public string IPAddr
        {
            get { return m_ETTFtpRequest.IPAddr.ToString(); }
            set
            {
                try
                {
                    m_ETTFtpRequest.IPAddr = System.Net.IPAddress.Parse(value);
                }
                catch (Exception exc)
                {
                    fireMsgException(exc);
                }
            }
        }
        public bool UseAuthentication
        {
            get { return m_ETTFtpRequest.UseAuthentication; }
            set { m_ETTFtpRequest.UseAuthentication = value; }
        }
        public string User
        {
            get { return m_ETTFtpRequest.User; }
            set { m_ETTFtpRequest.User = value; }
        }
        public string Password
        {
            get { return m_ETTFtpRequest.Password; }
            set { m_ETTFtpRequest.Password = value; }
        }
        #endregion

        #region ctor
        /// <summary>
        /// The inner debug flag starts true. Event_MsgDebug gates forwarding on that same flag, so
        /// setting MsgDebugEnabled to false silences relayed debug text.
        /// </summary>
        public ETTFtpCommunicator()
        {
            m_ETTFtpRequest                         = new ETTFtpRequest();
            m_ETTFtpRequest.MsgDebugEnabled         = true;
            m_ETTFtpRequest.MsgException            += new EventHandler<Core.Events.EventException>(Event_MsgException);
            m_ETTFtpRequest.MsgError                += new EventHandler<Core.Events.EventString>(Event_MsgError);
            m_ETTFtpRequest.MsgInfo                 += new EventHandler<Core.Events.EventString>(Event_MsgInfo);
            m_ETTFtpRequest.MsgDebug                += new EventHandler<Core.Events.EventString>(Event_MsgDebug);
        }
        /// <summary>
        /// Only debug text is filtered. Info, error and exception events are always forwarded.
        /// </summary>
        void Event_MsgDebug(object sender, Core.Events.EventString e)
        {
            if (!MsgDebugEnabled)
                return;
            fireMsgDebug(e.Text);
        }
        void Event_MsgInfo(object sender, Core.Events.EventString e)
        {
            fireMsgInfo(e.Text);
        }
        void Event_MsgError(object sender, Core.Events.EventString e)
        {
            fireMsgError(e.Text);
        }
        void Event_MsgException(object sender, Core.Events.EventException e)
        {
            fireMsgException(e.Value);
        }
        #endregion


        #region Request
        /// <summary>
        /// _Result is assigned before the call, so the out parameter holds a collection on every
        /// return path: empty or partial when the listing fails.
        /// </summary>
        public bool DirectoryCollection(out ETTDirectoryCollection _Result, string _Directory)
        {
            _Result = new ETTDirectoryCollection();
            try
            {
                return m_ETTFtpRequest.DirectoryCollection(_Result, _Directory);
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        public bool WriteFile(string _FilePath, string _FileContent)
        {
            try
            {
                return m_ETTFtpRequest.WriteFile(_FilePath, _FileContent);
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        public bool WriteFile(string _FilePath, System.IO.MemoryStream _FileContent)
        {
            try
            {
                return m_ETTFtpRequest.WriteFile(_FilePath, _FileContent);
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        public Stream ReadFile(string _FilePath)
        {
            try
            {
                return m_ETTFtpRequest.ReadFile(_FilePath);
            }
            catch(Exception Exc)
            {
                fireMsgException(Exc);
            }
            return null;
        }
        public string ReadFileToString(string _FilePath)
        {
            try
            {
                return m_ETTFtpRequest.ReadFileToString(_FilePath);
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return null;
        }
        public bool FileDelete(string _FilePath)
        {
            try
            {
                return m_ETTFtpRequest.DeleteFile(_FilePath);
            }
            catch (Exception Exc)
            {
                fireMsgException(Exc);
            }
            return false;
        }
        #endregion
    }
}
