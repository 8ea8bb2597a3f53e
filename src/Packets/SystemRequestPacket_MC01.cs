/*
 * Builds three-byte request frames that all begin with 0x10, followed by one command byte and a
 * byte from CalcCRC8. Each subclass chooses only the command byte and m_AnswerSize, which is 5 for
 * the version request and 4 for each mode request.
 */
namespace MK71.Packets
{
    /// <summary>
    /// Получение информации о ПО
    /// </summary>
    abstract class SystemRequestPacket_MC01 : Packet_MC01
    {
        public SystemRequestPacket_MC01()
            : base(2)
        {
            // Allocates the frame and fixes the leading byte; the command byte and checksum are
            // left to the subclass constructor, which runs after this one.
            m_arTransBuff = new byte[3];
            m_arTransBuff[0] = 0x10;
        }
    }

    class ReadVersionPacket_MC01 : SystemRequestPacket_MC01
    {
        public ReadVersionPacket_MC01()
            : base()
        {
            m_arTransBuff[1] = 0x00;
            // Computed after byte 1 is written; a command byte set later would leave a stale
            // checksum.
            m_arTransBuff[2] = CalcCRC8(1, 1);
            m_AnswerSize = 5;
        }
    }

    class SetI2C1ModePacket_MC01 : SystemRequestPacket_MC01
    {
        public SetI2C1ModePacket_MC01()
            : base()
        {
            m_arTransBuff[1] = 0x20;
            m_arTransBuff[2] = CalcCRC8(1, 1);
            m_AnswerSize = 4;
        }
    }

     class SetI2C2ModePacket_MC01 : SystemRequestPacket_MC01
    {
        public SetI2C2ModePacket_MC01()
            : base()
        {
            m_arTransBuff[1] = 0x22;
            m_arTransBuff[2] = CalcCRC8(1, 1);
            m_AnswerSize = 4;
        }
    }

     class SetSPIModePacket_MC01 : SystemRequestPacket_MC01
    {
        public SetSPIModePacket_MC01()
            : base()
        {
            m_arTransBuff[1] = 0x24;
            m_arTransBuff[2] = CalcCRC8(1, 1);
            m_AnswerSize = 4;
        }
    }

     class SetOffModePacket_MC01 : SystemRequestPacket_MC01
    {
        public SetOffModePacket_MC01()
            : base()
        {
            m_arTransBuff[1] = 0x28;
            m_arTransBuff[2] = CalcCRC8(1, 1);
            m_AnswerSize = 4;
        }
    }

    class SetReadModePacket_MC01 : SystemRequestPacket_MC01
    {
        public SetReadModePacket_MC01()
            : base()
        {
            m_arTransBuff[1] = 0x2F;
            m_arTransBuff[2] = CalcCRC8(1, 1);
            m_AnswerSize = 4;
        }
    }
}
