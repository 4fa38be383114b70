/*
 * Tree view of KNX group addresses. A presenter fills it and queries it for the selection, drag
 * data and double-click info. The presenter also asks it to open the add, edit and delete dialogs.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// KNX tree view: shows the address tree and opens the KNX dialogs.
  /// </summary>
  public interface IKnxView
  {
    event CommunicationHandler OnCommunication;
    GroupAddressMode GrpAddrMode { set; }
    void ShowData(NodePropertyKnx tree);
    object GetSelectedItem();
    object Presenter_getDragData();
    void Presenter_setCheckResult(bool result);
    ContextMenuItem GetDoubleClickInfo();
    ContextMenuItem GetSelectedContextMenuItem();
    void RefreshDataInvoke(NodePropertyKnx tree, GroupAddressMode gam);
    void ShowDialog(String text);
    void ShowAddKnxFreeRange();
    void ShowAddKnxGroup();
    void ShowEditKnxGroup();
    void ShowEditKnxRange();
    void ShowDeleteKnxGroup();
    void Translate();
  }
}
