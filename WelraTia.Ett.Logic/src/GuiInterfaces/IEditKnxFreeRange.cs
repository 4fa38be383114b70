/*
 * Contract for the free-range edit view. The logic layer sets the limits, the values and which
 * size and DPT controls show, then reads the entered start address, size, name and DPT back.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Edit view for a free range or an address in free mode.
  /// </summary>
  public interface IEditKnxFreeRange
  {
    Boolean StartAddressLabelVisible { set; }
    void SetStartAdressMaxValue(ushort p);
    void SetSizeMaxValue(ushort p);
    void SetVisibleSizeUi(bool size);
    void SetVisibleDptUi(bool dpt);
    void SetDmxSelectedDpt(int p);
    void SetStartAdress(ushort p);
    void SetName(string name);
    void SetSize(ushort p);
    void EnableDptUi(bool typ);
    ushort GetActualStartAdress();
    ushort GetActualSize();
    int GetDmxSelectedDpt();
    string GetActualName();
    void BuildComboBox(string[] typArray);
    void CloseWindow();
    void showNotification(string p);
  }
}
