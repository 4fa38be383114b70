/*
 * View contract for the button view. Logic asks it to run firmware, project and delete downloads,
 * and to show notifications and a yes/no/cancel prompt. It also supplies load and save paths,
 * mirrors the gateway and group address modes as menu check marks, and keeps the list of recently
 * loaded projects.
 */
using System;
using System.Collections.Generic;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Manager;
using ZALNOVIO.ETT.Language;


namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Signature for handlers of communication events that carry ComunicationEventArgs.
  /// </summary>
  public delegate void CommunicationHandler(object sender, ComunicationEventArgs e);

  public interface IButtonView
  {
    void Translate();
    void LogLevelChanged(ETTLogLevel _LogLevel);
    bool doFirmwareDownload(ETTGwFirmwareDownload _GwFwDownload,
                                       DMXGw3ProjectDownload _GwProjDownload,
                                       ETTGwDownloadWebData _GwDownloadWebData);

    bool doProjectDownload( DMXGw3ProjectDownload _DMX3ProjectDownload);
    bool doDeleteFiles(DMXGw3DeleteBasic _Delete, string _CaptionKey);
    void EditPCIPAddress();
    void EnableSaveButtons(bool _DirtyFlag);
    void ShowNotification(String text);
    void ShowNotification(String text, String caption);
    string GetFileLoadPath();
    void SetDirtyFlag();
    void ShowSaveAsDialog(bool canOverride);

    void ShowLoadProject(string p);
    CustomDialogResult ShowYesNoCancel(string p, string p_2);
    String GetFileSavePath();
    void menuDebugDmxGatewayModeMasterChecked(bool p);
    void menuDebugDmxGatewayModeSlaveChecked(bool p);
    void EnableMenuSetupGwDmxControl(bool enable);
    void menuGroupAddrDualChecked(bool p);
    void menuGroupAddrTrippleChecked(bool p);
    void menuGroupAddrFreeChecked(bool p);
    void RemoteTextTranslator(ETTTranslatedTextCollection _Text, string _RegionName);

    string FilterProject { get; set; }
    /// <summary>
    /// Read-only here, so only the view decides between Ets3 and Ets4 import or export.
    /// </summary>
    ImportExportMode IEMode { get; }
    void LoadLastProject();
    void FillLastLoadedProjects(List<String> test);
  }
}
