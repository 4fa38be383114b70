/*
 * Holds a KNX object's type, six access flags and an untyped attached object, and packs the flags
 * into one byte.
 */
using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class EObjectType
  {
    public byte Type { get; set; }

    public bool FlagUpdate { get; set; }

    public bool FlagCommunication { get; set; }

    public bool FlagRead { get; set; }

    public bool FlagWrite { get; set; }

    public bool FlagTransmit { get; set; }

    public bool FlagReadOnInit { get; set; }

    public EnumKnxObjectType PeKnxObjectType { get; set; }

    public object KnxObject { get; set; }

    /// <summary>
    /// This uses the same bits as EKnxObject.GetFlags: ReadOnInit 1, Transmit 2, Write 4, Read 8,
    /// Communication 16 and Update 32. For example, Transmit plus Read give 2 + 8 = 10.
    /// </summary>
    public byte GetFlags()
    {
      byte num1 = 0;
      if (this.FlagReadOnInit)
      {
        short num2 = 0 | 1;
        num1 |= Convert.ToByte(num2);
      }
      if (this.FlagTransmit)
      {
        short num2 = 0 | 2;
        num1 |= Convert.ToByte(num2);
      }
      if (this.FlagWrite)
      {
        short num2 = 0 | 4;
        num1 |= Convert.ToByte(num2);
      }
      if (this.FlagRead)
      {
        short num2 = 0 | 8;
        num1 |= Convert.ToByte(num2);
      }
      if (this.FlagCommunication)
      {
        short num2 = 0 | 16;
        num1 |= Convert.ToByte(num2);
      }
      if (this.FlagUpdate)
      {
        short num2 = 0 | 32;
        num1 |= Convert.ToByte(num2);
      }
      return num1;
    }
  }
}
