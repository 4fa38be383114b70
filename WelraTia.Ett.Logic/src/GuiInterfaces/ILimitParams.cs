using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Parameters of one limit: channel, value, hysteresis, timing, function and external guideline.
  /// </summary>
  public interface ILimitParams
  {
    int DmxChannel { get; set; }
    int LimitValue { get; set; }
    int Hysteresis { get; set; }
    int CyclicSending { get; set; }
    int PowerUpDelay { get; set; }
    int PowerDownDelay { get; set; }
    int ExtLimitsSelected { get; set; }
    int LimitFunctionsSelected { get; set; }
    bool SendOnChange { get; set; }
    String[] ExtLimitsArray { set; }
    String[] LimitFunctions { set; }
  }
}
