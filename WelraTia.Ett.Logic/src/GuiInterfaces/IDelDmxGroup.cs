/*
 * View contract that shows a DMX group's text, shows notifications and closes.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IDelDmxGroup
  {
    void SetElements(String text);
    void showNotification(String p);
    void CloseWindow();
  }
}
