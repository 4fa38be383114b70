/*
 * Contract that puts device search, socket connect, byte write and read, and HTTP connect behind
 * one interface.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace WelraTia.Ett.Net
{
	internal interface INetworkFacade
	{
		Dictionary<IPAddress, String> serchDevices();

		bool connectSocket(IPAddress ip, SocketAddress socket);

		bool write(byte[] bytesToWrite);

		byte[] read();

		bool connectHttp(Uri uri, String user, String password);
	}
}
