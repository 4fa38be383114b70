namespace WelraTia.Ett.Data.Dmx
{
    /// <summary>
    /// Channels of an RGB group, in the order of DmxChannelType.
    /// </summary>
    public enum RgbElements
    {
        Red,
        Green,
        Blue
    }
}
