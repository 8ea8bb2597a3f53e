using System;

namespace MK71.Packets
{
    /// <summary>
    /// Базовый класс пакета адаптера МС01. Созданный пакет сам встает в очередь отправки,
    /// пакеты с большим приоритетом уходят раньше, с равным - в порядке создания.
    /// </summary>
    public abstract class Packet_MC01 : IComparable<Packet_MC01>
    {
        /// <summary>
        /// Режим работы адаптера: в I2C1 адрес в модуле однобайтный, в остальных - двухбайтный
        /// </summary>
        public enum EModeMC01
        {
            eI2C1,
            eI2C2
        }

        /// <summary>
        /// Первый байт ответа адаптера: идентификатор запроса плюс один
        /// </summary>
        public enum EFrameID : byte
        {
            mcCreateConnectResponse = 0x41,
            mcWriteResponse = 0x43,
            mcReadResponse = 0x45
        }

        //Адрес модуля на шине
        public static byte s_AdressOnBus;
        //Текущий режим адаптера
        public static EModeMC01 s_ModeMC01;

        //Кадр для отправки
        public byte[] m_arTransBuff;
        //Ожидаемый размер ответа
        protected int m_AnswerSize;
        //Приоритет
        protected byte m_Priority;

        public int AnswerSize
        {
            get { return m_AnswerSize; }
        }

        public static void Initial(EModeMC01 ModeMC01, byte AdressOnBus)
        {
            s_ModeMC01 = ModeMC01;
            s_AdressOnBus = AdressOnBus;
        }

        protected Packet_MC01(byte Priority)
        {
            m_Priority = Priority;
            Singleton<SynchPriorityQueue<Packet_MC01>>.Instance().Enqueue(this);
        }

        /// <summary>
        /// Пакет с большим приоритетом "больше", и очередь ставит его впереди
        /// </summary>
        public int CompareTo(Packet_MC01 other)
        {
            return m_Priority.CompareTo(other.m_Priority);
        }

        /// <summary>
        /// CRC-8 Dallas/Maxim (полином x^8+x^5+x^4+1, начальное значение 0) по Length байтам
        /// буфера передачи, начиная с Offset
        /// </summary>
        protected byte CalcCRC8(int Length, int Offset)
        {
            byte crc = 0;
            for (int i = Offset; i < Offset + Length; i++)
            {
                crc ^= m_arTransBuff[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 0x01) != 0) ? (byte)((crc >> 1) ^ 0x8C) : (byte)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
