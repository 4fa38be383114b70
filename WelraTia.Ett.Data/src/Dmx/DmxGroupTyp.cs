namespace WelraTia.Ett.Data.Dmx
{
    /// <summary>
    /// Kind of a DMX group. The name is also the group's first description.
    /// </summary>
    public enum DmxGroupTyp
    {
        Switch,
        Dimming,
        Value,
        RGB,
        RGBW
    }
}
