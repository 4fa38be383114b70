/*
 * View contract for a KNX group address dialog with main, middle and sub group fields. Logic sets
 * each value and its maximum, hides or disables the middle and sub fields, fills the data point
 * list, and reads the entered values back.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IAddKnxGroup
  {
    void SetName(String name);
    void SetSubAdress(ushort p);
    void SetMidAdress(ushort p);
    void SetMainAdress(ushort p);
    void EnableMidGrUi(bool p);
    ushort GetActualMainGr();
    ushort GetActualSubGr();
    ushort GetActualMidGr();
    void SetDpt(String p);
    void SetMainMaxValue(ushort p);
    void SetMidMaxValue(ushort p);
    void SetSubMaxValue(ushort p);
    void EnableSubGrUi(bool sub);
    void EnableDptUi(bool typ);
    void EnableOkBtnUi(bool ok);
    void EnableNameUi(bool name);
    void EnableUi(bool p);
    void SetVisibleMidGrUi(bool mid);
    void SetVisibleDptUi(bool typ);
    void SetVisibleSubGrUi(bool sub);
    void BuildComboBox(String[] typArray);
    String GetActualDpt();
    String GetActualName();
    void showNotification(String p);

    void SetDmxSelectedDpt(int p);
    int GetDmxSelectedDpt();
  }
}
