/*
 * View contract for a free KNX address range. Logic sets the name, start address, size and data
 * point type along with their upper bounds, shows or enables each field, and reads the user's
 * values back through the GetActual members.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IAddKnxFreeRange
  {
    void SetName(String name);
    void SetStartAddress(ushort p);
    void SetSize(ushort p);
    void SetDpt(String p);
    ushort GetActualStartAdress();
    ushort GetActualSize();
    String GetActualDpt();
    String GetActualName();
    void SetStartAdressMaxValue(ushort p);
    void SetSizeMaxValue(ushort p);
    void EnableSizeUi(bool sub);
    void EnableDptUi(bool typ);
    void EnableOkBtnUi(bool ok);
    void EnableNameUi(bool name);
    void EnableUi(bool p);
    void SetVisibleSizeUi(bool mid);
    void SetVisibleDptUi(bool typ);
    void BuildComboBox(String[] typArray);
    void showNotification(String p);
    bool StartAddressLabelVisible { get; set; }
    int GetDmxSelectedDpt();
    void SetDmxSelectedDpt(int p);
  }
}
