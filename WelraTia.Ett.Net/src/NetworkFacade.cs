/*
 * Implements the network facade with members that all throw NotImplementedException, so callers
 * get that exception from any method they use.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace WelraTia.Ett.Net
{
	class NetworkFacade : INetworkFacade
	{
		#region INetworkFacade Members

		public Dictionary<IPAddress, string> serchDevices()
		{
			throw new NotImplementedException();
		}

		public bool connectSocket(IPAddress ip, SocketAddress socket)
		{
			throw new NotImplementedException();
		}

		public bool write(byte[] bytesToWrite)
		{
			throw new NotImplementedException();
		}

		public byte[] read()
		{
			throw new NotImplementedException();
		}

		public bool connectHttp(Uri uri, string user, string password)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
