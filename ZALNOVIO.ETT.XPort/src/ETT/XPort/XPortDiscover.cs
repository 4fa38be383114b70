/*
 * Searches the local networks for devices by sending discovery broadcasts through
 * XPortBroadcastDiscover and gathering the replies into one list. Execute resets the shared state
 * and starts Worker on a new thread. Worker builds one directed broadcast address for each masked
 * IPv4 address of every interface, adds the limited broadcast, and queries these addresses one
 * after another. Between queries it polls m_Working, which the result handler clears after merging
 * each reply batch, keeping only new MACs that match the product filter. The sorted list, or an
 * empty list with the error text, goes out through BroadcastResult on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.Net;
using ZALNOVIO.ETT.XPort.Events;
using ZALNOVIO.ETT.XPort.Lantronix;

namespace ZALNOVIO.ETT.XPort
    {
    public class XPortDiscover: ETTLogEvents
        {
        private Thread m_Thread;
        /// <summary>
        /// Set by Worker before each query and cleared by xbd_BroadcastResult; Worker waits while
        /// it is true.
        /// </summary>
        private Boolean m_Working = false;
        /// <summary>
        /// Failure text reported by the discoverer; once it is set, Worker stops with an exception
        /// carrying it. Execute resets it to null.
        /// </summary>
        private String m_MsgTerminate;
        private const String ALL_LTX_PRODUCTS = "*ALL*";

        private XPortBroadcastDiscover m_Discover;
        /// <summary>
        /// Product filter applied when merging replies: "X5", "E5" or ALL_LTX_PRODUCTS.
        /// </summary>
        private String m_LtxProduct;
        /// <summary>
        /// Devices gathered across all queries of one run, one entry per MAC address.
        /// </summary>
        private List<XPortData> m_Liste = new List<XPortData>();

        public XPortDiscover()
            {
            // The field starts null, so this sets the filter to all products until Execute sets
            // it.
            if (String.IsNullOrEmpty(m_LtxProduct)) m_LtxProduct = ALL_LTX_PRODUCTS;

            m_Discover = new XPortBroadcastDiscover();
            // Relays the discoverer's results and log messages through this object's own events.
            m_Discover.BroadcastResult += new EventHandler<XPortDiscoverResult>(xbd_BroadcastResult);
            m_Discover.MsgException    += new EventHandler<EventException>(xbd_MsgException);
            m_Discover.MsgDebug        += new EventHandler<EventString>(xbd_MsgDebug);
            m_Discover.MsgError        += new EventHandler<EventString>(xbd_MsgError);
            m_Discover.MsgInfo         += new EventHandler<EventString>(xbd_MsgInfo);
            }

        #region events
        public event EventHandler<XPortDiscoverResult> BroadcastResult;

        /// <summary>
        /// Raises BroadcastResult only when someone has subscribed; otherwise the result is
        /// dropped.
        /// </summary>
        private void ggfBroadcastResult(List<XPortData> _Liste, Boolean _fOk, String _sMessage)
            {
            if (BroadcastResult != null)
                {
                BroadcastResult(this, new XPortDiscoverResult(_Liste, _fOk, _sMessage));
                }
            }
        #endregion events
        #region event handler
        void xbd_MsgException(object sender, EventException e)
            {
            fireMsgException(e.Value);
            }

        void xbd_MsgInfo(object sender, EventString e)
            {
            fireMsgInfo(e.Text);
            }

        void xbd_MsgError(object sender, EventString e)
            {
            fireMsgError(e.Text);
            }

        void xbd_MsgDebug(object sender, EventString e)
            {
            fireMsgDebug(e.Text);
            }

        /// <summary>
        /// On success, adds each reply whose MAC is not yet in m_Liste and whose product passes the
        /// filter. On failure, it stores the message for Worker. Either way it clears m_Working
        /// last, so Worker moves on only after the merge is done.
        /// </summary>
        void xbd_BroadcastResult(Object sender, XPortDiscoverResult e)
            {
            if (e.IsOk)
                {
                Boolean fFound = false;

                foreach (XPortData xNew in e.Liste)
                    {
                    fFound = false;

                    foreach (XPortData x in m_Liste)
                        {
                        if (x.MAC == xNew.MAC)
                            {
                            fFound = true;
                            break;
                            }
                        }

                    if (!fFound)
                        {
                        Boolean f = false;

                        // Only the exact texts "X5" and "E5" and ALL_LTX_PRODUCTS select anything;
                        // any other filter value rejects every device.
                        switch (m_LtxProduct)
                            {
                            case "X5":
                                f = xNew.Product == "X5"; break;
                            case "E5":
                                f = xNew.Product == "E5"; break;
                            case ALL_LTX_PRODUCTS:
                                f = true; break;
                            default:
                                f = false; break;
                            }

                        if (f)
                            {
                            fireMsgDebug(String.Format("-- ADD: {0} - {1}", xNew.MAC, xNew.IPAddr));
                            m_Liste.Add(xNew);
                            }

                        }

                    }
                }
            else
                m_MsgTerminate = e.Message;

            m_Working = false;

            }
        #endregion event handler

        private IPAddress BuildDirectedBroadcastAddr(IPAddress _IPAddr, IPAddress _IPMask)
            {
            Byte[] a = _IPAddr.GetAddressBytes();

            if (a.Length != 4) throw new Exception("not a IPv4 address");

            Byte[] m = _IPMask.GetAddressBytes();

            if (m.Length != 4) throw new Exception("not a IPv4 mask");

            for (int i = 0; i < m.Length; i++)
                m[i] = (Byte)(m[i] ^ 0xFF);

            for (int i = 0; i < m.Length; i++)
                a[i] = (Byte)(a[i] | m[i]);

            return new IPAddress(a);
            }

        private void Worker()
            {
            try
                {
                List<XPortQueryData> listQueryData = new List<XPortQueryData>();

                if (!NetworkInterface.GetIsNetworkAvailable())
                    {
                    throw new Exception("no network available");
                    }

                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                if (interfaces.Length == 0)
                    {
                    throw new Exception("no network interfaces found");
                    }

                fireMsgDebug("Interfaces ermitteln...");

                foreach (NetworkInterface adapter in interfaces)
                    {
                    fireMsgDebug(String.Format("- Interface gefunden: '{0}'", adapter.Name));
                    UnicastIPAddressInformationCollection uipc = adapter.GetIPProperties().UnicastAddresses;

                    foreach (UnicastIPAddressInformation uip in uipc)
                        {
                        if (uip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                            // Addresses without a mask give no broadcast address and are skipped.
                            if (uip.IPv4Mask != null)
                                {
                                XPortQueryData xqd = new XPortQueryData();
                                xqd.Interface = BuildDirectedBroadcastAddr(uip.Address, uip.IPv4Mask);

                                listQueryData.Add(xqd);
                                }
                            }
                        }
                    }

                XPortQueryData xqdBroadcast = new XPortQueryData();
                xqdBroadcast.Interface = IPAddress.Broadcast;

                listQueryData.Add(xqdBroadcast);

                fireMsgDebug("Broadcast Aussendungen...");

                foreach (XPortQueryData q in listQueryData)
                    {
                    xqdBroadcast = q;

                    fireMsgDebug(String.Format("- Broadcast über Interface: '{0}'", xqdBroadcast.Interface.ToString()));

                    // Set before Query because the result may arrive before the wait loop starts;
                    // if the handler ran before this line, setting it afterwards would leave
                    // Worker waiting.
                    m_Working = true;

                    m_Discover.Query(xqdBroadcast);

                    // Polls every 10 ms; a failure message from the handler aborts the whole run
                    // through the catch below.
                    while (m_Working)
                        {
                        if (!String.IsNullOrEmpty(m_MsgTerminate))
                            throw new Exception(m_MsgTerminate);

                        Thread.Sleep(10);
                        }

                    // Checked again because the handler may set the message and clear m_Working
                    // between two polls.
                    if (!String.IsNullOrEmpty(m_MsgTerminate))
                        throw new Exception(m_MsgTerminate);
                    }

                fireMsgDebug("alle Daten eingesammelt");
                m_Liste.Sort();
                // Subscribers get a copy, so the next Execute clearing m_Liste does not empty the
                // list they hold.
                ggfBroadcastResult(new List<XPortData>(m_Liste), true, String.Empty);
                }
            catch (Exception ex)
                {
                // Any failure, including a missing network or a reported error, ends the run with
                // an empty list, IsOk false and the exception text.
                fireMsgException(ex);
                ggfBroadcastResult(new List<XPortData>(), false, ex.Message);
                }
            }

        /// <summary>
        /// Starts a search for all products; the call returns at once and the outcome arrives
        /// through BroadcastResult.
        /// </summary>
        public void Execute()
            {
            fireMsgDebug("Suche: alle XPorts");
            m_Liste.Clear();
            m_MsgTerminate = null;
            m_LtxProduct = ALL_LTX_PRODUCTS;

            m_Thread = new Thread(Worker); m_Thread.Start();
            }

        /// <summary>
        /// Same as Execute() but keeps only devices whose Product equals _LtxProduct when it is
        /// "X5" or "E5".
        /// </summary>
        public void Execute(String _LtxProduct)
            {
            fireMsgDebug("Suche: " + _LtxProduct);
            m_Liste.Clear();
            m_MsgTerminate = null;
            m_LtxProduct = _LtxProduct;

            m_Thread = new Thread(Worker); m_Thread.Start();
            }

        }
    }
