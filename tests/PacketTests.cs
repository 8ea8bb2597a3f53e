using System.Linq;
using MK71.Packets;
using Xunit;

namespace MK71.Tests
{
    public class PacketTests
    {
        [Fact]
        public void Frames()
        {
            Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);
            var p = new CreateConnectPacket_MC01();
            Assert.Equal(new byte[] { 64, 114, 0x44 }, p.m_arTransBuff);
        }
    }
}
