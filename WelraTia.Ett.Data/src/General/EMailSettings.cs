/*
 * Describes outgoing e-mail settings and pairs two of them, one for switching on and one for
 * switching off. EMailSettings holds the server port and host, a login, sender, receiver, subject
 * and a minimum delay, with defaults set in its constructor. EMailSlaveParams holds only two
 * EMailSettings references. Both types have a constructor and a GetObjectData method that read and
 * write each value under a key equal to its property name.
 */
using System;
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.General
{
    [Serializable]
    public class EMailSlaveParams
    {
        private EMailSettings _SwitchOn;
        public EMailSettings SwitchOn
        {
            get { return _SwitchOn; }
            set { _SwitchOn = value; }
        }
        private EMailSettings _SwitchOff;
        public EMailSettings SwitchOff
        {
            get { return _SwitchOff; }
            set { _SwitchOff = value; }
        }


        /// <summary>
        /// Leaves SwitchOn and SwitchOff null, so anything reading them from a new instance has to
        /// handle null.
        /// </summary>
        public EMailSlaveParams()
        {
        }
        /// <summary>
        /// Reads back the two values GetObjectData writes, using the same keys; a key missing from
        /// the SerializationInfo makes GetValue throw.
        /// </summary>
        public EMailSlaveParams(SerializationInfo info, StreamingContext ctxt)
        {
            this.SwitchOn = (EMailSettings)info.GetValue("SwitchOn", typeof(EMailSettings));
            this.SwitchOff = (EMailSettings)info.GetValue("SwitchOff", typeof(EMailSettings));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("SwitchOn", this.SwitchOn);
            info.AddValue("SwitchOff", this.SwitchOff);
        }


    }

    [Serializable]
    public class EMailSettings
    {
        private int _Port;
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        private int _MinDelay;
        public int MinDelay
        {
            get { return _MinDelay; }
            set { _MinDelay = value; }
        }

        private string _Host;
        public string Host
        {
            get { return _Host; }
            set { _Host = value; }
        }

        private string _User;
        public string User
        {
            get { return _User; }
            set { _User = value; }
        }

        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _Sender;
        public string Sender
        {
            get { return _Sender; }
            set { _Sender = value; }
        }

        private string _Receiver;
        public string Receiver
        {
            get { return _Receiver; }
            set { _Receiver = value; }
        }

        private string _Subject;
        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }

        /// <summary>
        /// Port 25 is the standard SMTP port, and MinDelay starts at 300. All strings start empty
        /// rather than null, so they can be concatenated or compared straight away.
        /// </summary>
        public EMailSettings()
        {
            Port = 25;
            MinDelay = 300;

            Host = string.Empty;
            User = string.Empty;
            Password = string.Empty;
            Sender = string.Empty;
            Receiver = string.Empty;
            Subject = string.Empty;

        }
        /// <summary>
        /// Restores all eight values by name, so the read order does not have to match the write
        /// order. A missing key makes GetValue throw, and a string stored as null comes back as
        /// null, not as an empty string.
        /// </summary>
        public EMailSettings(SerializationInfo info, StreamingContext ctxt)
        {
            this.MinDelay = (int)info.GetValue("MinDelay", typeof(int));
            this.Port = (int)info.GetValue("Port", typeof(int));
            this.Host = (string)info.GetValue("Host", typeof(string));
            this.User = (string)info.GetValue("User", typeof(string));
            this.Password = (string)info.GetValue("Password", typeof(string));
            this.Sender = (string)info.GetValue("Sender", typeof(string));
            this.Receiver = (string)info.GetValue("Receiver", typeof(string));
            this.Subject = (string)info.GetValue("Subject", typeof(string));
        }
        /// <summary>
        /// Adding a property means adding a matching AddValue here and a GetValue in the
        /// constructor above; otherwise the value is not written or reading fails.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("MinDelay", this.MinDelay);
            info.AddValue("Port", this.Port);
            info.AddValue("Host", this.Host);
            info.AddValue("User", this.User);
            info.AddValue("Password", this.Password);
            info.AddValue("Sender", this.Sender);
            info.AddValue("Receiver", this.Receiver);
            info.AddValue("Subject", this.Subject);
        }
    }
}
