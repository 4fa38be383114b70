/*
 * Declares only the debug, info, error and exception message events; nothing here starts a
 * deletion or returns a result.
 */
using System;
using ZALNOVIO.ETT.Core.Events;

namespace ZALNOVIO.ETT.Gateway.Interfaces
{
    /// <summary>
    /// Deletes files on the gateway.
    /// </summary>
    public interface IETTGwDeleteFiles
    {
        event EventHandler<EventString> MsgDebug;
        event EventHandler<EventString> MsgInfo;
        event EventHandler<EventString> MsgError;
        event EventHandler<EventException> MsgException;
    }
}
