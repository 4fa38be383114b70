namespace WelraTia.Ett.Data.Dmx
{
    /// <summary>
    /// Mode of the gateway on the DMX line. New projects start as Master.
    /// </summary>
    public enum DmxGatewayMode
    {
        Master,
        Slave
    }
}
