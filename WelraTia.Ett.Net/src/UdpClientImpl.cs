using System;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Xml.Serialization;
using ZALNOVIO.ETT.Core.Logging;
using System.Net.NetworkInformation;

namespace WelraTia.Ett.Net
{
	public class UdpClientImpl
	{
		private ETTLog m_Logger = ETTLog.Instance;

		public void Send( byte[] msg, IPAddress address, int port)
		{
			bool done = false;

			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			IPEndPoint remoteEndPoint = new IPEndPoint(address, port);

			while (!done)
			{
				try
				{
					socket.SendTo(msg, remoteEndPoint);

					done = true;
				}
				catch (Exception e)
				{
					throw new GeneralNetException(e.Message);
				}
				finally
				{
					socket.Close();
				}
			}
				
			string message = String.Format("{0}::{1} {2}", this.GetType().Name, new StackFrame().GetMethod().Name, "UDP msg sent: " + address + ":" + port);
			m_Logger.WriteLine(ETTLogLevel.Info, message);
			
		}



		public void SendBroadcastPacket(int destinationPort, byte[] content, bool local)
        {
			try
			{
				//if we only send locally we use an other broadcast area
				if (local)
				{
					SendBroadcastPacketToBroadcastIp(IPAddress.Loopback, destinationPort, content);
					return;
				}
				//if no network interface cards are found an exception occurres
				NetworkInterface[] nicList = NetworkInterface.GetAllNetworkInterfaces();
				if (nicList.Length == 0)
				{
					throw new Exception("no network interfaces found");
				}
				//iterate all network interface cards and send a broadcast packet
				//through each of their ip addresses
				foreach (NetworkInterface nic in nicList)
				{

					UnicastIPAddressInformationCollection uniCast = nic.GetIPProperties().UnicastAddresses;
					foreach (UnicastIPAddressInformation uni in uniCast)
					{
						IPAddress ipAddress = uni.Address;
						IPAddress subnetMask = uni.IPv4Mask;
						if (ipAddress != null && subnetMask != null)
						{
							//calculate the broadcast ip address out of host address
							//and subnetmask
							IPAddress broadcastIp = GetBroadcastAddress(ipAddress,subnetMask);
							if (broadcastIp != null)
							{
								SendBroadcastPacketToBroadcastIp(broadcastIp, destinationPort, content);
							}
						}
					}

				}
			}
			catch
			{
				//no error handling here intenden
			}
        }

		private static IPAddress GetBroadcastAddress(IPAddress ipAddress, IPAddress subnetMask)
		{
			byte[] ipAdressBytes = ipAddress.GetAddressBytes();
			byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

			//if broadcast is used together with ipv6 some errors occur
			if (ipAdressBytes.Length == subnetMaskBytes.Length)
			{
				byte[] broadcastAddress = new byte[ipAdressBytes.Length];
				for (int i = 0; i < broadcastAddress.Length; i++)
				{
					//calculate broadcast address: set all host bits of the address
					broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
				}
				return new IPAddress(broadcastAddress);
			}
			else
			{
				return null;
			}
		}

		private static void SendBroadcastPacketToBroadcastIp(IPAddress broadcastIp, int destinationPort, byte[] content)
        {
			Socket socket = null;
			//ussally sending is quite failsafe so no error handling is done here.
			//It is important that the further appliccation runns after sending.
			try
			{
				IPEndPoint remoteEP = new IPEndPoint(broadcastIp, destinationPort);
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
				socket.SendTo(content, remoteEP);
			}
			finally
			{
				if (socket != null)
				{
					//clear the channel
					socket.Close();
				}
			}
        }

	}
}
