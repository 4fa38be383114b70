namespace WelraTia.Ett.Data.Knx
{
    /// <summary>
    /// Telegram priority of an object; objects keep it as its name.
    /// </summary>
    public enum KnxObjectPriority
    {
        Low,
        High,
        Alarm,
        System
    }
}
