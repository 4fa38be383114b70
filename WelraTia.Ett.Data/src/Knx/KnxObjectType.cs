namespace WelraTia.Ett.Data.Knx
{
    /// <summary>
    /// Role of an object in its channel; the value is the slot in the channel's block of four
    /// object numbers.
    /// </summary>
    public enum KnxObjectType
    {
        Switch,
        Dimmer,
        Value,
        Status
    }
}
