/*
 * View contract that shows one or several names, given as a string or an array, and then closes.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IDecoupleSubGroup
  {
    void SetTextBox(string[] name);
    void SetTextBox(String name);
    void CloseWindow();
  }
}
