/*
 * Sends HTTP GET requests to a device and passes the outcomes on as events. ETTHttpRequest builds
 * a URL from its IP address and a path, and attaches credentials when asked. It reads the whole
 * reply as UTF-8 and raises HttpResult with either the body or the exception message.
 * ETTHttpCommunicator owns one ETTHttpRequest, forwards its address and credential settings to it,
 * and puts Processor in front of each Transmit payload; it turns a successful result into Received
 * and a failed one into Error. ETTXcrCommunicator wraps an ETTXcrRequest the same way, forwarding
 * its settings, log events, XcrResult and Write.
 */
namespace ZALNOVIO.ETT.Net.Communicators
{
    using ZALNOVIO.ETT.Core.Helper;
    using Net.Events;
    using System;
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>
    /// This class represents a HTTP-Request. It provides an Execute method that 
    /// handles all necessary steps of HTTP-Networking. The Reuqest receives the
    /// http-post as parameter and trasmits a HttpResult if the request has been
    /// executed and the reply has been received (or an error has been happened).
    /// 
    /// Additionally the IP-address of the device can be set.
    /// 
    /// Usage
    /// -----
    /// 
    /// E.g. to read out the login data of a DU-7xxx device with the IP address 
    /// 192.168.127.253:
    /// 
    /// string url = "cgi-bin/config_get.cgi?CONFIGID=0x000009ac";
    /// ETTHttpRequest httprequest = new ETTHttpRequest();
    /// httprequest.IPAddr = IPAddress.Parse("192.168.127.253");
    /// httprequest.Execute(url);
    /// 
    /// Use the event HttpResult to get the result. The parameter result will contain 
    /// the reply.
    /// </summary>
    public class ETTHttpRequest : ETTLogEvents
    {
        /// <summary>
        /// Private backing delegate for HttpResult; it is null while no handler is attached, which
        /// fireHttpResult checks before invoking.
        /// </summary>
        private event EventHandler<EventHttpResult> m_HttpResult = null;
        public event EventHandler<EventHttpResult> HttpResult
        {
            add 
            {
                m_HttpResult += value;
            }
            remove 
            {
                m_HttpResult -= value;
            }            
        }

        /// <summary>
        /// Raises HttpResult on the calling thread; with no subscribers the result is dropped
        /// silently.
        /// </summary>
        private void fireHttpResult(bool _Ok, string _Result)
        {
            if (m_HttpResult == null) return;
            m_HttpResult(this, new EventHttpResult(_Ok, _Result));
        }

        private IPAddress m_IPAddr;
        public IPAddress IPAddr
        {
            get { return m_IPAddr; }
            set { m_IPAddr = value; }
        }

        private bool m_UseAuthentication;
        public bool UseAuthentication
        {
            get { return m_UseAuthentication; }
            set { m_UseAuthentication = value; }
        }

        private string m_User;
        public string User
        {
            get { return m_User; }
            set { m_User = value; }
        }

        private string m_Password;
        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        /// <summary>
        /// Authentication starts off and the credentials start as empty strings, so an unconfigured
        /// request sends no credentials.
        /// </summary>
        public ETTHttpRequest()
        {
            UseAuthentication = false;
            User = "";
            Password = "";
        }

