/*
 * Contract for the main application logic, plus the Ets3/Ets4 import and export format enum.
 * IMainLogic holds project state: XPort data, group address and gateway modes, the loaded path,
 * and the unsaved and exportable flags. It loads and saves projects, forwards log events, reacts
 * to GUI lifecycle events, and refreshes the DMX and KNX trees after presenters change data.
 */
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.XPort;
using WelraTia.Ett.Data.Dmx;

namespace WelraTia.Ett.Logic
{
  public enum ImportExportMode
  {
    Ets3,
    Ets4,
  }

  public interface IMainLogic
  {
    ZALNOVIO.ETT.XPort.XPortData XPortData { get; set; }
    GroupAddressMode GrpAddrMode { get; set; }
    DmxGatewayMode DmxGwMode { get; set; }
    bool UnsavedUnknown { get; set; }

    void SetGroupAdressMode(GroupAddressMode gam);
    void RegisterObject(object obj);
    void KnxContextMenuAction(ContextMenuItem m_ContextMenuT);

    void ProgramExit();
    void LogShow();
    void SetLogLevel(ETTLogLevel _LogLevel);
    void GuiLoad();
    void GuiShown();
    /// <summary>
    /// The ref flag lets the implementation cancel the pending close.
    /// </summary>
    void GuiClosing(ref bool _cancel);

    void SetDmxGatewayMode(DmxGatewayMode _Mode);
    void NewXPortData(XPortData _XPortData);
    bool LoadProject(string p);
    /// <summary>
    /// GatewayModeSelectorPresenter calls this mode overload to reload the project as Master or
    /// Slave; the path overload instead reports success as a bool.
    /// </summary>
    void LoadProject(DmxGatewayMode dmxGatewayMode);
    void SaveProject(string filePath);
    void WriteLog(ETTLogLevel _ETTLogLevel, string _Msg);
    void EventHandler_MsgException(object sender, EventException e);
    void EventHandler_MsgError(object sender, EventString e);
    void EventHandler_MsgInfo(object sender, EventString e);
    void EventHandler_MsgDebug(object sender, EventString e);
    void Translate();
    void InitImport(ImportExportMode importExportMode);
    void RefreshDmxTree();
    void RefreshKnxTree();
    void EnableControls();
    void DisableControls();
    bool Exportable { get; set; }
    string ActualLoadedPath { get; set; }
    void FillLastLoadedProjects(string path);

    bool ReconstructProject();
      
  }
}
