namespace WelraTia.Ett.Data.General
{
    /// <summary>
    /// Comparison of an e-mail event; the value is the code the gateway gets.
    /// </summary>
    public enum BoolElement
    {
        Equal,
        NotEqual,
        LargerThan,
        SmallerThan,
        NoOperation,
        UndefinedOperation
    }
}
