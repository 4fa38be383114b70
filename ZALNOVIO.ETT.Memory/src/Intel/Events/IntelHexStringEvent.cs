/*
 * Event arguments that carry a single message or line text, set once by the constructor and read
 * through Message.
 */
using System;

namespace ZALNOVIO.ETT.Memory.Intel.Events
{
    /// <summary>Implements an extended EventsClass</summary>
    public class IntelHexStringEvent : System.EventArgs
    {
        private string m_Message;

        public string Message
        {
            get { return m_Message; }
            private set { m_Message = value; }
        }

        public IntelHexStringEvent(string _Message)
        {
            Message = _Message;
        }
    }
}
