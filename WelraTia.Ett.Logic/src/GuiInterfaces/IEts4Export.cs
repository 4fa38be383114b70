namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// ETS export view: the target file and its filter.
  /// </summary>
  public interface IEts4Export
  {
    string FileFilter { set; }
    string FilePathTextBox { get; }
    void ShowNotification(string text);
  }
}
