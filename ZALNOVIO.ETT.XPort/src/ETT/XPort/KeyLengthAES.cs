/*
 * Names AES key lengths in bits; each member's value is that length in bytes.
 */
using ZALNOVIO.ETT.Net;

namespace ZALNOVIO.ETT.XPort
{
    public enum KeyLengthAES
    {
        Bits0 = 0,
        Bits16 = 2,
        Bits24 = 3,
        Bits32 = 4,
        Bits128 = 16,
        Bits192 = 24,
        Bits256 = 32,
    }
}
