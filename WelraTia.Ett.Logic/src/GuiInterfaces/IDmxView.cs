/*
 * Contract through which the logic layer drives the DMX tree view. It pushes node data and the
 * address mode in, reads the selected or double-clicked item back as a ContextMenuItem, and asks
 * the view to open dialogs and show messages.
 */
using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// DMX tree view: shows groups, channels, objects and linked addresses and opens the DMX dialogs.
  /// </summary>
  public interface IDmxView
  {
    /// <summary>
    /// Set-only, so the view receives the mode but cannot report it back.
    /// </summary>
    GroupAddressMode Gam { set; }
    void SetMaster(bool master);
    void ShowData(NodePropertyDmx np);
    void RefreshDataInvoke(NodePropertyDmx tree);
    ContextMenuItem GetSelectedContextMenuItem();
    ContextMenuItem GetDoubleClickInfo();
    void ShowModalWindow(ContextMenuItem contextMenuT);
    bool ShowYesNoNotification(string text, string caption);
    void showNotification(string p);
    Object GetSelectedItem();
    void SetPhysicalAddress(string phAddr);
    void Translate();
    ETTTranslatedTextCollection Translate(ETTTranslatedTextCollection eTTTranslatedTextCollection);
    DragDrop Presenter_getDragData();
    void Presenter_setCheckResult(bool result);
  }
}
