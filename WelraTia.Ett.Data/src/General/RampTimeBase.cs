namespace WelraTia.Ett.Data.General
{
    /// <summary>
    /// Time base of one ramp step: 1 ms, 100 ms, 1 s or 1 min.
    /// </summary>
    public enum RampTimeBase
    {
        x1ms,
        x100ms,
        x1s,
        x1min
    }
}
