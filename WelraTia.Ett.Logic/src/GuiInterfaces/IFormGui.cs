using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Main form: caption, arguments, busy cursor and enabling of all controls.
  /// </summary>
  public interface IFormGui
  {
    void ProgramClose();
    void Translate();
    void EnableControls();
    void DisableControls();
    void BusyMouse(bool isBusy);
    string[] GetArgs();
    void ShowNotification(String p);
    string GetActualCaption();
    void SetCaption(string caption);
  }
}
