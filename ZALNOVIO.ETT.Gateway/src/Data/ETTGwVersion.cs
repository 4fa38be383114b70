namespace ZALNOVIO.ETT.Gateway.Data
{
    /// <summary>
    /// Gateway firmware version: the major version in the high byte, the minor in the low byte,
    /// e.g. 0x0A05 is 10.05.
    /// </summary>
    public class ETTGwVersion
    {
        public int Value { get; set; }
        public int Major { get { return (Value >> 8) & 0xFF; } }
        public int Minor { get { return Value & 0xFF; } }

        public ETTGwVersion() : this(0) { }
        public ETTGwVersion(int _Value) { Value = _Value; }

        public override string ToString()
        {
            return string.Format("{0}.{1:00}", Major, Minor);
        }
    }
}
