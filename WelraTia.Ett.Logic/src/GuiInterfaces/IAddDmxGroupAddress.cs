/*
 * View contract that shows addresses in a DataTable and reports the selected index.
 */
using System;
using System.Data;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IAddDmxGroupAddress
  {
    void FillTable(DataTable dataTable);
    int GetSelectedAddressIndex();
    void CloseWindow();
    void showNotification(String p);
  }
}
