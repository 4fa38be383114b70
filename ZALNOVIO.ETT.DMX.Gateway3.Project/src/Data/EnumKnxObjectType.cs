/*
 * Lists KNX object kinds; the first member is implicitly 0, and no member takes 3.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  enum EnumKnxObjectType
  {
    Schalten1Bit,
    Dimmen4Bit = 1,
    Wert8Bit = 2,
    Masterdimmen1Bit = 4,
    Masterdimmen4Bit = 5,
    Masterdimmen8Bit = 6,
    Status8Bit = 7
  }
}
