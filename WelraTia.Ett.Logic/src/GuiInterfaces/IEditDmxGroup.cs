namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Edit view for a DMX group: name and start channel.
  /// </summary>
  public interface IEditDmxGroup
  {
    int StartChannel { get; set; }
    void SetName(string name);
    string GetName();
    void CloseWindow();
    void showNotification(string text);
  }
}
