/*
 * Receives UDP datagrams on a port in a background thread and passes each one, with its sender, to
 * a delegate whose string result is ignored. StartServer waits 100 ms and returns any bind error
 * the thread has stored in m_SocketError. CloseConnection sets the stop flag and closes the
 * listener so that a blocked Receive ends.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Xml.Serialization;
using ZALNOVIO.ETT.Core.Logging;

namespace WelraTia.Ett.Net
{
	public class UdpServerImpl
	{
		public delegate string DelMessage(IPAddress senderIp, int senderPort, byte[] msg);
		private int m_ListenPort;
		private DelMessage m_DelMsgeHandler;
		private Thread m_ListenThread;
		private UdpClient m_Listener;
		private bool m_Done = false;
		private string m_SocketError = null;
		private ETTLog m_Logger = ETTLog.Instance;

		public string StartServer(int port, DelMessage delMsgeHandler)
		{
			// Closing a running listener makes its thread's Receive fail, which ends that thread.
			if (m_Listener != null) {
				m_Listener.Close();
				m_Listener = null;
			}

			if (m_Listener == null)
			{
				m_Logger.WriteLine(ETTLogLevel.Info, "Start UDP Listener.");
				m_ListenPort = port;
				m_ListenThread = new Thread(new ThreadStart(Reader));
				m_ListenThread.Name = "UdpListener"; ;
				m_ListenThread.Start();
				m_DelMsgeHandler = delMsgeHandler;
			}
			//waiting 100 milli seconds for an Exception on initializing the listener   
			Thread.Sleep(100);
			// Null only means no error was stored within the wait, not that the bind is known to
			// have worked.
			return m_SocketError;
		}

		private void Reader()
		{
			try
			{
				m_Done = false;
				m_Listener = new UdpClient(m_ListenPort);
				IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, m_ListenPort);

				while (!m_Done)
				{
					byte[] msg = m_Listener.Receive(ref remoteEP);
					try
					{
						String receiveMsg = m_DelMsgeHandler(remoteEP.Address, remoteEP.Port, msg);
					}
					catch (Exception handlerEx)
					{
						// Handler exceptions are logged, and the loop goes on to the next
						// datagram.
						m_Logger.WriteLine(ETTLogLevel.Error, handlerEx.ToString());
					}
				}
			}
			catch (SocketException e)
			{
				// Raised when the listener is closed during Receive, which is the normal shutdown,
				// so nothing is logged.
				if (e.SocketErrorCode == SocketError.Interrupted) //WSACancelBlockingCall, Function get cancelled
				{
				}
				else if (e.SocketErrorCode == SocketError.AddressAlreadyInUse)
				{
					m_SocketError = "AddressAlreadyInUse";
				}
				else
				{
					m_Logger.WriteLine(ETTLogLevel.Error, e.ToString());
					m_SocketError = "Unknown Error.";	
				}
			}
			catch (Exception e)
			{
				m_Logger.WriteLine(ETTLogLevel.Error, e.ToString());
			}
		}

		public void CloseConnection()
		{
			string message = String.Format("{0}::{1} {2}", this.GetType().Name, new StackFrame().GetMethod().Name, "ErrorTrace1.");
			m_Logger.WriteLine(ETTLogLevel.Info, message);
			// The flag alone cannot stop a thread blocked in Receive, so the listener is closed as
			// well.
			m_Done = true;
			CloseListener();
		}

		private void CloseListener()
		{
			if (m_Listener != null) {
				m_Listener.Close();
			}

			if (m_ListenThread != null && m_Listener != null) {
				((IDisposable)m_Listener).Dispose();
			}
			string message = String.Format("{0}::{1} {2}", this.GetType().Name, new StackFrame().GetMethod().Name, "UDP Listener closed.");

			m_Logger.WriteLine(ETTLogLevel.Info, message);
		}

	}
}
