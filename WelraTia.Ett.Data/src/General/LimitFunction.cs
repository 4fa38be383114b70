namespace WelraTia.Ett.Data.General
{
    /// <summary>
    /// What the 1 bit output of a limit sends when the value goes over or under the limit. The
    /// value is the combo index and the code the gateway gets.
    /// </summary>
    public enum LimitFunction
    {
        keineAktion,
        UeberEinUnterAus,
        UeberAusUnterEin
    }
}
