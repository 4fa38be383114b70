/*
 * Names the kinds of DMX channel, with fixed values 0 to 5.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  public enum DMXChannelType
  {
    Red = 0,
    Green = 1,
    Blue = 2,
    White = 3,
    Master = 4,
    Direct = 5
  }
}
