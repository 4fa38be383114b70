namespace WelraTia.Ett.Data
{
    internal sealed partial class Constants
    {
        /// <summary>
        /// Start values for counters and flags.
        /// </summary>
        internal static class Inits
        {
            public const int INT_0 = 0;
            public const bool BOOLEAN_TRUE = true;
            public const bool BOOLEAN_FALSE = false;
        }
    }
}
