namespace ZALNOVIO.ETT.Common
{
    /// <summary>
    /// Fixed sizes of the DMX universe the gateway drives.
    /// </summary>
    public enum DmxNumbers
    {
        MaxChannels = 512
    }
}
