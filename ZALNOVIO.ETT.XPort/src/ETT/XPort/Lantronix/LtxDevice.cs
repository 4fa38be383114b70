namespace ZALNOVIO.ETT.XPort.Lantronix
{
    /// <summary>
    /// LtxDevice, may be SW responsible
    /// </summary>
    public static class LtxDevice
    {
        /// <summary>
        /// Option
        /// </summary>
        /// <param name="_Product"></param>
        /// <returns></returns>
        public static string Model(string _Product)
        {
            // Only the two known codes give a name; anything else, e.g. "??", gives "unknown".
            switch (_Product)
            {
                case LtxProduct.XPort03: return "XPort-03/04/05";
                case LtxProduct.XPortPro: return "XPortPro";
            }
            return "unknown";
        }

        /// <summary>
        /// Option
        /// </summary>
        /// <param name="_Value1"></param>
        /// <param name="_Value2"></param>
        /// <returns></returns>
        public static string Model(byte _Value1, byte _Value2)
        {
            LtxProduct _LtxProduct = new LtxProduct(_Value1, _Value2);
            return LtxDevice.Model(_LtxProduct.Value);
        }
    }
}
