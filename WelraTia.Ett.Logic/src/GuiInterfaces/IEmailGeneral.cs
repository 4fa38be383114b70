namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// E-mail choice for the internal events (bus voltage loss, restart, communication failure).
  /// </summary>
  public interface IEmailGeneral
  {
    string[] ComboBoxValues { set; }
    int ComboBoxVoltageLossSelectedIndex { get; set; }
    int ComboBoxRestartSelectedIndex { get; set; }
    int ComboBoxComunicationFailureSelectedIndex { get; set; }
  }
}
