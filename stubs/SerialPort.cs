// Заглушка устройства: COM-порт с адаптером МС01 и модулем МК71 за ним.
// Собирается в MK71 только не под Windows (см. MK71.csproj) и подменяет для ModuleCommunicator
// System.IO.Ports.SerialPort из System.dll (предупреждение CS0436). На COM1 отвечают адаптер и
// модуль, COM2 занят другой программой. Память модуля (64 КБ) живет, пока жив процесс; начальное
// содержимое берется из файла, заданного переменной окружения MK71_MODULE_IMAGE, иначе нули.
using System.Collections.Generic;
using System.Threading;
using MK71.Packets;

namespace System.IO.Ports
{
    public class SerialPort
    {
        static readonly string s_ImageFile = Environment.GetEnvironmentVariable("MK71_MODULE_IMAGE");
        static byte[] s_Memory = LoadImage();
        //Режим адаптера: адрес в модуле двухбайтный во всех режимах, кроме I2C1
        static bool s_TwoByteAddress = true;
        const byte c_ModuleAdress = 114;

        private List<byte> m_arReciveBuff = new List<byte>();
        private object m_EventLock = new object();

        public string PortName { get; set; }
        /// <summary>
        /// BaudRate, the timeouts and WriteBufferSize start at zero here and are only stored. The
        /// real port starts at 9600 baud, infinite timeouts and a 2048-byte buffer, and applies
        /// them to the line.
        /// </summary>
        public int BaudRate { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public int WriteBufferSize { get; set; }
        public int ReceivedBytesThreshold { get; set; }
        public bool IsOpen { get; private set; }

        public event SerialDataReceivedEventHandler DataReceived;
        public event SerialErrorReceivedEventHandler ErrorReceived;

        public SerialPort()
        {
            PortName = "COM1";
            ReceivedBytesThreshold = 1;
        }

        public static string[] GetPortNames()
        {
            // The list is fixed here, while the real method lists the ports that the system
            // reports.
            return new string[] { "COM1", "COM2" };
        }

        public int BytesToRead
        {
            get { lock (m_arReciveBuff) return m_arReciveBuff.Count; }
        }

        public void Open()
        {
            // Any name but COM1 gets UnauthorizedAccessException. Opening a port that is already
            // open does not throw here as it does in the real class.
            if (PortName != "COM1")
                throw new UnauthorizedAccessException("Отказано в доступе к порту \"" + PortName + "\".");
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
            lock (m_arReciveBuff) m_arReciveBuff.Clear();
        }

        public void Write(byte[] Buff, int Offset, int Count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("Порт закрыт.");
            byte[] Frame = new byte[Count];
            Array.Copy(Buff, Offset, Frame, 0, Count);
            byte[] Answer = Process(Frame);
            lock (m_arReciveBuff) m_arReciveBuff.AddRange(Answer);
            //как и настоящий порт, событие приходит из другого потока
            ThreadPool.QueueUserWorkItem(RaiseDataReceived);
        }

        public int Read(byte[] Buff, int Offset, int Count)
        {
            // This returns at once, maybe with zero bytes, even on a closed port. The real Read
            // waits up to ReadTimeout, then throws TimeoutException, and throws
            // InvalidOperationException when the port is closed.
            lock (m_arReciveBuff)
            {
                int Length = Math.Min(Count, m_arReciveBuff.Count);
                m_arReciveBuff.CopyTo(0, Buff, Offset, Length);
                m_arReciveBuff.RemoveRange(0, Length);
                return Length;
            }
        }

        private void RaiseDataReceived(object State)
        {
            lock (m_EventLock)
            {
                // Handlers get null arguments here, where the real port passes
                // SerialDataReceivedEventArgs. ErrorReceived is never raised.
                if (IsOpen && DataReceived != null && BytesToRead >= ReceivedBytesThreshold)
                    DataReceived(this, null);
            }
        }

        /// <summary>
        /// Ответ адаптера и модуля на кадр запроса
        /// </summary>
        private static byte[] Process(byte[] Frame)
        {
            List<byte> Answer = new List<byte>();
            switch (Frame[0])
            {
                case 0x10: //системный запрос адаптеру
                    Answer.Add(0x11);
                    Answer.Add(Frame[1]);
                    if (Frame[1] == 0x00)
                    {
                        Answer.Add(1); //версия ПО адаптера 1.0
                        Answer.Add(0);
                    }
                    else
                    {
                        s_TwoByteAddress = (Frame[1] != 0x20);
                        Answer.Add(0x01);
                    }
                    break;
                case 64: //создание соединения
                    Answer.Add(0x41);
                    Answer.Add(Frame[1]);
                    Answer.Add((byte)(Frame[1] == c_ModuleAdress ? 0x01 : 0x00));
                    break;
                case 0x44: //чтение
                case 66: //запись
                {
                    int k = 2;
                    int Address = s_TwoByteAddress ? (Frame[k++] << 8) : 0;
                    Address += Frame[k++];
                    int Count = Frame[k++];
                    //ответ повторяет идентификатор плюс один, адреса и размер запроса
                    Answer.Add((byte)(Frame[0] + 1));
                    for (int i = 1; i < k; i++)
                        Answer.Add(Frame[i]);
                    if (Frame[0] == 0x44)
                    {
                        for (int i = 0; i < Count; i++)
                            Answer.Add(s_Memory[(Address + i) & 0xFFFF]);
                        break;
                    }
                    if (Address >= (int)CommandPacket_MC01.EAdresses.ResetModul && Count == 1)
                        Command((CommandPacket_MC01.EAdresses)Address, (CommandPacket_MC01.ECodes)Frame[k]);
                    else
                        Array.Copy(Frame, k, s_Memory, Address, Math.Min(Count, s_Memory.Length - Address));
                    if (s_TwoByteAddress)
                        Answer.Add(0x00); //резерв
                    Answer.Add(0x00); //запись не отклонена
                    break;
                }
                default:
                    Answer.Add((byte)(Frame[0] | 0x80)); //неизвестный запрос
                    break;
            }
            byte CRC = 0;
            for (int i = 1; i < Answer.Count; i++)
            {
                CRC ^= Answer[i];
                for (int bit = 0; bit < 8; bit++)
                    CRC = ((CRC & 0x01) != 0) ? (byte)((CRC >> 1) ^ 0x8C) : (byte)(CRC >> 1);
            }
            Answer.Add(CRC);
            return Answer.ToArray();
        }

        private static void Command(CommandPacket_MC01.EAdresses Address, CommandPacket_MC01.ECodes Code)
        {
            switch (Address)
            {
                case CommandPacket_MC01.EAdresses.LogicSignalization:
                    //бит LgOffU статуса системы (байт 25 блока InOutStatus)
                    if (Code == CommandPacket_MC01.ECodes.UserLogicOff)
                        s_Memory[25] |= 0x08;
                    else if (Code == CommandPacket_MC01.ECodes.UserLogicOn)
                        s_Memory[25] &= 0xF7;
                    break;
                case CommandPacket_MC01.EAdresses.SaveAll:
                case CommandPacket_MC01.EAdresses.SaveInformation:
                    if (!string.IsNullOrEmpty(s_ImageFile))
                        File.WriteAllBytes(s_ImageFile, s_Memory);
                    break;
                case CommandPacket_MC01.EAdresses.ResetModul:
                    s_Memory = LoadImage();
                    break;
            }
        }

        private static byte[] LoadImage()
        {
            byte[] Memory = new byte[0x10000];
            if (!string.IsNullOrEmpty(s_ImageFile) && File.Exists(s_ImageFile))
            {
                byte[] Image = File.ReadAllBytes(s_ImageFile);
                Array.Copy(Image, Memory, Math.Min(Image.Length, Memory.Length));
            }
            return Memory;
        }
    }
}
