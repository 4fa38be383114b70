namespace WelraTia.Ett.Data.General
{
    /// <summary>
    /// Source of a limit value: none, an external value over a 1 byte object, or teach-in over a
    /// 1 bit object. The value is the combo index and the code the gateway gets.
    /// </summary>
    public enum ExternalLimitGuidline
    {
        Nein,
        Wert,
        TeachIn
    }
}
