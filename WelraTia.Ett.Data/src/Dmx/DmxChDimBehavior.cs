namespace WelraTia.Ett.Data.Dmx
{
    /// <summary>
    /// Behaviour of a channel on a 1 bit or 1 byte telegram. jump is the default; UseStoredValue
    /// makes the gateway start from the stored value.
    /// </summary>
    public enum DmxChDimBehavior
    {
        jump,
        UseStoredValue
    }
}
