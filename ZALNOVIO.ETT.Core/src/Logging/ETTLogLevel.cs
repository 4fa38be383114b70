/*
 * Log levels numbered from Off at 0 up to Debug at 3.
 */
namespace ZALNOVIO.ETT.Core.Logging
{
    public enum ETTLogLevel
    {
        Off = 0,
        Error = 1,
        Info = 2,
        Debug = 3
    }

}
