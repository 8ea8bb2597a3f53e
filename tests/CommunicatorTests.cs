using MK71.Packets;
using Xunit;

namespace MK71.Tests
{
    /// <summary>
    /// ModuleCommunicator с пакетами и заглушкой модуля на COM1
    /// </summary>
    public class CommunicatorTests
    {
        [Fact]
        public void ConnectToAnotherBusAddressIsRefusedAndClosesThePort()
        {
            Ui.Connect();
            Ui.Shown.Clear();
            try
            {
                Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 100);
                new CreateConnectPacket_MC01();
                Ui.Pump(() => !Ui.Communicator.Opened);
                Assert.False(Ui.Communicator.Opened);
                Assert.True(Ui.Pump(() => Ui.Shown.Exists(s => s.Contains("Ошибка подключения к модулю!"))));
            }
            finally
            {
                Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);
                Ui.Queue.Clear();
            }
        }
    }
}
