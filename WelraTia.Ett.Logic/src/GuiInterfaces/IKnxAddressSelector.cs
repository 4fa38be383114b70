using System;
using System.Data;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// List of group addresses to pick one from.
  /// </summary>
  public interface IKnxAddressSelector
  {
    void FillTable(DataTable dt);
    int GetSelectedAddressIndex();
    object SelectedAddress { set; }
    void showNotification(String p);
  }
}
