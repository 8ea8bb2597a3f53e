using System;
using System.IO.Ports;
using System.Windows.Forms;

using MK71.Packets;

namespace MK71
{
    /// <summary>
    /// Sends queued packets from a WinForms timer, matches each reply against the head of the
    /// queue, and retries or disconnects after repeated failures.
    /// </summary>
    public class ModuleCommunicator
    {
        ///<summary>
        ///Максимальное количество ошибок получения данных, после которого производится отключение модуля
        ///</summary>
        private const int m_WaitReciveErrorsMaxCount = 5;

        ///<summary>
        ///Делегат асинхронного сообщения об изменении состояния комуникатора
        ///</summary>
        public delegate void ConnectStatusDelegate(bool IsConnected);
        /// <summary>
        /// Событие: поменялось состояние подключения к модулю
        /// </summary>
        public event ConnectStatusDelegate OnConnect;
        public delegate void LinkStatusDelegate(bool Linked);
        /// <summary>
        /// Событие: передача и прием данных по связи
        /// </summary>
        public event LinkStatusDelegate OnLink;
        public delegate void LogHandler(string strMessage);
        /// <summary>
        /// Событие: поступилом сообщение для журнала
        /// </summary>
        public event LogHandler OnLog;
        public delegate void AnswerErrorHandler(string strMessage);
        /// <summary>
        /// Событие: возникла ошибка
        /// </summary>
        public event AnswerErrorHandler OnAnswerError;
        public delegate void DumpHandler(string strTitle, byte[] arData);
        public event DumpHandler OnDump;
        ///<summary>
        ///Com-порт, с которым на данный момент взаимодействует комуникатор. Класс, отсылающий соответствующие пакеты и получающий необходимые пакеты.
        ///</summary>
        private SerialPort m_ComPort;
        ///<summary>
        ///Таймер задержки на поворот данных
        ///</summary>
        private Timer m_TimerOnSend;
        ///<summary>
        ///Счетчик ошибок на получение данных
        ///</summary>
        private int m_ReciveErrors;
        ///<summary>
        ///Флаг повторной передачи данных (в том случае, если была неудачная попытка приема данных)
        ///</summary>
        private bool m_RepeatTransmit;
        ///<summary>
        ///Текущий дескриптор пакета
        ///</summary>
        private Packet_MC01 m_PacketMC01;
        ///<summary>
        ///Буфер для получения входящих данных
        ///</summary>
        private byte[] m_arReciveBuff;

        ///<summary>
        ///Конструктор
        ///</summary>
        public ModuleCommunicator()
        {
            //задаем начальные параметры
            m_ComPort = new SerialPort();
            m_ComPort.PortName = "COM1";
            m_ComPort.BaudRate = 19200;
            m_ComPort.ReadTimeout = 500;
            m_ComPort.WriteBufferSize = 4096; //размер пакета Read64K
            m_ComPort.WriteTimeout = 500;
            m_ComPort.DataReceived += ProcessComPort_DataReceived;
            m_ComPort.ErrorReceived += ProcessComPort_ErrorReceived;
            m_TimerOnSend = new Timer();
            // The timer runs from construction. Ticks do nothing until the port is open.
            m_TimerOnSend.Enabled = true;
            m_TimerOnSend.Interval = 100; 
            m_TimerOnSend.Tick += ProcessTimerOnSend_Tick;
            m_RepeatTransmit = false;
            m_ReciveErrors = 0;
        }

        ///<summary>
        ///Метод: Подключиться к Com_порту
        ///</summary>
        public void Connect()
        {
            //открываем Com-порт
            try
            {
                if (!m_ComPort.IsOpen)
                {
                    m_ComPort.Open();
                }
                // Opening the port discards any packets queued from an earlier session.
                Singleton<SynchPriorityQueue<Packet_MC01>>.Instance().Clear();
                OnConnect(m_ComPort.IsOpen);
                OnLog("Открываем порт " + this.ComPortName);
            }
            catch (Exception e)
            {
                OnAnswerError("Невозможно подключиться к Com-порту! Возможно порт занят.\n" + e.Message);
                OnConnect(false);
            }
        }
        ///<summary>
        ///Метод: Отключиться от Com_порта
        ///</summary>
        public void Disconnect()
        {
            try
            {
                m_ComPort.Close();
                OnConnect(m_ComPort.IsOpen);
                OnLog("Закрываем com-порт");
            }
            catch (Exception exc)
            {
                OnAnswerError(exc.Message);
            }
            finally
            {
                // Runs even if Close throws, so listeners always end up told the port is down.
                OnConnect(false);
            }
        }

