/*
 * Declares an empty internal class with no fields or methods.
 */
using System;

namespace ZALNOVIO.ETT.Memory.Hex
{
    internal class MotorolaHexTyp
    {
    }
}
