namespace WelraTia.Ett.Data.Dmx
{
    /// <summary>
    /// Kind of a DMX channel. The first four are paired by position with RgbElements and
    /// RgbwElements when a colour group is built, and Master stays last.
    /// </summary>
    public enum DmxChannelType
    {
        Red,
        Green,
        Blue,
        White,
        Direct,
        Master
    }
}
