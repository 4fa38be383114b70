using System;
using ZALNOVIO.ETT.Core.Events;

namespace ZALNOVIO.ETT.Core.Interfaces
{
    /// <summary>
    /// A link that sends and receives plain text messages and reports failures as events instead of
    /// throwing.
    /// </summary>
    public interface IETTStringCommunicator
    {
        #region Properties
        /// <summary>
        /// Legt fest, ob Ausgaben für den Nachrichtenverkehr gemacht werden sollen.
        /// </summary>
        bool MsgDebugEnabled { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised for each incoming text message.
        /// </summary>
        event EventHandler<EventString>               Received;
        event EventHandler<EventException>            Error;

        #endregion

        #region interne Methoden
        /// <summary>
        /// Sends the text; the result reports whether the send succeeded.
        /// </summary>
        bool Transmit(String _Data);
        #endregion
    }
}
