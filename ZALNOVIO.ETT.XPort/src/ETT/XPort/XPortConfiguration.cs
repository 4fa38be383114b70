/*
 * Sends one UDP datagram to a device's configuration port and reports the first matching reply, a
 * timeout or a socket error through the Result event. Transmit stores the target address and
 * payload in fields and starts a new thread running TransmitTask, so it returns at once and Result
 * is raised on that worker thread, not on the caller's. TransmitTask binds a fresh socket to the
 * same local port it sends to, waits roughly XPortTimeout milliseconds for a reply, and closes the
 * socket before the thread ends.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZALNOVIO.ETT.XPort
{
    /// <summary>
    /// Configuration XPort
    /// </summary>
    public class XPortConfiguration
    {
        #region "Variables"

        private int m_ConfigPort = 0x77FE;
        /// <summary>
        /// Milliseconds; used both as the socket ReceiveTimeout and as the overall deadline of the
        /// receive loop.
        /// </summary>
        private int m_XPortTimeout = 250;

        #endregion
        #region "Properties"

        /// <summary>
        /// UDP empfangen auf diesem Port
        /// </summary>
        public int ConfigPort
        {
            get { return this.m_ConfigPort; }
            set { this.m_ConfigPort = value; }
        }

        /// <summary>
        /// XPortTimeout
        /// </summary>
        public int XPortTimeout
        {
            get { return this.m_XPortTimeout; }
            set { this.m_XPortTimeout = value; }
        }

        Thread    m_Thread = null;
        IPAddress m_IPAddress = null;
        Byte[]    m_TxData = null;

        #endregion
        #region "construction"

        public XPortConfiguration()
        {
        }

        #endregion
        #region "events"

        /// <summary>
        /// Raised from the worker thread; IsOk is true only when a reply was copied, and on failure
        /// Message holds "Timeout" or the exception text while Data is null unless a reply had been
        /// copied.
        /// </summary>
        public event EventHandler<XPortResult> Result;

        private void ggfResult(Byte[] _Data, bool _fOk, string _sMessage)
        {
            if (this.Result != null)
            {
                XPortResult ev = new XPortResult(
                    _Data,
                    _fOk,
                    _sMessage
                );
                this.Result(this, ev);
            }
        }

        #endregion

        /// <summary>
        /// Task which starts to transmit the Data and
        /// receive the Result
        /// </summary>
        private void TransmitTask()
        {
            Byte[] _RxData = null;
            Socket _Socket = null;

            try
            {
                Byte[] _ReceiveData = new Byte[1024];
                _Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Broadcast must be enabled for SendTo to accept a broadcast target, which the
                // loop below handles by taking a reply from any sender.
                _Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                _Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, this.m_XPortTimeout);

                //
                // XPort empfängt von hier :  30718 = 0x77FE
                //

                IPEndPoint ep = new IPEndPoint(this.m_IPAddress, this.m_ConfigPort);
                IPEndPoint anyPort = new IPEndPoint(IPAddress.Any, this.m_ConfigPort);
                // Binding to the configuration port on all interfaces means replies are picked up
                // on that same port; ReuseAddress is set before this call so the bind can share a
                // port already in use.
                _Socket.Bind(anyPort);

                // send to XPort IP
                _Socket.SendTo(this.m_TxData, ep);

                //
                // wait for timeout
                //
                int tickEnd = Environment.TickCount + m_XPortTimeout;
                // Each pass blocks in ReceiveFrom until a datagram arrives or ReceiveTimeout throws;
                // datagrams from other senders are skipped.
                while (true)
                {
                    // The per-receive timeout can carry a wait past tickEnd: with 250 ms, a
                    // foreign datagram at 200 ms lets the next ReceiveFrom wait until about 450
                    // ms, where it ends in the TimedOut catch rather than here.
                    if (Environment.TickCount > tickEnd)
                    {
                        ggfResult(_RxData, false, "Timeout");
                        return;
                    }
                    // ReceiveFrom needs a non-null EndPoint of the socket's address family as its
                    // ref argument; its initial address plays no part in filtering.
                    IPEndPoint _notYetUsedEndpoint = new IPEndPoint(m_IPAddress, m_ConfigPort);
                    EndPoint _remoteEP = _notYetUsedEndpoint;
                    // _remoteEP is overwritten with the real source.
                    int _numReceived = _Socket.ReceiveFrom(_ReceiveData, ref _remoteEP);
                    IPAddress _remoteAddress = ((IPEndPoint)_remoteEP).Address;
                    // With the limited broadcast address as target, the first datagram from any
                    // sender is taken; the reply is copied into an array of exactly the received
                    // length, so Data.Length gives the reply size.
                    if (_remoteAddress.Equals(m_IPAddress) || m_IPAddress.Equals(IPAddress.Broadcast))
                    {
                        _RxData = new byte[_numReceived];
                        for (int i = 0; i < _numReceived; i++)
                            _RxData[i] = _ReceiveData[i];
                        ggfResult(_RxData, true, "");
                        return;
                    }
                }
            }
            catch (SocketException ex)
            {
                Trace.WriteLine(ex.Message);
                // A ReceiveTimeout expiry surfaces as TimedOut and is reported with the same
                // "Timeout" message as the deadline check in the loop.
                if (ex.SocketErrorCode == SocketError.TimedOut)
                {
                    Trace.WriteLine("Timeout");
                    ggfResult(_RxData, false, "Timeout");
                }
                else
                {
                    //
                    // other socket error
                    //
                    ggfResult(_RxData, false, ex.Message);
                }
            }
            catch (ObjectDisposedException ex)
            {
                Trace.WriteLine(ex.Message);
                ggfResult(_RxData, false, ex.Message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                ggfResult(_RxData, false, ex.Message);
            }
            finally
            {
                if (_Socket != null)
                {
                    Trace.WriteLine("socket.Close();");
                    _Socket.Close();
                }
            }
        }

        public void Transmit(IPAddress _XPort, Byte[] _TxData)
        {
            this.m_IPAddress = _XPort;
            this.m_TxData = _TxData;
            // A new thread is created per call and never joined; the fields TransmitTask reads are
            // assigned before it starts.
            this.m_Thread = new Thread(TransmitTask);
            this.m_Thread.Start();
        }
    }
}
