namespace WelraTia.Ett.Data.Dmx
{
    /// <summary>
    /// Channels of an RGBW group, in the order of DmxChannelType.
    /// </summary>
    public enum RgbwElements
    {
        Red,
        Green,
        Blue,
        White
    }
}
