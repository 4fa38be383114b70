namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Smart mode view: a combo and a text box per address range, channel kind and channel type.
  /// </summary>
  public interface ISmartMode
  {
    void AddComboBoxRangeMain(string text);
    void SetComboBoxRangeMain(int index);
    string TextBoxRangeMain { set; }
    void AddComboBoxRangeMid(string text);
    void SetComboBoxRangeMid(int index);
    string TextBoxRangeMid { set; }
    void AddComboBoxRangeSub(string text);
    void SetComboBoxRangeSub(int index);
    string TextBoxRangeSub { set; }
    void AddComboBoxRangeFree(string text);
    void SetComboBoxRangeFree(int index);
    string TextBoxRangeFree { set; }
    void AddComboBoxChannelKindAt(string text);
    void SetComboBoxChannelKind(int index);
    string TextBoxChannelKindAt { set; }
    void AddComboBoxChannelTypeAt(string text);
    void SetComboBoxChannelType(int index);
    string TextBoxChannelTypeAt { set; }
  }
}
