using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Physical address (area.line.device) and telegram rate of the gateway.
  /// </summary>
  public interface IEditKnxParameter
  {
    int Area { get; set; }
    int Line { get; set; }
    int Device { get; set; }
    int TelegramRate { get; set; }
    int AreaMaxVal { set; }
    int LineMaxVal { set; }
    int DeviceMaxVal { set; }
    void CloseWindow();
    void ShowNotification(String p);
  }
}
