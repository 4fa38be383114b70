namespace WelraTia.Ett.Data.Knx
{
    /// <summary>
    /// Data type of a group address or object, by its size: the value is the size in bits.
    /// None, Schalter, Dimmer and Wert have the numbers of SimpleDpt.
    /// </summary>
    public enum Dpt
    {
        None = 0,
        Schalter = 1,
        Bit2 = 2,
        Bit3 = 3,
        Dimmer = 4,
        Bit5 = 5,
        Bit6 = 6,
        Bit7 = 7,
        Wert = 8,
        Byte2 = 16,
        Byte3 = 24,
        Byte4 = 32,
        Byte6 = 48,
        Byte8 = 64,
        Byte10 = 80,
        Byte14 = 112,
        // Variable length, no fixed size.
        VardataByte = 255
    }
}
