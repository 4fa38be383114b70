/*
 * Names DMX template kinds, numbered 0 to 5, with unknown as 0.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  public enum DMXTemplateType
  {
    unknown = 0,
    Switch = 1,
    Dimming = 2,
    Value = 3,
    MRGBW = 4,
    Status = 5
  }
}
