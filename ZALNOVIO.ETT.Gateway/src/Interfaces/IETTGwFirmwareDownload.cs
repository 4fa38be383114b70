using System;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Gateway.Events;

namespace ZALNOVIO.ETT.Gateway.Interfaces
{
    /// <summary>
    /// Downloads a firmware file to the gateway on a thread of its own.
    /// </summary>
    public interface IETTGwFirmwareDownload
    {
        event EventHandler<EventBoolean> MsgExit;
        event EventHandler<EventBrasaNorProgress> MsgProgress;

        string GetFileName();
        void Execute();
    }
}
