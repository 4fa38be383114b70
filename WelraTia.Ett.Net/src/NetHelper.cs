/*
 * Static network helpers that find the local machine's first IPv4 address by a DNS lookup of its
 * own host name, and turn a CIDR prefix length into four decimal subnet mask octets.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace WelraTia.Ett.Net
{
	public class NetHelper
	{
		public static string IpAddress()
		{
			IPHostEntry localMachineInfo;
			// Stays "?" when the host entry lists no IPv4 address.
			String ip = "?";
            localMachineInfo = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress addr in localMachineInfo.AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
				{
                    ip = addr.ToString();
					break;
				}
            }
			return ip;
		}

        /// <summary>
        /// Calculates the subnet mask based on CIDR notation
        /// </summary>
        /// <param name="cidr">Cidr Notation</param>
        /// <returns>Subnet mask as Array</returns>
        static public int[] CidrToMask(int cidr)
        {
            int[] subnetArray = new int[4];
            uint hostSize = 0;
            uint subnetMaskInt = 0;

            //Calculate the subnet mask
            subnetMaskInt = (UInt32)(Math.Pow(2, cidr) - 1);
            hostSize = Convert.ToUInt32(32 - cidr);
            // Example for cidr 24: 2^24-1 shifted left by 8 gives 0xFFFFFF00, whose binary text is
            // 24 ones followed by 8 zeros.
            uint subnetMask = Convert.ToUInt32(subnetMaskInt << (int)hostSize);

            // The text has all 32 digits only when the top bit is set, so cidr must be from 1 to
            // 32 for the four 8-character blocks below.
            string binSubnet = Convert.ToString(subnetMask, 2);

            //Split in 8 bit blocks
            for (int i = 0; i < subnetArray.Length; i++)
            {
                string tmpBinBlock = binSubnet.Substring(i * 8, 8);
                subnetArray[i] = ConvertFromBaseToBase(int.Parse(tmpBinBlock), 2, 10);
            }

            return subnetArray;
        }

        static private int ConvertFromBaseToBase(int number, int fromBase, int toBase)
        {
            // The block arrives as an int whose decimal digits are the binary digits, e.g.
            // 11111111, and is read back in base 2, giving 255.
            string tmpStr = Convert.ToString(Convert.ToInt32(number.ToString(), fromBase), toBase);

            return int.Parse(tmpStr);
        }


	}
}
