namespace ZALNOVIO.ETT.Gateway.Enums
{
    /// <summary>
    /// How ETTGwProtocol sums a download for DownloadEnd: DmxGw3 adds the data bytes only,
    /// ChecksumAll adds every byte of each data frame (command, address and data).
    /// </summary>
    public enum ETTGwChecksumType
    {
        DmxGw3 = 0,
        ChecksumAll = 255
    }
}
