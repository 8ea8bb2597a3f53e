/*
 * Checks the exact frame bytes and expected answer sizes of the MC01 packet classes, and the order
 * in which packets leave the shared send queue Ui.Queue. Building read, write, command, mode and
 * connect packets puts them on that queue, so each test sees its packets by draining the queue
 * with Queued. The constructor and Dispose both empty the queue so no test sees another's packets.
 * Dispose also restores the Initial settings that the frame assertions rely on.
 */
using System;
using System.Collections.Generic;
using MK71.Packets;
using Xunit;

namespace MK71.Tests
{
    /// <summary>
    /// Кадры пакетов МС01 (CRC-8 посчитаны вручную) и порядок очереди отправки
    /// </summary>
    public class PacketTests : IDisposable
    {
        /// <summary>
        /// Disconnects through Ui.Run on the UI thread and then clears the queue, so each test
        /// starts with an empty queue holding only the packets it builds.
        /// </summary>
        public PacketTests()
        {
            Ui.Run(() => { if (Ui.Communicator.Opened) Ui.Communicator.Disconnect(); });
            Ui.Queue.Clear();
        }

        public void Dispose()
        {
            Ui.Queue.Clear();
            // Tests after the first two build packets without calling Initial but still expect 114
            // as the second frame byte, so these settings are put back after every test.
            Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);
        }

        /// <summary>
        /// Dequeues until IsEmpty, so the list comes out in the queue's priority order and the
        /// queue is left empty.
        /// </summary>
        static List<Packet_MC01> Queued()
        {
            var packets = new List<Packet_MC01>();
            while (!Ui.Queue.IsEmpty)
                packets.Add(Ui.Queue.Dequeue());
            return packets;
        }

        [Fact]
        public void ConnectAndSystemFrames()
        {
            Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);
            var connect = new CreateConnectPacket_MC01();
            // The value 114 given to Initial appears as the second byte of the connect, read and
            // command frames.
            Assert.Equal(new byte[] { 64, 114, 0x44 }, connect.m_arTransBuff);
            Assert.Equal(4, connect.AnswerSize);

            var version = new ReadVersionPacket_MC01();
            Assert.Equal(new byte[] { 0x10, 0x00, 0x00 }, version.m_arTransBuff);
            Assert.Equal(5, version.AnswerSize);
            var i2c1 = new SetI2C1ModePacket_MC01();
            Assert.Equal(new byte[] { 0x10, 0x20, 0x23 }, i2c1.m_arTransBuff);
            Assert.Equal(4, i2c1.AnswerSize);
        }

        [Fact]
        public void ReadAndWriteFrames()
        {
            Packet_MC01.Initial(Packet_MC01.EModeMC01.eI2C2, 114);
            new ReadRequestPacket_MC01(new IDSoftware(), 0);
            new CommandPacket_MC01(CommandPacket_MC01.ECodes.UserLogicOff, CommandPacket_MC01.EAdresses.LogicSignalization);

            var packets = Queued();
            // The two packets are picked by their first byte rather than by position, so the check
            // does not depend on which one the queue releases first.
            var command = packets.Find(packet => packet.m_arTransBuff[0] == 66);
            var read = packets.Find(packet => packet.m_arTransBuff[0] == 0x44);
            Assert.Equal(new byte[] { 66, 114, 0xFF, 0x02, 1, 0x33, 0xD2 }, command.m_arTransBuff);
            Assert.Equal(8, command.AnswerSize);
            Assert.Equal(new byte[] { 0x44, 114, 0x13, 0x00, 27, 0xBC }, read.m_arTransBuff);
            Assert.Equal(33, read.AnswerSize);
        }

        [Fact]
        public void BlockOf128BytesIsSplitAtAddressAndAddressPlus64()
        {
            var buffer = new PWMBuffer();
            for (int i = 0; i < 128; i++)
                buffer.PWM_Buffer[i] = (byte)i;
            // 128 bytes holding 0..127 are split into two 64-byte requests, one at offset 0x00 and
            // one at 0x40. The reads come out before the writes because they were built first.
            new ReadRequestPacket_MC01(buffer, 0);
            new WriteRequestPacket_MC01(buffer, 0);

            var packets = Queued();
            Assert.Equal(4, packets.Count);
            Assert.Equal(new byte[] { 0x44, 114, 0x15, 0x00, 64 }, Head(packets[0], 5));
            Assert.Equal(new byte[] { 0x44, 114, 0x15, 0x40, 64 }, Head(packets[1], 5));
            Assert.Equal(new byte[] { 66, 114, 0x15, 0x00, 64, 0, 1 }, Head(packets[2], 7));
            Assert.Equal(new byte[] { 66, 114, 0x15, 0x40, 64, 64, 65 }, Head(packets[3], 7));
            // Write data follows the five-byte header, so packet 3 carries sample 64 at index 5
            // and sample 127 at index 5 + 63 = 68.
            Assert.Equal(127, packets[3].m_arTransBuff[68]);
        }

        /// <summary>
        /// Copies the first count bytes of the frame; a count longer than the frame makes
        /// Array.Copy throw.
        /// </summary>
        static byte[] Head(Packet_MC01 packet, int count)
        {
            byte[] head = new byte[count];
            Array.Copy(packet.m_arTransBuff, head, count);
            return head;
        }

        [Fact]
        public void HigherPriorityGoesFirstAndEqualPrioritiesKeepTheirOrder()
        {
            // The reads are built first and the mode, connect and command packets after them, yet
            // those three come out first. The two reads keep their build order and are told apart
            // by their third byte, 0x00 then 0x14.
            var poll1 = new ReadRequestPacket_MC01(new InOutStatus(), 0);
            var poll2 = new ReadRequestPacket_MC01(new IDDevice(), 0);
            var mode = new SetOffModePacket_MC01();
            var connect = new CreateConnectPacket_MC01();
            var command = new CommandPacket_MC01(CommandPacket_MC01.ECodes.ResetModul, CommandPacket_MC01.EAdresses.ResetModul);

            var packets = Queued();
            Assert.Same(mode, packets[0]);
            Assert.Same(connect, packets[1]);
            Assert.Same(command, packets[2]);
            Assert.Equal(0x00, packets[3].m_arTransBuff[2]);
            Assert.Equal(0x14, packets[4].m_arTransBuff[2]);

            // очередь отдает первым наибольший элемент и для обычного порядка сравнения
            var queue = new SynchPriorityQueue<int>();
            queue.Enqueue(1);
            queue.Enqueue(5);
            queue.Enqueue(3);
            Assert.Equal(5, queue.Dequeue());
        }
    }
}
