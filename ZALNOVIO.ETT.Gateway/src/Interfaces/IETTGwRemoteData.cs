namespace ZALNOVIO.ETT.Gateway.Interfaces
{
    /// <summary>
    /// Data for the gateway's remote-control page, as XML.
    /// </summary>
    public interface IETTGwRemoteData
    {
        string GetXmlData();
    }
}
