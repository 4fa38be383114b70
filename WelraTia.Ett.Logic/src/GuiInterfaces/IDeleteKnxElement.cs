/*
 * View contract that shows one or several KNX element names and then closes.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IDeleteKnxElement
  {
    void SetTextBox(string[] text);
    void SetTextBox(String text);
    void CloseWindow();
  }
}
