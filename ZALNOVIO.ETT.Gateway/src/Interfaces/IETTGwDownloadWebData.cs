using System;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Gateway.Events;

namespace ZALNOVIO.ETT.Gateway.Interfaces
{
    /// <summary>
    /// Uploads the files of a local folder to the gateway's file system.
    /// </summary>
    public interface IETTGwDownloadWebData
    {
        event EventHandler<EventBoolean> MsgExit;
        event EventHandler<EventBrasaNorProgress> MsgProgress;
        event EventHandler<EventException> MsgException;

        void RootDir(string _RootDir);
        bool Execute(bool _Wait);
    }
}
