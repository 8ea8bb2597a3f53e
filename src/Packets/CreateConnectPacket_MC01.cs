/*
 * Builds a three-byte request of byte 64, the bus address and a CRC8, expecting a four-byte
 * answer.
 */
namespace MK71.Packets
{
    class CreateConnectPacket_MC01 : Packet_MC01
    {
        public CreateConnectPacket_MC01() : base(2)
        {
            m_arTransBuff = new byte[3];
            m_arTransBuff[0] = 64;
            m_arTransBuff[1] = s_AdressOnBus;
            m_arTransBuff[2] = CalcCRC8(1, 1);

            m_AnswerSize = 4;
        }
    }
}
