using System.Net.Sockets;
using System.Xml.Serialization;
using ZALNOVIO.ETT.Core.Logging;

namespace WelraTia.Ett.Net
{	
	/// <summary>
	/// Interface for a worker which handles incomming tcp messages
	/// </summary>
	public interface ITcpWorker
	{
		/// <summary>
		/// Called with each incoming message text; returns a string in response.
		/// </summary>
		string IncommingMessage(string msg);
	}
}
