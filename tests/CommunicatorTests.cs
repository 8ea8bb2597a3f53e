/*
 * Runs ModuleCommunicator against the simulated module on COM1 through the Ui helper. Packets are
 * created only to put them in the send queue, and Ui.Pump waits for what follows. Both tests
 * expect a failed exchange to close the port and show an error message. The finally blocks restore
 * the bus address and clear the queue, so later tests start clean.
 */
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
                // The stub answers a create-connection request with 1 only for bus address 114.
                // Address 100 gets 0, so the communicator has to refuse the module.
                Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 100);
                new CreateConnectPacket_MC01();
                Ui.Pump(() => !Ui.Communicator.Opened);
                Assert.False(Ui.Communicator.Opened);
                Assert.True(Ui.Pump(() => Ui.Shown.Exists(s => s.Contains("Ошибка подключения к модулю!"))));
            }
            finally
            {
                // Put back address 114, which the stub accepts, so the tests that follow can
                // connect again.
                Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);
                Ui.Queue.Clear();
            }
        }

        /// <summary>
        /// Чтение, ответ на которое не приходит целиком за интервал таймера отправки
        /// </summary>
        class LateReadPacket : SmallReadRequestPacket_MC01
        {
            /// <summary>
            /// The base constructor puts this packet in the send queue, as every Packet_MC01 does.
            /// </summary>
            public LateReadPacket() : base(null, 0, 1, 0x0000, 1, new byte[1])
            {
                // The stub's reply to a one-byte read is far shorter than 64 bytes. The expected
                // answer is never complete, so every send of this packet times out.
                m_AnswerSize = 64;
            }
        }

        [Fact]
        public void UnansweredPacketIsRetriedFourTimesThenThePortCloses()
        {
            Ui.Connect();
            Ui.Shown.Clear();
            int sent = 0;
            ModuleCommunicator.DumpHandler dump = (title, frame) => { if (title == "Отправлен пакет") sent++; };
            Ui.Communicator.OnDump += dump;
            try
            {
                Ui.Run(() => new LateReadPacket());
                Assert.True(Ui.Pump(() => !Ui.Communicator.Opened));
                // Five sends: the first one and four repeats, before the port closes.
                Assert.Equal(5, sent);
                Assert.True(Ui.Pump(() => Ui.Shown.Exists(s => s.Contains("Модуль не отвечает!"))));
            }
            finally
            {
                Ui.Communicator.OnDump -= dump;
                Ui.Queue.Clear();
            }
        }
    }
}
