/*
 * Small parsing helpers for hex text. HexToBin maps one hex digit, in upper or lower case, to its
 * value 0 to 15 and throws on any other character. GetChar returns the character at the index and
 * advances the index, throwing once the index reaches the end of the string.
 */
using System;

namespace ZALNOVIO.ETT.Memory
{
    internal static class Helper
    {
        internal static byte HexToBin(char _c)
        {
            switch (_c)
            {
                case '0':   return 0;
                case '1':   return 1;
                case '2':   return 2;
                case '3':   return 3;
                case '4':   return 4;
                case '5':   return 5;
                case '6':   return 6;
                case '7':   return 7;
                case '8':   return 8;
                case '9':   return 9;
                case 'A':
                case 'a':   return 10;
                case 'B':
                case 'b':   return 11;
                case 'C':
                case 'c':   return 12;
                case 'D':
                case 'd':   return 13;
                case 'E':
                case 'e':   return 14;
                case 'F':
                case 'f':   return 15;
                // The thrown exception lets a calling catch treat the whole line as invalid.
                default:    throw new Exception("not a Hex-Character");
            };
        }

        internal static char GetChar(string _Line, ref int _idx)
        {
            if (_idx < _Line.Length)
                return _Line[_idx++];
            throw new Exception("Index exceeds 'Line'-Length");
        }
    }
}
