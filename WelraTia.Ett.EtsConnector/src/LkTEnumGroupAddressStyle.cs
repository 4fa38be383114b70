namespace WelraTia.Ett.EtsConnector
{
    /// <summary>
    /// Group address style as stored in LKData.groupstyle (1 = three-level).
    /// </summary>
    public enum LkTEnumGroupAddressStyle
    {
        gasThreeLevel = 1
    }
}
