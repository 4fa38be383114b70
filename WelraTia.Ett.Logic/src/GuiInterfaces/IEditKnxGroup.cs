/*
 * Edit view shared by group levels and group addresses. The presenter shows or hides the middle,
 * sub and data-type parts and sets the highest value each address part may take. It then fills in
 * the current values and later reads the edited address parts, name and data-type index back.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Edit view for a main/middle group or a group address (2 and 3 layers).
  /// </summary>
  public interface IEditKnxGroup
  {
    void SetVisibleMidGrUi(bool val);
    void SetVisibleSubGrUi(bool val);
    void SetVisibleDptUi(bool val);
    void SetDmxDpt(string[] p);
    void CloseWindow();
    void showNotification(string p);
    void SetMainMaxValue(ushort p);
    void SetMidMaxValue(ushort p);
    void SetSubMaxValue(ushort p);
    void SetMainAddress(ushort p);
    void SetMidAddress(ushort p);
    void SetSubAddress(ushort p);
    void SetName(string name);
    void SetDmxSelectedDpt(int p);
    void EnableDptUi(Boolean typ);
    ushort GetActualMainGr();
    ushort GetActualMidGr();
    ushort GetActualSubGr();
    int GetDmxSelectedDpt();
    string GetActualName();
  }
}
