using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// E-mail choice for switching each limit on and off.
  /// </summary>
  public interface IEmailSlave
  {
    String[] ComboboxEMail { set; }
    int[] SwitchOn { get; set; }
    int[] SwitchOff { get; set; }
  }
}
