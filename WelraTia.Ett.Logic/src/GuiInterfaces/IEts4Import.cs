namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// ETS import view: file, format (XML or CSV), separator and headline.
  /// </summary>
  public interface IEts4Import
  {
    void DisableControlsXml();
    void DisableControlsCsv();
    void CheckHeadline(bool check);
    void ShowNotification(string p);
    void ShowInfoNotification(string caption, string text);
    string FileFilter { set; }
    string FilePath { get; }
    Seperator Seperator { get; }
    bool HeadLine { get; }
  }
}
