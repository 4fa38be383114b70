/*
 * Describes one discovery query: target port, timeout and broadcast address, defaulting to port
 * 30718, timeout 100 and the limited broadcast.
 */
using System.Net;

namespace ZALNOVIO.ETT.XPort
    {
    public class XPortQueryData
        {
        public int Port;
        public int Timeout;
        public IPAddress Interface;

        public XPortQueryData()
            {
            Port      = 30718;
            Timeout   = 100;
            Interface = IPAddress.Broadcast;
            }
        }
    }
