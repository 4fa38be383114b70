namespace ZALNOVIO.ETT.Gateway.Data
{
    /// <summary>
    /// Filled by ETTGwProtocol.DownloadEnd with the 16-bit sum it sends to the gateway.
    /// </summary>
    public class ETTGwChecksum
    {
        public int Value { get; set; }
    }
}
