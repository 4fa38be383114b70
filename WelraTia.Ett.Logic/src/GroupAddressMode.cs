/*
 * Group address layouts chosen through IMainLogic.SetGroupAdressMode, stored with the explicit
 * values 2, 3 and 5.
 */
namespace WelraTia.Ett.Logic
{
  public enum GroupAddressMode
  {
    DoubleLayer = 2,
    TrippleLayer = 3,
    FreeLayer = 5
    
  }

}
