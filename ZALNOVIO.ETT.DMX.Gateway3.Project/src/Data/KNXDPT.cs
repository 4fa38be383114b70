/*
 * KNX datapoint types, each value joining main and sub number, so 3007 is 3.007.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  public enum KNXDPT
  {
    unknown = 0,
    Switch = 1002,
    Dimming = 3007,
    Value = 5001
  }
}
