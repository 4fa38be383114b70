using System.Text;
using Xunit;
using WelraTia.Ett.EtsConnector;

namespace WelraTia.Ett.Tests.Core
{
    public class EtsConnectorTests
    {
        [Fact]
        public void UdpMessageIsParsedBack()
        {
            MessageGateUdp msg = MessageGateUdp.PrepareOutgoingMsg(Encoding.UTF8.GetBytes("<meta>ä</meta>"));
            msg.ComStatus = ComState.Processing;

            MessageGateUdp back = MessageGateUdp.BuildIncomingMessage(msg.GetMsgAsBytes());

            Assert.Equal(msg.UniqueID, back.UniqueID);
            Assert.True(back.Ack);
            Assert.Equal(ComState.Processing, back.ComStatus);
            Assert.Equal("<meta>ä</meta>", back.Text);
        }

        [Fact]
        public void TcpMessageIsParsedBack()
        {
            MessageGateTcp msg = MessageGateTcp.PrepareOutgoingMsg(Encoding.UTF8.GetBytes("<sync/>"));
            msg.ComStatus = ComState.ProjectDataSrv;

            MessageGateTcp back = MessageGateTcp.BuildIncomingMessage(msg.GetMsgAsBytes(), true);

            Assert.Equal(msg.UniqueID, back.UniqueID);
            Assert.Equal(ComState.ProjectDataSrv, back.ComStatus);
            Assert.Equal("<sync/>", back.Text);
        }
    }
}
