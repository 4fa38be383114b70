using System;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Gateway.Events;
using ZALNOVIO.ETT.Language;

namespace ZALNOVIO.ETT.Gateway.Interfaces
{
    /// <summary>
    /// Compiles the project and downloads it to the gateway; emptyProj downloads an empty project.
    /// </summary>
    public interface IETTGwDownloadProject
    {
        event EventHandler<EventBoolean> MsgExit;
        event EventHandler<EventBrasaNorProgress> MsgProgress;
        event EventHandler<EventString> MsgDebug;
        event EventHandler<EventString> MsgInfo;
        event EventHandler<EventString> MsgError;
        event EventHandler<EventException> MsgException;

        ETTTranslatedTextCollection Texte { get; }

        bool Execute(bool emptyProj);
    }
}
