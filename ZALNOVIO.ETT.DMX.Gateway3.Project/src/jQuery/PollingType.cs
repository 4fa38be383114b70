/*
 * Numbers polling kinds from 1, with one kind for each RGB colour channel.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
  public enum PollingType
  {
    Switch = 1,
    Value = 2,
    ColorR = 3,
    ColorG = 4,
    ColorB = 5
  }
}
