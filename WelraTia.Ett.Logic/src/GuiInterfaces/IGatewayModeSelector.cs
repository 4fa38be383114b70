using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Choice of the gateway mode for a new project, with the save offered before it.
  /// </summary>
  public interface IGatewayModeSelector
  {
    void CloseWindow();
    bool GetMasterMode();
    CustomDialogResult ShowYesNoCancel(string text, string caption);
    string GetFileSavePath();
    void ShowSaveAsDialog(bool canOverride);
    void ShowNotification(String p);
  }
}
