/*
 * Holds the settings of one DMX channel and packs them into a fixed 12-byte record. The
 * constructor sets every numeric field to its all-ones maximum. The Parameters getter rebuilds the
 * record from the current property values each time it is read.
 */
using WelraTia.Ett.Common;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  internal class EDmxChannelParameter
  {
    private static byte MAX_BYTE = byte.MaxValue;
    private static ushort MAX_WORD = ushort.MaxValue;
    private byte[] parameters = new byte[12];

    public bool StartingBehaveSwitch { get; set; }

    public bool StartingBehaveValue { get; set; }

    public ushort ChannelNumber { get; set; }

    public byte LimitMin { get; set; }

    public byte LimitMax { get; set; }

    public byte ConvertMin { get; set; }

    public byte ConvertMax { get; set; }

    public ushort ObjNrSwitch { get; set; }

    public ushort ObjNrValue { get; set; }

    public byte DimUp { get; set; }

    public byte DimDown { get; set; }

    public object DmxChannelObject { get; set; }

    /// <summary>
    /// The record is laid out as follows. Bytes 0-1 hold the channel number, 2 LimitMin, 3
    /// LimitMax, 4 ConvertMin and 5 ConvertMax. Bytes 6-7 hold ObjNrSwitch, 8-9 ObjNrValue, 10
    /// DimUp and 11 DimDown. Each 16-bit value is split in the order ByteOrder.Reverse gives. The
    /// same array is overwritten and returned on every read, so an earlier result changes when the
    /// getter runs again.
    /// </summary>
    public byte[] Parameters
    {
      get
      {
        int index = 0;
        this.parameters[index++] = TypeConvert.UInt16To2ByteArray(this.ChannelNumber, ByteOrder.Reverse)[0];
        this.parameters[index++] = TypeConvert.UInt16To2ByteArray(this.ChannelNumber, ByteOrder.Reverse)[1];
        this.parameters[index++] = this.LimitMin;
        this.parameters[index++] = this.LimitMax;
        this.parameters[index++] = this.ConvertMin;
        this.parameters[index++] = this.ConvertMax;
        this.parameters[index++] = TypeConvert.UInt16To2ByteArray(this.ObjNrSwitch, ByteOrder.Reverse)[0];
        this.parameters[index++] = TypeConvert.UInt16To2ByteArray(this.ObjNrSwitch, ByteOrder.Reverse)[1];
        this.parameters[index++] = TypeConvert.UInt16To2ByteArray(this.ObjNrValue, ByteOrder.Reverse)[0];
        this.parameters[index++] = TypeConvert.UInt16To2ByteArray(this.ObjNrValue, ByteOrder.Reverse)[1];
        this.parameters[index++] = this.DimUp;
        this.parameters[index++] = this.DimDown;
        // The two starting-behaviour flags are ORed into byte 1 as bit 64 and bit 16, so they
        // share that byte with the channel number. They must come after the channel number is
        // written, or that write would wipe them.
        this.parameters[1] = this.StartingBehaveSwitch ? (byte) (this.parameters[1] | 64) : this.parameters[1];
        this.parameters[1] = this.StartingBehaveValue ? (byte) (this.parameters[1] | 16) : this.parameters[1];
        return this.parameters;
      }
      private set
      {
      }
    }

    public EDmxChannelParameter()
    {
      this.ChannelNumber = MAX_WORD;
      this.LimitMin = MAX_BYTE;
      this.LimitMax = MAX_BYTE;
      this.ConvertMin = MAX_BYTE;
      this.ConvertMax = MAX_BYTE;
      this.ObjNrSwitch = MAX_WORD;
      this.ObjNrValue = MAX_WORD;
      this.DimUp = MAX_BYTE;
      this.DimDown = MAX_BYTE;
    }
  }
}
