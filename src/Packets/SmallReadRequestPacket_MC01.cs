/*
 * Builds one read request frame for up to 64 bytes and, through AddBuffer, places the reply's data
 * into a 64-byte slot of a shared buffer. The constructor writes the frame and its CRC and sets
 * the expected reply size. AddBuffer copies the data, passes the whole shared buffer to the data
 * class and then runs whichever success callback was given.
 */
using System;

namespace MK71.Packets
{
    class SmallReadRequestPacket_MC01 : Packet_MC01
    {
        protected UInt16 m_Address;
        protected byte m_Count;

        private int m_nNum; // номер буфера приема для сохранения данных
        private byte[] m_arCommonBuff;

        private MK71DataClass m_DataClass;

        private OnSuccessFunction onSuccess = null;
        private OnSuccessFunctionWithParam onSuccessWithParam = null;

        public delegate void OnSuccessFunction();
        public delegate void OnSuccessFunctionWithParam(MK71DataClass DataClass);

        /// <summary>
        /// In eI2C1 mode the reply holds its byte count at index 3 and its data from index 4; in
        /// other modes both sit one byte later. The copy length is the smallest of that count, the
        /// requested count, the bytes present and the room left in the shared buffer. Num = 2
        /// writes from offset 128.
        /// </summary>
        public void AddBuffer(byte[] SubBuff)
        {
            int isNot_eI2C1 = Convert.ToInt32(s_ModeMC01 != EModeMC01.eI2C1);

            int srcOffset = 4 + isNot_eI2C1;
            int dstOffset = 64 * m_nNum;
            int length = Math.Min(SubBuff[3 + isNot_eI2C1], m_Count);
            length = Math.Min(length, SubBuff.Length - srcOffset);
            length = Math.Min(length, m_arCommonBuff.Length - dstOffset);

            if (length > 0)
                Array.Copy(SubBuff, srcOffset, m_arCommonBuff, dstOffset, length);            
            

            if (m_DataClass != null)
                m_DataClass.SetData(m_arCommonBuff);
            
            if (onSuccess != null)
                onSuccess();

            if (onSuccessWithParam != null)
                onSuccessWithParam(m_DataClass);
        }

        public SmallReadRequestPacket_MC01(MK71DataClass DataClass, int Num, int Count, UInt16 Address, byte Priority, byte[] Buff)
            : base(Priority)
        {
            // Requests over 64 bytes are cut to 64 so the reply fits one AddBuffer slot. Example:
            // address 0x1234 and Count 100 outside eI2C1 give the frame 0x44, bus address, 0x12,
            // 0x34, 0x40, CRC, and an answer size of 70.
            m_Count = (byte)Math.Min(Count, 0x40);
            m_Address = Address;

            bool isNot_eI2C1 = (s_ModeMC01 != EModeMC01.eI2C1);
            int k = 0;
            m_arTransBuff = new byte[5 + Convert.ToInt32(isNot_eI2C1)];
            m_arTransBuff[k++] = 0x44;
            m_arTransBuff[k++] = s_AdressOnBus;
            if (isNot_eI2C1) m_arTransBuff[k++] = (byte)(m_Address >> 8);
            m_arTransBuff[k++] = (byte)(m_Address & 0xFF);
            m_arTransBuff[k++] = m_Count;
            m_arTransBuff[k] = CalcCRC8(k - 1, 1);

            m_AnswerSize = 5 + Convert.ToInt32(isNot_eI2C1) + m_Count;

            m_DataClass = DataClass;
            m_nNum = Num;
            m_arCommonBuff = Buff;
        }

        public SmallReadRequestPacket_MC01(MK71DataClass DataClass, int Num, int Count, UInt16 Address, byte Priority, byte[] Buff, OnSuccessFunction OnSuccess)
            : this(DataClass, Num, Count, Address, Priority, Buff)
        {
            onSuccess += OnSuccess;
        }

        public SmallReadRequestPacket_MC01(MK71DataClass DataClass, int Num, int Count, UInt16 Address, byte Priority, byte[] Buff, OnSuccessFunctionWithParam OnSuccess)
            : this(DataClass, Num, Count, Address, Priority, Buff)
        {
            onSuccessWithParam += OnSuccess;
        }

    }
}
