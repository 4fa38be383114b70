/*
 * Each Query overload starts QueryTask on a fresh thread with an XPortQueryData that holds the
 * port, timeout and destination address. QueryTask owns its socket from creation until its finally
 * block. It broadcasts one request, then reads replies until its deadline or a receive timeout,
 * and turns each well-formed reply into an XPortData with the sender address, MAC, product and
 * version. Results reach the caller only through the BroadcastResult event, raised on the query
 * thread, whose flag separates a normal end by timeout from a failure. Starting a new query
 * neither waits for nor stops an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZALNOVIO.ETT.Core;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Net;
using ZALNOVIO.ETT.XPort.Events;
using ZALNOVIO.ETT.XPort.Lantronix;

namespace ZALNOVIO.ETT.XPort
    {
    /// <summary>
    /// Sends one discovery datagram per query on a new thread and raises BroadcastResult once for
    /// it.
    /// </summary>
    public class XPortBroadcastDiscover: ETTLogEvents
        {
        /// <summary>
        /// Holds only the most recent query thread; nothing here joins or aborts it.
        /// </summary>
        private Thread m_QueryThread = null;

        public XPortBroadcastDiscover()
            {
            }

        #region events
        public event EventHandler<XPortDiscoverResult> BroadcastResult;

        /// <summary>
        /// Runs on the query thread, so handlers must not assume the caller's thread. With no
        /// subscribers, the result is dropped.
        /// </summary>
        private void ggfBroadcastResult(List<XPortData> _Liste, Boolean _fOk, String _sMessage)
            {
            if (BroadcastResult != null)
                {
                BroadcastResult(this, new XPortDiscoverResult(_Liste, _fOk, _sMessage));
                }
            }
        #endregion events


        /// <summary>
        /// The parameter arrives as an object because Thread.Start passes a single object. A value
        /// of any other type ends in the general handler with a failed result whose list is still
        /// null.
        /// </summary>
        private void QueryTask(Object _Parameter)
            {
            List<XPortData> xDataList = null;
            Socket socket = null;
            Byte[] data = null;
            EndPoint epToSend = null;
            EndPoint epReceived = null;
            
            try
                {
                try
                    {
                    XPortQueryData queryData = _Parameter as XPortQueryData;

                    if (queryData == null) throw new Exception("_Parameter is not a XPortQueryData");

                    xDataList = new List<XPortData>();
                    data = new Byte[1024];
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                    // The timeout is in milliseconds, and 0 makes each receive wait without limit.
                    // Since a receive begun just before the deadline can wait a full timeout more,
                    // a Timeout of 1000 can let the pass run close to 2000 ms.
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, queryData.Timeout);
                    // Interface is the destination address, such as a broadcast address. The
                    // socket is not bound to it.
                    epToSend = new IPEndPoint(queryData.Interface, queryData.Port);

                    fireMsgDebug(String.Format("Query XPorts on Interface {0}", queryData.Interface));
                    
                    // Discovery request; replies start with 00 00 00 F7 and are exactly 30 bytes.
                    socket.SendTo(new Byte[] {0x00, 0x00, 0x00, 0xF6}, epToSend);
                    // SendTo has implicitly bound the socket, so LocalEndPoint is set here.
                    // ReceiveFrom needs an IPv4 EndPoint to fill in and replaces it with each
                    // sender's address.
                    epReceived = socket.LocalEndPoint;

                    // Deadline in milliseconds; TickCount wraps after about 24.9 days, which can
                    // upset this comparison.
                    Int32 nTimeEnd = Environment.TickCount + queryData.Timeout;
                    Int32 n = 0;

                    Byte[] data2;
                    XPortData item;

                    while (true)
                    {
                        if (Environment.TickCount > nTimeEnd)
                        {
                            // Reaching the deadline counts as success with whatever replies were
                            // gathered, possibly none.
                            ggfBroadcastResult(xDataList, true, "Timeout");
                            return;
                        }

                        try
                        {
                            n = socket.ReceiveFrom(data, ref epReceived);
                        }
                        catch (SocketException exSocket)
                        {
                            // A socket timeout ends the loop through the outer handler as a
                            // successful result; other socket errors are logged and the read is
                            // retried.
                            if (exSocket.SocketErrorCode == SocketError.TimedOut)
                                throw exSocket;

                            fireMsgDebug("Exception: '" + exSocket.Message + "'");
                        }

                        // n keeps its last value when a receive fails, so a failed read can
                        // process the previous datagram again.
                        if (n != 30)
                            continue;

                        // Only the received bytes are copied, so the header check and field reads
                        // see exactly this datagram.
                        data2 = new Byte[n];

                        for (Int32 i = 0; i < n; i++)
                            data2[i] = data[i];

                        if (data2[0] != 0 || data2[1] != 0 || data2[2] != 0 || data2[3] != 0xF7)
                            continue;

                        item = new XPortData();

                        item.IPAddr = ((IPEndPoint)epReceived).Address.ToString();
                        // The MAC is read from bytes 24 to 29 of the reply; firmware version is
                        // bytes 7 and 6, product is bytes 8 and 9.
                        item.MAC = (new ETTMAC(data2, 24)).ToString();
                        item.Product = new LtxProduct(data2[8], data2[9]).ToString();
                        item.Version = new LtxVersion(data2[7], data2[6]).ToString();

                        fireMsgDebug(String.Format("XPort: MAC={0} Version={1} Product={2} IP={3}",
                            item.MAC, item.Version.ToString(), item.Product.ToString(), item.IPAddr));

                        // The string is compared with an IPAddress, so this test never matches and
                        // every reply is added.
                        if (!item.IPAddr.Equals(new IPAddress(0)))
                            {
                            xDataList.Add(item);
                            }
                        }
                    }
                catch(SocketException ex)
                    {
                    if(ex.SocketErrorCode == SocketError.TimedOut)
                        {
                        ggfBroadcastResult(xDataList, true, "Timeout");
                        }
                    else
                        {
                        fireMsgException(ex);
                        // Socket errors other than a timeout report failure but still hand over
                        // the replies gathered so far.
                        ggfBroadcastResult(xDataList, false, ex.Message);
                        }
                    return;
                    }
                catch(ObjectDisposedException ex)
                    {
                    // This is raised if the socket is closed while a call on it is running, and it
                    // is handled like any other failure.
                    fireMsgException(ex);
                    ggfBroadcastResult(xDataList, false, ex.Message);
                    }
                catch(Exception ex)
                    {
                    fireMsgException(ex);
                    ggfBroadcastResult(xDataList, false, ex.Message);
                    }
                }
            finally
                {
                // Runs on every exit path, including the early returns, so the socket is always
                // closed.
                if(socket != null)
                    {
                    // This socket only uses SendTo and ReceiveFrom and is never connected, so
                    // normally only Close runs.
                    if(socket.Connected)
                        socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                    }
                }
            }

        public void Query(Int32 _Port, Int32 _Timeout, IPAddress _Interface)
            {
            XPortQueryData queryData = new XPortQueryData();
            queryData.Port = _Port;
            queryData.Timeout = _Timeout;
            queryData.Interface = _Interface;

            m_QueryThread = new Thread(QueryTask);
            m_QueryThread.Start(queryData);
            }

        /// <summary>
        /// The given object is read by the new thread, so changing it after this call can change
        /// the running query.
        /// </summary>
        public void Query(XPortQueryData _QueryData)
            {
            m_QueryThread = new Thread(QueryTask);
            m_QueryThread.Start(_QueryData);
            }

        public void Query()
            {
            // Port, timeout and destination come from XPortQueryData's own defaults.
            XPortQueryData queryData = new XPortQueryData();
            m_QueryThread = new Thread(QueryTask);
            m_QueryThread.Start(queryData);
            }

        }
    }
