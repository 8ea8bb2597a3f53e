/*
 * Builds a write frame of byte 66, the bus address, the address bytes, a length, up to 64 data
 * bytes and a CRC8.
 */
using System;

namespace MK71.Packets
{
    class SmallWriteRequestPacket_MC01 : Packet_MC01
    {
        public SmallWriteRequestPacket_MC01(byte[] Buff, UInt16 Address, byte Priority)
            : base(Priority)
        {
            // Longer buffers are cut to their first 64 bytes.
            byte CheckSize = (byte)Math.Min(Buff.Length, 64);
            bool TwoByteAddress = (s_ModeMC01 != EModeMC01.eI2C1);
            int Count = 0;

            // A 3-byte buffer with a two-byte address gives 5 + 1 + 3 = 9 bytes, with the CRC at
            // index 8.
            m_arTransBuff = new byte[5 + Convert.ToInt32(TwoByteAddress) + CheckSize];
            m_arTransBuff[Count++] = 66;
            m_arTransBuff[Count++] = s_AdressOnBus;
            if (TwoByteAddress)
                m_arTransBuff[Count++] = (byte)(Address >> 8);
            m_arTransBuff[Count++] = (byte)(Address & 0x00FF);
            m_arTransBuff[Count++] = CheckSize;
            for (int h = 0; h < CheckSize; h++)
                m_arTransBuff[Count++] = Buff[h];
            m_arTransBuff[Count] = CalcCRC8(Count - 1, 1);

            // 8 bytes with a two-byte address, 6 in I2C1 mode.
            m_AnswerSize = 6 + Convert.ToInt32(TwoByteAddress) * 2;
        }
    }
}
