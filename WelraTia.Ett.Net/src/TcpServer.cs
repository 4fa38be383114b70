/*
 * Listens on a TCP port and serves each accepted connection on its own thread. Each connection
 * carries one length-prefixed request, which is passed to the registered delegate; a non-null
 * result goes back as a length-prefixed reply before the connection closes. SendMessage opens an
 * outgoing connection and writes raw bytes with no prefix. It then reads one length-prefixed reply
 * on a new thread and passes it to the same delegate, ignoring the delegate's result. Open streams
 * sit in a locked shared list, so CloseConnection can stop the listener and close every stream
 * still being served.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using ZALNOVIO.ETT.Core.Logging;

namespace WelraTia.Ett.Net
{
	public class TcpServer
	{
		public delegate byte[] DelMessage(IPAddress senderIp, int senderPort, byte[] msg);
		public delegate void DelMessageAsync(IPAddress senderIp, int senderPort, byte[] msg);
		private Thread m_ListenThread;
		private TcpListener m_TcpListener;
		private DelMessage m_DelMsgeHandler;
		private int m_BufSize = 4096;
		/// <summary>
		/// Handler threads add and remove streams while CloseConnection reads the list, so every
		/// access takes a lock on the list.
		/// </summary>
		private List<NetworkStream> m_ClientStreams;
		private ETTLog m_Logger = ETTLog.Instance;


		public TcpServer()
		{
			m_ClientStreams = new List<NetworkStream>();
		}

		public void SendMessage( IPAddress address, int port, byte[] msg)
		{
			try
			{
				TcpClient clientSocket = new TcpClient();
				clientSocket.Connect(address.ToString(), port);

				NetworkStream clientStream = clientSocket.GetStream();

				BinaryWriter sw = new BinaryWriter(clientStream);

				sw.Write(msg);
				sw.Flush();

				// The reply is read on its own thread through the non-reply path and handed to the
				// delegate set by StartServer.
				Thread HandleClientThread = new Thread(HandleClientCommASync);
				HandleClientThread.Start(clientSocket);
			}
			catch (ArgumentNullException e)
			{
				Console.WriteLine("ArgumentNullException: {0}", e);
			}
			catch (SocketException e)
			{
				Console.WriteLine("SocketException: {0}", e);
			}
		}


		public void StartServer(IPAddress address, int port, DelMessage delMsgeHandler)
		{
			m_TcpListener = new TcpListener(IPAddress.Any, port);
			m_ListenThread = new Thread(new ThreadStart(ListenForClients));
			m_ListenThread.Name = "TcpListener";
			m_ListenThread.Start();
			m_DelMsgeHandler = delMsgeHandler;
		}

		public void CloseConnection()
		{
			// Stopping the listener makes the blocked AcceptTcpClient throw, which ends
			// ListenForClients.
			m_TcpListener.Stop();
			try
			{
				NetworkStream[] clientStreams;
				lock (m_ClientStreams)
				{
					// The copy is closed outside the lock, so handler threads woken by the close
					// can take the lock to remove their stream.
					clientStreams = m_ClientStreams.ToArray();
				}
				foreach (NetworkStream clientStream in clientStreams)
				{
					clientStream.Close();
					m_Logger.WriteLine(ETTLogLevel.Debug, String.Format("{0}::{1} {2}", this.GetType().Name, new StackFrame().GetMethod().Name, "ClientStream gescklossen."));
				}


			}
			catch (Exception e)
			{ 
				m_Logger.WriteLine(ETTLogLevel.Error, "Fehler beim schließen der Connection: " + e.StackTrace);
			}

		}

		private void ListenForClients()
		{
			try
			{
				m_TcpListener.Start();
				while (true)
				{
					//blocks until a client has connected to the server
					TcpClient client = m_TcpListener.AcceptTcpClient();

					//create a thread to handle communication
					//with connected client
					Thread clientThread = new Thread(HandleClientCommSync);
					clientThread.Name = "TcpClient";
					clientThread.Start(client);
				}
			}
			catch (SocketException e) {
				// Interrupted is the expected code when CloseConnection stops the listener, so it
				// is logged only as information.
				if (e.SocketErrorCode == SocketError.Interrupted)
				{ //WSACancelBlockingCall
					string message = String.Format("{0}::{1} {2}", this.GetType().Name, new StackFrame().GetMethod().Name, "TcpListener abgebrochen");
					m_Logger.WriteLine(ETTLogLevel.Info, message);
				}
				else {
					m_Logger.WriteLine(ETTLogLevel.Error, "TcpListener abgebrochen: " + e.StackTrace);
				}
			}
			catch (Exception e)
			{
				m_Logger.WriteLine(ETTLogLevel.Error, "Bug hat wieder zugeschlagen!!!: " + e.StackTrace);
			}
		}

		private void HandleClientCommSync(Object client)
		{
			HandleClientComm(client, true);
		}

		private void HandleClientCommASync(Object client)
		{
			HandleClientComm(client, false);
		}

		private void HandleClientComm(Object client, bool syncron)
		{
			TcpClient tcpClient = (TcpClient)client;
			IPEndPoint remoteEP = (IPEndPoint)tcpClient.Client.RemoteEndPoint;
			NetworkStream clientStream = tcpClient.GetStream();

			lock (m_ClientStreams)
			{
				// The stream is registered before any read, so CloseConnection can close it and
				// wake a read that is waiting.
				m_ClientStreams.Add(clientStream);
			}
			try
			{
				//Read datalen
				byte[] bytesTemp = new byte[4];
				int bytesToRead = bytesTemp.Length;
				//Read all
				bytesTemp = Read(bytesToRead, clientStream);
			
				//check msg
				if (bytesTemp.Length < 4)
				{
					// Fewer than 4 bytes means the peer closed or the read failed before the
					// length prefix was complete.
					return;
				}

				// The first 4 bytes give the body length, in the byte order BitConverter uses on
				// this machine.
				bytesToRead = BitConverter.ToInt32(bytesTemp, 0);
				if (bytesToRead < 0)
				{
					return;
				}
				//Read all
				byte[] bytes = Read(bytesToRead, clientStream);
				// A short body means the stream ended early. A length of 0 passes this check and
				// hands the delegate an empty array.
				if (bytes.Length < bytesToRead)
				{
					return;
				}
				//Receive Message as String
				string msg = Encoding.UTF8.GetString(bytes, 0, bytesToRead);

				//blocking = transaction

				if (syncron)
				{
					byte[] responseBytes = m_DelMsgeHandler(remoteEP.Address, remoteEP.Port, bytes);
				
					if (null != responseBytes)
					{
						WriteResponse(responseBytes, clientStream);
					}
				
				}
				else
				{
					//not blocking = no transaction
					m_DelMsgeHandler(remoteEP.Address, remoteEP.Port, bytes);
				}
			}
			finally
			{
				lock (m_ClientStreams)
				{
					m_ClientStreams.Remove(clientStream);
				}
				// Runs on every exit, including the early returns, so the stream leaves the shared
				// list and the connection is always closed.
				clientStream.Close();
				tcpClient.Close();
			}
		}

		/// <summary>
		/// Reads until bytesToRead bytes have arrived, the peer closes, or Read throws, and returns
		/// whatever was gathered, so callers must check the length. Example: 10000 bytes uses a
		/// 4096-byte buffer, and the last call asks only for the remaining 1808.
		/// </summary>
		private byte[] Read(int bytesToRead, NetworkStream clientStream)
		{
			int bufSize = m_BufSize;
			//buffersize cant be bigger than Arraylist
			if (bytesToRead < bufSize)
			{
				// For 0 bytes the buffer is empty, the loop never runs, and an empty array is
				// returned.
				bufSize = bytesToRead;
			}

			byte[] b = new byte[bufSize];
			List<byte> byteList = new List<byte>();
			int bytesRead = 0;
			int totalBytesRead = 0;


			//read all bytes
			while (bytesToRead > totalBytesRead)
			{
				bytesRead = 0;
				try
				{
					bytesRead = clientStream.Read(b, 0, Math.Min(b.Length, bytesToRead - totalBytesRead));
				}
				catch { break; }
				if (0 == bytesRead) { break; }

				totalBytesRead += bytesRead;
				byteList = AppandArrayToList(byteList, b, bytesRead);
			}

			return byteList.ToArray();
		}

		

		private void WriteResponse(byte[] message, NetworkStream clientStream)
		{
			try
			{
				byte[] sizeBytes = new byte[4];
				sizeBytes = BitConverter.GetBytes(message.Length);

				// The reply frame is the 4-byte length followed by the body, so a 5-byte message
				// becomes 9 bytes.
				byte[] datagrammBytes = new byte[sizeBytes.Length + message.Length];
				sizeBytes.CopyTo(datagrammBytes, 0);
				message.CopyTo(datagrammBytes, sizeBytes.Length);


				clientStream.Write(datagrammBytes, 0, datagrammBytes.Length);
				clientStream.Flush();

			}
			catch (Exception e)
			{
				// Write failures are logged, not thrown, so the caller's finally block still
				// closes the connection.
				m_Logger.WriteLine(ETTLogLevel.Error, "WriteResponse abgebrochen: " + e.StackTrace);
			}
		}

		private List<byte> AppandArrayToList(List<byte> byteList, byte[] array, int length)
		{
			for (int i = 0; i < length; i++)
			{
				byteList.Add(array[i]);
			}
			return byteList;
		}

	}
}