        ///<summary>
        ///Метод: Обработка события таймера посылок пакетов
        ///</summary>
        private void ProcessTimerOnSend_Tick(object sender, System.EventArgs e)
        {
            if (m_ComPort.IsOpen)
            {
                // The retry flag takes priority over the queue, so a failed packet is resent
                // before any other packet is sent.
                if (m_RepeatTransmit)
                {
                    m_RepeatTransmit = false;
                    WriteToPort(m_PacketMC01.m_arTransBuff);
                }
                else
                {
                    //Обработка очереди пакетов
                    if (!Singleton<SynchPriorityQueue<Packet_MC01>>.Instance().IsEmpty)
                    {
                        // The head is the packet already sent: its reply has not come within one
                        // interval, which counts as a receive error and sets a retry.
                        if (m_PacketMC01 == Singleton<SynchPriorityQueue<Packet_MC01>>.Instance().Peek())
                        {
                            CheckErrorsCount(++m_ReciveErrors, "Нет ответа от модуля");
                            return;
                        }
                        // Peek, not Dequeue: the packet stays at the head until its reply has been
                        // processed, so a retry resends the same packet.
                        m_PacketMC01 = Singleton<SynchPriorityQueue<Packet_MC01>>.Instance().Peek();
                        // The threshold is set to the expected reply length, so DataReceived
                        // normally fires only when a whole reply could be present.
                        m_ComPort.ReceivedBytesThreshold = m_PacketMC01.AnswerSize;
                        // Each new packet starts with a fresh error budget. Retries of the same
                        // packet share one count.
                        m_ReciveErrors = 0;
                        WriteToPort(m_PacketMC01.m_arTransBuff);
                    }
                }
            }
        }
        private void WriteToPort(byte[] Buff)
        {
            //отправка символов из буфера в com-порт
            try
            {
                if (m_ComPort.IsOpen)
                {
                    m_ComPort.Write(Buff, 0, Buff.Length);
                    OnDump("Отправлен пакет", Buff);
                    if (OnLink != null)
                        OnLink(true);
                }
            }
            catch
            {
                CheckErrorsCount(++m_ReciveErrors, "Ошибка записи в модуль");
            }
        }
        ///<summary>
        ///Метод: Обработка события прихода данных в Com-порт
        ///</summary>
        private void ProcessComPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // The link lamp shows true while a request is outstanding and false once bytes arrive.
            if (OnLink != null)
                OnLink(false);
            // Reads only once a full reply of the current packet's AnswerSize is buffered. A
            // partial reply is left in the port buffer until a later DataReceived event completes
            // it.
            if (m_ComPort.IsOpen && m_PacketMC01 != null && m_ComPort.BytesToRead >= m_PacketMC01.AnswerSize)
            {//Считывание данных и их обработка
                m_arReciveBuff = new byte[m_PacketMC01.AnswerSize];
                m_ComPort.Read(m_arReciveBuff, 0, m_PacketMC01.AnswerSize);
                OnDump("Принят пакет", m_arReciveBuff);
                ProcessData();
                OnLog("Сообщение обработано");
                OnLog(" ");
            }
        }
        ///<summary>
        ///Метод: Обработка входящих данных
        ///</summary>
        private void ProcessData()
        {
            //Определение типа пакета с ответом
            if (!Convert.ToBoolean(m_arReciveBuff[0] & 128))
            {
                switch (m_arReciveBuff[0])
                {
                    case (int)Packet_MC01.EFrameID.mcReadResponse:
                        if (CheckReadWriteAnswerPacket())
                        {
                            ((SmallReadRequestPacket_MC01)m_PacketMC01).AddBuffer(m_arReciveBuff);
                        }
                        else
                        {
                            CheckErrorsCount(++m_ReciveErrors, "Ошибка в пакете ответа на считывание данных");
                            return;
                        }
                        break;
                    case (int)Packet_MC01.EFrameID.mcWriteResponse:
                        if (CheckReadWriteAnswerPacket())
                        {
                            CheckWriteAnswerPacket();
                        }
                        else
                        {
                            CheckErrorsCount(++m_ReciveErrors, "Ошибка в пакете ответа на запись данных");
                            return;
                        }
                        break;
                    case (int)Packet_MC01.EFrameID.mcCreateConnectResponse:
                        if (CheckCreateConnectAnswerPacket())
                        {
                            OnLog("Подключение к модулю выполнено");
                        }
                        else
                        {
                            //Закрытие com-порта
                            Disconnect();
                            OnAnswerError("Ошибка подключения к модулю!");
                        }
                        break;
                    default:
                        break;
                }
                // Any other reply with the high bit clear removes the head packet, including
                // unknown frame IDs. Read or write replies that failed the check returned above,
                // so the packet stays at the head for its retry.
                Singleton<SynchPriorityQueue<Packet_MC01>>.Instance().Dequeue();
                // The reply came after all, so a retry set by the timer is no longer needed.
                m_RepeatTransmit = false;
            }
            else
            {
                // A set high bit in the first byte marks an error frame. The packet stays queued
                // and is resent on the next tick.
                CheckErrorsCount(++m_ReciveErrors, "Получен пакет сообщения об ошибке");
            }
        }
        ///<summary>
        ///Метод: Обработка события ошибки com-порта
        ///</summary>
        private void ProcessComPort_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            this.OnAnswerError(e.EventType.ToString());
            this.OnConnect(m_ComPort.IsOpen);
        }
        ///<summary>
        ///Метод: Проверка количества ошибок получения данных от модуля
        ///</summary>
        private void CheckErrorsCount(int ReciveErrors, string ErrorText)
        {
            OnLog(ErrorText);
            // The check uses the field rather than the parameter. The two are equal here because
            // every caller passes ++m_ReciveErrors. With a limit of 5, the fifth consecutive
            // failure disconnects instead of retrying.
            if (m_ReciveErrors >= m_WaitReciveErrorsMaxCount)
            {//пришло слишком много ошибок, отключаемся
                Disconnect();
                OnAnswerError("Модуль не отвечает! Возможно модуль не подключен или неправильно выбран com-порт.");
            }
            else
            {
                m_RepeatTransmit = true;
            }
        }
        ///<summary>
        ///Метод: Проверка пакета ответа на создание соединения
        ///</summary>
        private bool CheckCreateConnectAnswerPacket()
        {
            // Byte 2 equal to 0x01 means the module accepted the connection.
            return ((m_arReciveBuff[0] == (int)Packet_MC01.EFrameID.mcCreateConnectResponse) & (m_arReciveBuff[2] == 0x01));
        }
        ///<summary>
        ///Метод: Проверка пакета ответа на запись/чтение данных
        ///</summary>
        private bool CheckReadWriteAnswerPacket()
        {
            // Bytes 1 to 3 must echo the request. Byte 4 must also match, but only in I2C1 mode.
            return ((m_arReciveBuff[1] == m_PacketMC01.m_arTransBuff[1]) & (m_arReciveBuff[2] == m_PacketMC01.m_arTransBuff[2])
                & (m_arReciveBuff[3] == m_PacketMC01.m_arTransBuff[3])
                & ((m_arReciveBuff[4] == m_PacketMC01.m_arTransBuff[4])
                    | (Packet_MC01.s_ModeMC01 != Packet_MC01.EModeMC01.eI2C1)
                )
            );
        }
        ///<summary>
        ///Метод: Проверка пакета ответа на запись
        ///</summary>
        private void CheckWriteAnswerPacket()
        {
            // The refusal flag is at byte 4 in I2C1 mode and at byte 6 in the other modes.
            if (m_arReciveBuff[4 + Convert.ToInt32(Packet_MC01.s_ModeMC01 != Packet_MC01.EModeMC01.eI2C1) * 2] == 0x01)
            {//Отказано в записи данных
                OnLog("Отказано в записи!");
            }
        }

        public string[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }

        public bool Opened
        {
            get { return m_ComPort.IsOpen; }
        }
        public string ComPortName
        {
            get { return m_ComPort.PortName; }
            // The port name is ignored while the port is open and takes effect on the next
            // Connect.
            set { if (!m_ComPort.IsOpen) m_ComPort.PortName = value; }
        }
    }
}
