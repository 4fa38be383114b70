/*
 * Describes one KNX object: its type, six access flags, an untyped attached object and a
 * channel/group item number. GetFlags packs the six flags into one byte.
 */
using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class EKnxObject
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

    public int ChannelGroupItem { get; set; }

    /// <summary>
    /// The bits are ReadOnInit 1, Transmit 2, Write 4, Read 8, Communication 16 and Update 32; bits
    /// 64 and 128 stay clear. For example, Read, Write and Communication give 8 + 4 + 16 = 28.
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
