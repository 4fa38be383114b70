/*
 * Sends an XPort discovery query to a loopback UDP socket that plays the device. It checks the
 * 4-byte query, answers with a 30-byte reply, and checks the device data that BroadcastResult
 * delivers.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZALNOVIO.ETT.XPort;
using ZALNOVIO.ETT.XPort.Events;

namespace WelraTia.Ett.Tests.Core
{
    public class XPortTests
    {
        [Fact]
        public void DiscoveryReplyIsParsed()
        {
            // Port 0 lets the system pick a free port, and that port is passed to Query.
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                XPortDiscoverResult result = null;
                // The event handler sets this, so the test can wait up to five seconds for the
                // reply to be parsed.
                ManualResetEvent done = new ManualResetEvent(false);
                XPortBroadcastDiscover discover = new XPortBroadcastDiscover();
                discover.BroadcastResult += (s, e) => { result = e; done.Set(); };
                discover.Query(((IPEndPoint)device.Client.LocalEndPoint).Port, 1000, IPAddress.Loopback);

                // Receive fills from with the query's sender, so the reply goes back to the socket
                // of discover.
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal(new byte[] { 0, 0, 0, 0xF6 }, device.Receive(ref from));
                byte[] reply = new byte[30];
                reply[3] = 0xF7;
                // Offset 6 holds the minor number and offset 7 the major, so 5 and 6 read as
                // "6.5".
                reply[6] = 5; reply[7] = 6;                 // version 6.5
                reply[8] = (byte)'E'; reply[9] = (byte)'5'; // XPort-Pro
                // The MAC is taken from offsets 24 to 29 and printed as colon-separated hex.
                new byte[] { 0x00, 0x20, 0x4A, 0x01, 0x02, 0x03 }.CopyTo(reply, 24);
                device.Send(reply, reply.Length, from);

                Assert.True(done.WaitOne(5000));
                Assert.True(result.IsOk);
                XPortData x = Assert.Single(result.Liste);
                Assert.Equal("00:20:4A:01:02:03", x.MAC);
                Assert.Equal("E5", x.Product);
                Assert.Equal("6.5", x.Version);
                // The address comes from the reply's sender, here loopback.
                Assert.Equal("127.0.0.1", x.IPAddr);
            }
        }
    }
}
