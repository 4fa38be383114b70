using System;

namespace WelraTia.Ett.Common
{
    public class ByteUtil
    {
        /// <summary>
        /// Schneidet am Ende des Array die 0-Bytes ab
        /// </summary>
        public static byte[] TrimArray(byte[] inArray)
        {
            // Only trailing zeros go; inner ones stay. {1,0,2,0,0} gives {1,0,2}; all-zero or
            // empty input gives an empty array.
            int arrayIndex = inArray.Length - 1;

            while (arrayIndex >= 0 && inArray[arrayIndex] == 0)
            {
                arrayIndex--;
            }

            byte[] newArray = new byte[arrayIndex+1];

            Array.Copy(inArray, newArray, arrayIndex + 1);

            return newArray;
        }

        /// <summary>
        /// Different lengths are unequal; two empty arrays are equal.
        /// </summary>
        public static bool ByteArrayCompare(byte[] a1, byte[] a2)
        {
            // compares array a1 to a2 along the length of a1
            if (a1.Length != a2.Length)
                return false;

            for (int i = 0; i < a1.Length; i++)
                if (a1[i] != a2[i])
                    return false;

            return true;
        }
    }
}