        /// <summary>
        /// Runs a blocking GET and reports through HttpResult before returning, whether the request
        /// succeeded or failed.
        /// </summary>
        public void Execute(string _Arguments)
        {
            string content = string.Empty;
            bool ok = true; 
            HttpWebRequest request = null;

            try
            {
                string strURL = string.Format("http://{0}{1}", IPAddr.ToString(), _Arguments);
                Uri url = new Uri(strURL);
                fireMsgDebug(url.ToString());
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";

                // Credentials are attached only when enabled; HttpWebRequest then uses them to
                // answer an authentication challenge from the server.
                if (UseAuthentication)
                {
                    fireMsgDebug(string.Format("Authentication: {0}", User));
                    request.Credentials = new System.Net.NetworkCredential(User, Password);
                }

                // GetResponse blocks until the reply arrives and throws a WebException for error
                // status codes or network failures, so those also end in the catch block. The
                // nested using blocks close the reader, stream and response in reverse order.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        // The body is decoded as UTF-8 whatever charset the response declares.
                        using (StreamReader streamreader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                        {
                            content = streamreader.ReadToEnd();
                            ok = true;
                            fireMsgDebug(content);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fireMsgException(ex);
                // On failure the exception message replaces the content, so HttpResult subscribers
                // get error text in the same field as a normal body and must check Ok.
                content = ex.Message;
                ok = false;
            }

            // Raised outside the try so that success and failure share one reporting path; an
            // exception thrown by a HttpResult subscriber is not caught here and reaches the
            // caller of Execute.
            fireHttpResult(ok, content);
        }
        
    }

    //----------------------------------------------------------------------------

    /// <summary>
    /// This class implements the IETTStringCommunicator interface.
    /// It trasmits the Event Received if data has been received.
    /// </summary>
    public class ETTHttpCommunicator : ETTLogEvents, Core.Interfaces.IETTStringCommunicator
    {
        /// <summary>
        /// One request object serves every Transmit, so its settings persist between calls.
        /// </summary>
        private ETTHttpRequest m_ALBEZOHttpRequest;

        private event EventHandler<Core.Events.EventString> m_Received;
        public event EventHandler<Core.Events.EventString> Received
        {
            add { m_Received += value; }
            remove { m_Received -= value; }
        }

        private event EventHandler<Core.Events.EventException> m_Error;
        public event EventHandler<Core.Events.EventException> Error
        {
            add { m_Error += value; }
            remove { m_Error -= value; }
        }

        /// <summary>
        /// Filters only the debug messages forwarded from the inner request; the constructor sets
        /// it to true.
        /// </summary>
        private bool m_MsgDebugEnabled;
        public bool MsgDebugEnabled
        {
            get { return m_MsgDebugEnabled; }
            set { m_MsgDebugEnabled = value; }
        }

        /// <summary>
        /// An unparsable or null string is reported through MsgException and leaves the previous
        /// address unchanged.
        /// </summary>
        public string IPAddr
        {
            get { return m_ALBEZOHttpRequest.IPAddr.ToString(); }
            set 
            {
                try
                {
                    m_ALBEZOHttpRequest.IPAddr = IPAddress.Parse(value);
                }
                catch (Exception ex)
                {
                    fireMsgException(ex);
                }
            }
        }

        public bool UseAuthentication
        {
            get { return m_ALBEZOHttpRequest.UseAuthentication; }
            set { m_ALBEZOHttpRequest.UseAuthentication = value; }
        }

        public string User
        {
            get { return m_ALBEZOHttpRequest.User; }
            set { m_ALBEZOHttpRequest.User = value; }
        }

        public string Password
        {
            get { return m_ALBEZOHttpRequest.Password; }
            set { m_ALBEZOHttpRequest.Password = value; }
        }

        /// <summary>
        /// Text placed in front of every Transmit payload; it starts empty.
        /// </summary>
        private string m_Processor;
        public string Processor
        {
            get { return m_Processor; }
            set { m_Processor = value; }
        }

        /// <summary>
        /// Subscribes to every event of the inner request; without these subscriptions, results and
        /// log messages from the request would not reach this object's subscribers.
        /// </summary>
        public ETTHttpCommunicator()
        {
            MsgDebugEnabled = true;
            Processor = string.Empty;

            m_ALBEZOHttpRequest = new ETTHttpRequest();
            m_ALBEZOHttpRequest.HttpResult += new EventHandler<EventHttpResult>(Event_HttpResult);
            m_ALBEZOHttpRequest.MsgException += new EventHandler<Core.Events.EventException>(Event_MsgException);
            m_ALBEZOHttpRequest.MsgError += new EventHandler<Core.Events.EventString>(Event_MsgError);
            m_ALBEZOHttpRequest.MsgInfo += new EventHandler<Core.Events.EventString>(Event_MsgInfo);
            m_ALBEZOHttpRequest.MsgDebug += new EventHandler<Core.Events.EventString>(Event_MsgDebug);
        }

        #region Events from ETTHttpRequest

        private void Event_MsgDebug(object sender, Core.Events.EventString e)
        {
            if (!MsgDebugEnabled) return; // pass MsgDebug events on only if MsgDebugEnabled is enabled...
            fireMsgDebug(e.Text);
        }

        private void Event_MsgInfo(object sender, Core.Events.EventString e)
        {
            fireMsgInfo(e.Text);
        }

        private void Event_MsgError(object sender, Core.Events.EventString e)
        {
            fireMsgError(e.Text);
        }

        /// <summary>
        /// Exceptions from the inner request go to Error as the same exception object, not to this
        /// object's MsgException, which is used only for failures raised here.
        /// </summary>
        private void Event_MsgException(object sender, Core.Events.EventException e)
        {
            if (m_Error == null) return;
            m_Error(this, new Core.Events.EventException(e.Value));
        }

        /// <summary>
        /// Splits the result by Ok: a body becomes Received, while a failure becomes Error carrying
        /// a new Exception built from the message text alone, so the original exception type and
        /// stack trace are lost on this path.
        /// </summary>
        private void Event_HttpResult(object sender, EventHttpResult e)
        {
            if (e.Ok)
            {
                if (m_Received == null) return;
                m_Received(this, new Core.Events.EventString(e.Result));
            }
            else
            {
                if (m_Error == null) return;
                m_Error(this, new Core.Events.EventException(new Exception(e.Result)));
            }
        }
        #endregion

        #region Interface ALBEZOStringCommunicator

        /// <summary>
        /// Requests Processor followed by _Data as the URL path; with Processor "/cgi-bin/" and
        /// _Data "config_get.cgi?CONFIGID=1" the path is "/cgi-bin/config_get.cgi?CONFIGID=1".
        /// Execute catches request failures itself, so true means the request ran, not that it
        /// succeeded; the outcome arrives through Received or Error. This catch only sees
        /// exceptions escaping Execute, such as those thrown by event handlers.
        /// </summary>
        public bool Transmit(string _Data)
        {
            try
            {
                m_ALBEZOHttpRequest.Execute(Processor + _Data);                
                return true;
            }
            catch (Exception e)
            {
                fireMsgException(e);
                return false;
            }
        }

        #endregion

    }

    //----------------------------------------------------------------------------
    /// <summary>
    /// This class encapsulates the ETTXcrRequest for configuration data 
    /// of ALBEZO devices. It provides a Write method and trasmits a XcrResult
    /// if the request has been executed.
    /// 
    /// Usage
    /// -----
    /// 
    /// ETTXcrCommunicator communicator = new ETTXcrCommunicator();
    /// communicator.MsgDebugEnabled = true;
    /// communicator.IPAddr = "192.168.127.253";
    /// communicator.XcrResult += ...write your event handler which gets an EventXcrResult...
    /// communicator.Write(content);
    /// 
    /// </summary>
    public class ETTXcrCommunicator : ETTLogEvents
    {
        /// <summary>
        /// All settings below are stored on this inner request rather than on the communicator.
        /// </summary>
        private ETTXcrRequest m_ALBEZOXcrRequest;

        private event EventHandler<Net.Events.EventXcrResult> m_XcrResult;
        public event EventHandler<Net.Events.EventXcrResult> XcrResult
        {
            add { m_XcrResult += value; }
            remove { m_XcrResult -= value; }
        }

        /// <summary>
        /// Stored on the inner request, and also checked by Event_MsgDebug here before debug text
        /// is forwarded.
        /// </summary>
        public bool MsgDebugEnabled
        {
            get { return m_ALBEZOXcrRequest.MsgDebugEnabled; }
            set { m_ALBEZOXcrRequest.MsgDebugEnabled = value; }
        }

        /// <summary>
        /// A string that fails IPAddress.Parse is reported through MsgException and the previous
        /// address stays in place.
        /// </summary>
        public string IPAddr
        {
            get { return m_ALBEZOXcrRequest.IPAddr.ToString(); }
            set
            {
                try
                {
                    m_ALBEZOXcrRequest.IPAddr = IPAddress.Parse(value);
                }
                catch (Exception ex)
                {
                    fireMsgException(ex);
                }
            }
        }

        public bool UseAuthentication
        {
            get { return m_ALBEZOXcrRequest.UseAuthentication; }
            set { m_ALBEZOXcrRequest.UseAuthentication = value; }
        }

        public string User
        {
            get { return m_ALBEZOXcrRequest.User; }
            set { m_ALBEZOXcrRequest.User = value; }
        }

        public string Password
        {
            get { return m_ALBEZOXcrRequest.Password; }
            set { m_ALBEZOXcrRequest.Password = value; }
        }

        /// <summary>
        /// Turns debug messages on in the inner request and subscribes to all its events, so they
        /// are raised again by this object.
        /// </summary>
        public ETTXcrCommunicator()
        {
            m_ALBEZOXcrRequest = new ETTXcrRequest();
            m_ALBEZOXcrRequest.MsgDebugEnabled = true;
            m_ALBEZOXcrRequest.MsgException += new EventHandler<Core.Events.EventException>(Event_MsgException);
            m_ALBEZOXcrRequest.MsgError += new EventHandler<Core.Events.EventString>(Event_MsgError);
            m_ALBEZOXcrRequest.MsgInfo += new EventHandler<Core.Events.EventString>(Event_MsgInfo);
            m_ALBEZOXcrRequest.MsgDebug += new EventHandler<Core.Events.EventString>(Event_MsgDebug);
            m_ALBEZOXcrRequest.XcrResult += new EventHandler<Net.Events.EventXcrResult>(Event_XcrResult);
        }

        #region Events from ETTXcrRequest

        private void Event_MsgDebug(object sender, Core.Events.EventString e)
        {
            if (!MsgDebugEnabled) return; // Pass MsgDebug events on only if MsgDebugEnabled is enabled...
            fireMsgDebug(e.Text);
        }

        private void Event_MsgInfo(object sender, Core.Events.EventString e)
        {
            fireMsgInfo(e.Text);
        }

        private void Event_MsgError(object sender, Core.Events.EventString e)
        {
            fireMsgError(e.Text);
        }

        /// <summary>
        /// This class has no Error event, so exceptions from the inner request go to MsgException,
        /// unlike in ETTHttpCommunicator.
        /// </summary>
        private void Event_MsgException(object sender, Core.Events.EventException e)
        {
            fireMsgException(e.Value);
        }

        /// <summary>
        /// Passes the same event argument object on, with this communicator as the sender.
        /// </summary>
        private void Event_XcrResult(object sender, EventXcrResult e)
        {
            if (m_XcrResult == null) return;
            m_XcrResult(this, e);
        }
        #endregion

        /// <summary>
        /// Returns whatever the inner Write returns; an exception escaping it is reported through
        /// MsgException and turned into false.
        /// </summary>
        public bool Write(string _Content)
        {
            try
            {
                return m_ALBEZOXcrRequest.Write(_Content);
            }
            catch (Exception e)
            {
                fireMsgException(e);
                return false;
            }
        }
    }
}
