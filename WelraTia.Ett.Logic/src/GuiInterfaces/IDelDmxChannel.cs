/*
 * View contract used by DelDmxChannelPresenter to show the channel, notify the user and close.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IDelDmxChannel
  {
    void showNotification(String p);
    void CloseWindow();
    void SetElements(String text);
  }
}
