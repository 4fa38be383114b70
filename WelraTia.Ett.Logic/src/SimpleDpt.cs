/*
 * Values 1, 4 and 8 equal the numbers passed with Dpt.Schalter, Dpt.Dimmer and Dpt.Wert when KNX
 * objects are built.
 */
namespace WelraTia.Ett.Logic
{
  public enum SimpleDpt
  {
    Schalter = 1,
    Dimmer = 4,
    Wert = 8,
    None = 0
  }
}
