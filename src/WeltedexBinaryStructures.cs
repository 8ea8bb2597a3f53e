/*
 * Defines fixed-size binary images of device parameter blocks, each with a start address and a
 * byte length set in its constructor. GetData packs a block's fields into a byte array of Size
 * bytes (PWMBuffer returns its own array), and SetData unpacks a received buffer back into the
 * fields in the same order, so the write and read sequences of each class must stay mirrored. Text
 * fields live in StringBuilders whose Capacity is the field width and travel as NUL-padded code
 * page 1251 bytes through the nested reader and writer. Most classes also print their values as a
 * text table through TxtTableWriter.
 */
using System;
using System.Text;
using System.IO;

namespace MK71
{
    /// <summary>
    /// Derived classes set m_Address and m_Size in their constructors; Size fixes the array length
    /// in GetData and the 64-byte chunking in ReadRequestPacket_MC01.
    /// </summary>
    [Serializable]
    public abstract class MK71DataClass
    {
        [NonSerialized]
        public static int s_LogicInsCount = 48;
        public static int s_LogicOutsCount = 3;

        protected ushort m_Address; //Адрес
        protected int m_Size; //Размер

        public abstract byte[] GetData();
        public abstract void SetData(byte[] Buff);

        public ushort Address { get { return m_Address; } }
        public int Size { get { return m_Size; } }

        /// <summary>
        /// Replaces Dest with a new builder holding Source and keeping Dest's capacity, which is
        /// why Dest is passed by ref. A Source longer than the capacity throws, so a field's width,
        /// and with it Size, never grows; an empty Source gives an empty builder that is later
        /// written as all NUL bytes.
        /// </summary>
        protected void StringToStringBuilder(string Source, ref StringBuilder Dest)
        {
            if (Source.Length > Dest.Capacity)
                throw new System.Exception("Неверная длина!");
            //==========================
            Dest = new StringBuilder(Source, Dest.Capacity);
        }

        /// <summary>
        /// Cuts the characters at the first NUL before storing them, so padding is dropped; without
        /// a NUL the whole array must fit the capacity or the call throws.
        /// </summary>
        protected void CharArrayToStringBuilder(char[] Source, ref StringBuilder Dest)
        {
            string str = new string(Source);
            int i = str.IndexOf('\0');
            if (i >= 0)
                StringToStringBuilder(str.Substring(0, i), ref Dest);
            else
                StringToStringBuilder(str, ref Dest);
        }

        /// <summary>
        /// Uses code page 1251, a single-byte encoding, so each character of a text field takes
        /// exactly one byte.
        /// </summary>
        protected class ASCIIRusBinaryWriter : BinaryWriter
        {
            public ASCIIRusBinaryWriter(Stream output) 
                : base(output, Encoding.GetEncoding(1251)) 
            { }

            /// <summary>
            /// Writes the text padded with NULs up to Capacity and without a length prefix: a
            /// 6-wide field holding "1.02" becomes those four characters plus two NUL bytes,
            /// matching the width counted into Size.
            /// </summary>
            public void Write(StringBuilder str)
            {
                this.Write(str.ToString().PadRight(str.Capacity, '\0').ToCharArray());
            }
        }

        protected class ASCIIRusBinaryReader : BinaryReader
        {
            public ASCIIRusBinaryReader(Stream input)
                : base(input, Encoding.GetEncoding(1251)) 
            { }

            /// <summary>
            /// Reads count characters, ends the text at the first NUL and returns a builder with
            /// capacity count, so the field width survives a read followed by a write. If the
            /// stream ends early, fewer characters come back and the text is shorter.
            /// </summary>
            public StringBuilder ReadStringBuilder(int count)
            {
                string str = new string(base.ReadChars(count));
                int i = str.IndexOf('\0');
                if (i >= 0)
                    return new StringBuilder(str.Substring(0, i), count);
                else
                    return new StringBuilder(str, count);
            }
        }
    }

    /// <summary>
    /// Three text fields of 6, 12 and 9 characters packed back to back, 27 bytes in all.
    /// </summary>
    [Serializable]
    public class IDSoftware : MK71DataClass
    {
        //Имя ПО
        public string Version
        {
            get { return version.ToString(); }
            set { StringToStringBuilder(value, ref version); }
        }
        //Дата
        public string Date
        {
            get { return date.ToString(); }
            set { StringToStringBuilder(value, ref date); }
        }
        //Время
        public string Time
        {
            get { return time.ToString(); }
            set { StringToStringBuilder(value, ref time); }
        }

        private StringBuilder version = new StringBuilder(6, 6);
        private StringBuilder date = new StringBuilder(12, 12);
        private StringBuilder time = new StringBuilder(9, 9);

        public IDSoftware()
        {
            m_Address = 0x1300;
            // Size is the sum of the field widths, so changing a builder's capacity moves the
            // block length with it.
            m_Size = version.Capacity + date.Capacity + time.Capacity;
        }

        public override byte[] GetData()
        {
            // The MemoryStream wraps this fixed array and cannot grow, so the writes must fit
            // within Size or an exception is thrown.
            byte[] _Bytes = new byte[Size];
            ASCIIRusBinaryWriter bw = new ASCIIRusBinaryWriter(new MemoryStream(_Bytes));
            bw.Write(version);
            bw.Write(date);
            bw.Write(time);

            return _Bytes;
        }

        public override void SetData(byte[] Buff)
        {
            ASCIIRusBinaryReader br = new ASCIIRusBinaryReader(new MemoryStream(Buff));
            // Each field is read with its current capacity as width, in the order GetData writes
            // them.
            version = br.ReadStringBuilder(version.Capacity);
            date = br.ReadStringBuilder(date.Capacity);
            time = br.ReadStringBuilder(time.Capacity);
        }

        public void ToTextTable(FileStream outStream)
        {
            // Only the version line is printed, right-aligned to the 6-character field width.
            TxtTableWriter tabWriter = new TxtTableWriter(outStream, 50, 12);
            tabWriter.WriteCommonString("   Версия ПО: " + this.Version.PadLeft(version.Capacity, ' '));
        }
    }

    /// <summary>
    /// 40-byte block: three little-endian 16-bit numbers, two single bytes, then a 32-character
    /// text field.
    /// </summary>
    [Serializable]
    public class IDDevice : MK71DataClass
    {
        public ushort Number;   //Номер модуля
        public ushort Year;     //год выпуска
        public ushort Order;    //Заказ
        public byte Assembler;  //Кем собран
        public byte Adjuster;   //Кем настроен
        public string TextString
        {
            get { return textString.ToString(); }
            set { StringToStringBuilder(value, ref textString); }
        }

        private StringBuilder textString = new StringBuilder(32, 32);

        public IDDevice()
        {
            m_Address = 0x1400;
            // 8 is three 2-byte ushorts plus two single bytes; the 32-byte text follows them.
            m_Size = 8 + textString.Capacity;
        }

        public override byte[] GetData()
        {
            byte[] _Bytes = new byte[Size];
            ASCIIRusBinaryWriter bw = new ASCIIRusBinaryWriter(new MemoryStream(_Bytes));
            bw.Write(Number);
            bw.Write(Year);
            bw.Write(Order);
            bw.Write(Assembler);
            bw.Write(Adjuster);
            bw.Write(textString);

            return _Bytes;
        }

        public override void SetData(byte[] Buff)
        {
            // Reads in GetData's order; a buffer shorter than the 8 numeric bytes makes
            // BinaryReader throw EndOfStreamException, while a short text part only shortens the
            // string.
            ASCIIRusBinaryReader br = new ASCIIRusBinaryReader(new MemoryStream(Buff));
            Number = br.ReadUInt16();
            Year = br.ReadUInt16();
            Order = br.ReadUInt16();
            Assembler = br.ReadByte();
            Adjuster = br.ReadByte();
            textString = br.ReadStringBuilder(textString.Capacity);
        }

        public void ToTextTable(FileStream outStream)
        {
            TxtTableWriter tabWriter = new TxtTableWriter(outStream, 50, 12);
            // Number and Year are zero-padded to 4 digits, so 37 prints as 0037; the remaining
            // fields are not printed.
            tabWriter.WriteCommonString("Номер модуля: " + Number.ToString().PadLeft(4, '0'));
            tabWriter.WriteCommonString("   Год выпуска модуля: " + Year.ToString().PadLeft(4, '0'));
        }
    }
        
    /// <summary>
    /// Five one-byte settings in the order enabled, change-enabled, single-write, address, speed
    /// index.
    /// </summary>
    [Serializable]
    public class InterfRS485 : MK71DataClass
    {
        /// <summary>
        /// Bit rates indexed by m_RSSpeed; the setter's range 0 to 6 matches the seven entries.
        /// </summary>
        [NonSerialized]
        public static int[] s_RSSpeeds = { 4800, 9600, 19200, 38400, 57600, 115200, 230400 };
        
        //Разрешить использование
        private byte m_RSEnabled;

        //Разрешить перезапись параметров
        private byte m_RSChangeEnabled;

        //Разрешить одиночную запись COILS
        private byte m_RSOneWriteCommand;

        //Скорость работы
        private byte m_RSSpeed;

        /// <summary>
        /// Flags are stored as 1 or 0; any other byte taken in by SetData reads as false here but
        /// is written back unchanged by GetData until the property is set.
        /// </summary>
        public bool RSEnabled
        {
            get { return m_RSEnabled == 1; }
            set { m_RSEnabled = value ? (byte)1 : (byte)0; }
        }

        public bool RSChangeEnabled
        {
            get { return m_RSChangeEnabled == 1; }
            set { m_RSChangeEnabled = value ? (byte)1 : (byte)0; }
        }

        public bool RSOneWriteCommand
        {
            get { return m_RSOneWriteCommand == 1; }
            set { m_RSOneWriteCommand = value ? (byte)1 : (byte)0; }
        }

        //Текущий адрес
        private byte m_RSAddress = 1;
        /// <summary>
        /// Accepts 1 to 247 and throws otherwise; the field starts at 1 so a new object carries an
        /// address in range.
        /// </summary>
        public int RSAddress
        {
            get { return m_RSAddress; }
            set
            {
                if (value < 1 || value > 247)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                m_RSAddress = (byte)value;
            }
        }

        //Скорость
        public int RSSpeed
        {
            // Returns the index into s_RSSpeeds, not the bit rate: index 1 means 9600.
            get { return m_RSSpeed; }
            set
            {
                if (value < 0 || value > 6)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                m_RSSpeed = (byte)value;
            }
        }

        public InterfRS485()
        {
            m_Address = 0xF00;
            m_Size = 5;
        }

        public override byte[] GetData()
        {
            byte[] _Bytes = new byte[Size];
            ASCIIRusBinaryWriter bw = new ASCIIRusBinaryWriter(new MemoryStream(_Bytes));
            bw.Write(m_RSEnabled);
            bw.Write(m_RSChangeEnabled);
            bw.Write(m_RSOneWriteCommand);
            bw.Write(m_RSAddress);
            bw.Write(m_RSSpeed);

            return _Bytes;
        }

        public override void SetData(byte[] Buff)
        {
            // Copies the five bytes as they are, without the range checks of RSAddress and
            // RSSpeed.
            ASCIIRusBinaryReader br = new ASCIIRusBinaryReader(new MemoryStream(Buff));
            m_RSEnabled = br.ReadByte();
            m_RSChangeEnabled = br.ReadByte();
            m_RSOneWriteCommand = br.ReadByte();
            m_RSAddress = br.ReadByte();
            m_RSSpeed = br.ReadByte();
        }

        public void ToTextTable(FileStream outStream)
        {
            TxtTableWriter tabWriter = new TxtTableWriter(outStream, 50, 12);
            tabWriter.WriteNextLine();
            tabWriter.WriteHead("Параметры интерфейса RS485");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Наименование параметра", "Значение");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Разрешить работу", this.RSEnabled);
            // The remaining parameters are listed only when the interface is enabled.
            if (this.RSEnabled == true)
            {
                tabWriter.WriteRow("Разрешить настройку модуля", this.RSChangeEnabled);
                tabWriter.WriteRow("Поддержка команды одиночной записи", this.RSOneWriteCommand);                
                // The speed byte is used directly as the array index, so it prints only for values
                // 0 to 6; a larger byte from SetData raises IndexOutOfRangeException here.
                tabWriter.WriteRow("Скорость обмена, бит/сек", s_RSSpeeds[this.m_RSSpeed]);
                tabWriter.WriteRow("Адрес модуля", this.RSAddress);
            }
            tabWriter.WriteSplitLine();
        }
    }

    /// <summary>
    /// Nine-byte block: enabled flag, speed index, 16-bit address, period byte, then four
    /// message-type bytes.
    /// </summary>
    [Serializable]
    public class InterfCAN : MK71DataClass
    {
        /// <summary>
        /// Bit rates in descending order, indexed by m_CANSpeed, which the setter keeps within 0 to
        /// 7.
        /// </summary>
        [NonSerialized]
        public static int[] s_CANSpeeds = { 1000, 500, 250, 200, 125, 100, 80, 40 };
        
        //Разрешить использование
        private byte m_CANEnabled;

        //Скорость работы
        private byte m_CANSpeed;

        //Периодичность отправки соо
        private byte m_CANBasicTime;

        //Адрес соо
        private ushort m_CANBasicAddress;

        //Тип соо
        public byte[] m_arCANBasicDataOut = new byte[4];

        public bool CANEnabled
        {
            get { return m_CANEnabled == 1; }
            set { m_CANEnabled = value ? (byte)1 : (byte)0; }
        }

        //Скорость
        public int CANSpeed
        {
            get { return m_CANSpeed; }
            set
            {
                if (value < 0 || value > 7)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                m_CANSpeed = (byte)value;
            }
        }

        //Адрес
        public int CANBasicAddress
        {
            get { return m_CANBasicAddress; }
            set
            {
                if (value < 0 || value > UInt16.MaxValue)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                m_CANBasicAddress = (ushort)value;
            }
        }

        //Период
        public decimal CANBasicTime
        {
            // The raw byte holds the period in tenths minus one: raw 0 is 0.1, raw 9 is 1.0, and a
            // raw 255 from the device reads as 25.6.
            get { return (m_CANBasicTime + 1) / 10m; }
            set
            {
                if (value < 0.1m || value > 25.5m)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                // Inverse of the getter for 0.1 to 25.5, giving raw 0 to 254. Math.Round on
                // decimal rounds halves to even, so 0.15 gives 0.5 and stores 0 (read back as
                // 0.1), while 0.25 gives 1.5 and stores 2 (read back as 0.3).
                m_CANBasicTime = (byte)Math.Round((value - 0.1m) * 10m);
            }
        }

        public InterfCAN()
        {
            m_Address = 0x1000;
            // 9 = 1 + 1 + 2 + 1 + 4 bytes.
            m_Size = 9;
        }

        public override byte[] GetData()
        {
            byte[] _Bytes = new byte[Size];
            ASCIIRusBinaryWriter bw = new ASCIIRusBinaryWriter(new MemoryStream(_Bytes));
            bw.Write(m_CANEnabled);

            bw.Write(m_CANSpeed);
            // The address goes before the period byte, giving offsets 0 enabled, 1 speed, 2–3
            // address, 4 period, 5–8 message types; SetData must keep this order.
            bw.Write(m_CANBasicAddress);
            bw.Write(m_CANBasicTime);

            // Writes the whole public array, which must stay 4 bytes long; a longer one overruns
            // the fixed buffer and throws.
            bw.Write(m_arCANBasicDataOut);

            return _Bytes;
        }

        public override void SetData(byte[] Buff)
        {
            ASCIIRusBinaryReader br = new ASCIIRusBinaryReader(new MemoryStream(Buff));
            m_CANEnabled = br.ReadByte();
            
            m_CANSpeed = br.ReadByte();
            m_CANBasicAddress = br.ReadUInt16();
            m_CANBasicTime = br.ReadByte();

            // ReadBytes returns fewer than 4 bytes if the buffer is short, leaving a shorter
            // array.
            m_arCANBasicDataOut = br.ReadBytes(4);
        }

        public void ToTextTable(FileStream outStream)
        {
            TxtTableWriter tabWriter = new TxtTableWriter(outStream, 50, 12);
            tabWriter.WriteNextLine();
            tabWriter.WriteHead("Параметры интерфейса CAN2.0B");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Наименование параметра", "Значение");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Разрешить работу", this.CANEnabled);
            if (this.CANEnabled == true)
            {
                tabWriter.WriteRow("Период отправки сообщения, сек", this.CANBasicTime);                
                tabWriter.WriteRow("Скорость обмена, бит/сек", s_CANSpeeds[this.m_CANSpeed]);               
                tabWriter.WriteRow("Адрес модуля", this.CANBasicAddress);

                // Each message-type byte prints as true when nonzero.
                tabWriter.WriteRow("Сообщения о состоянии входов", Convert.ToBoolean(this.m_arCANBasicDataOut[0]));
                tabWriter.WriteRow("Сообщения активного сост. входов по времени", Convert.ToBoolean(this.m_arCANBasicDataOut[1]));
                tabWriter.WriteRow("Сообщений памяти состояния входов", Convert.ToBoolean(this.m_arCANBasicDataOut[2]));
                tabWriter.WriteRow("Сообщений о состоянии модуля", Convert.ToBoolean(this.m_arCANBasicDataOut[3]));
            }
            tabWriter.WriteSplitLine();
        }
    }
    
    /// <summary>
    /// Raw 128-byte block with no field structure.
    /// </summary>
    [Serializable]
    public class PWMBuffer : MK71DataClass
    {
        public byte[] PWM_Buffer = new byte[128];

        public PWMBuffer()
        {
            m_Address = 0x1500;
            m_Size = 128;
        }

        public override byte[] GetData()
        {
            // Returns the field itself, so changes to the returned array change this object.
            return PWM_Buffer;
        }

        public override void SetData(byte[] Buff)
        {
            // Keeps the caller's array as given; its length is not checked, while Size stays 128.
            PWM_Buffer = Buff;
        }
    }

    /// <summary>
    /// Three-byte block: a sample count, then a 16-bit sample period in tenths. Its address 0xE01
    /// and layout line up with offsets 1 to 3 of the SystemSettings block at 0xE00, which carries
    /// the same two fields.
    /// </summary>
    [Serializable]
    public class PWMSettings : MK71DataClass
    {
        //Размер массива
        private byte pWM_Size = 120;
        public int PWM_Size
        {
            get { return pWM_Size; }
            set
            {
                // Accepts 1 to 128 samples; the default is 120.
                if (value < 1 || value > 128)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                pWM_Size = (byte)value;
            }
        }

        //Период выборок ШИМ
        private ushort pWM_Period = 1667;
        public decimal PWM_Period
        {
            // Stored in tenths: the default raw 1667 reads as 166.7.
            get { return pWM_Period / 10m; }
            set
            {
                if (value < 10 || value > 6553.5m)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                // The range 10 to 6553.5 maps to raw 100 to 65535, so the ushort cast cannot
                // overflow; 166.66 becomes 1666.6 and rounds to 1667.
                pWM_Period = (ushort)Math.Round(value * 10.0m);
            }
        }

        public PWMSettings()
        {
            m_Address = 0xE01;
            m_Size = 3;
        }

        public override byte[] GetData()
        {
            byte[] _Bytes = new byte[Size];
            ASCIIRusBinaryWriter bw = new ASCIIRusBinaryWriter(new MemoryStream(_Bytes));
            bw.Write(pWM_Size);
            bw.Write(pWM_Period);
            return _Bytes;
        }

        public override void SetData(byte[] Buff)
        {
            ASCIIRusBinaryReader br = new ASCIIRusBinaryReader(new MemoryStream(Buff));
            pWM_Size = br.ReadByte();
            pWM_Period = br.ReadUInt16();
        }

        public void ToTextTable(FileStream outStream)
        {
            TxtTableWriter tabWriter = new TxtTableWriter(outStream, 50, 12);
            tabWriter.WriteNextLine();
            tabWriter.WriteHead("Параметры тестового сигнала");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Наименование параметра", "Значение");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Кол-во ШИМ выборок для генер. тест-сигнала", this.PWM_Size);
            tabWriter.WriteRow("Период ШИМ выборок, мкс", this.PWM_Period);
            tabWriter.WriteSplitLine();
        }
    }

    /// <summary>
    /// 39-byte block: startup delay, PWM count and period, input delay, two inversion flags, then
    /// 32 logic matrix bytes.
    /// </summary>
    [Serializable]
    public class SystemSettings : MK71DataClass
    {
        //Задержка блокировки генерации лог. сигналов
        private byte logicOffStartUp = 79;
        public decimal LogicOffStartUp
        {
            // Same tenths-minus-one scale as InterfCAN.CANBasicTime; the default raw 79 reads as
            // 8.0.
            get { return (logicOffStartUp + 1) / 10m; }
            set
            {
                if (value < 0.1m || value > 25.5m)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                logicOffStartUp = (byte)Math.Round((value - 0.1m) * 10m);
            }
        }

        //Размер массива
        private byte pWM_Size = 120;

        //Период выборок ШИМ
        private ushort pWM_Period = 1667;

        //Задержка переключения
        private byte logicIn_Delay;
        public decimal LogicIn_Delay
        {
            // Same scale: raw 0 reads as 0.1 and raw 254 as 25.5.
            get { return (logicIn_Delay + 1) / 10m; }
            set
            {
                if (value < 0.1m || value > 25.5m)
                    throw new System.Exception("Значение переменной выходит за допустимые пределы");
                logicIn_Delay = (byte)Math.Round((value - 0.1m) * 10m);
            }
        }

        //Логика работы входов 1 и 2
        private byte logicIn_Inver_1;
        /// <summary>
        /// Stored as 1 or 0; only a stored 1 reads as true.
        /// </summary>
        public bool LogicIn_Inver_1
        {
            get { return logicIn_Inver_1 == 1; }
            set { logicIn_Inver_1 = value ? (byte)1 : (byte)0; }
        }

        private byte logicIn_Inver_2;
        public bool LogicIn_Inver_2
        {
            get { return logicIn_Inver_2 == 1; }
            set { logicIn_Inver_2 = value ? (byte)1 : (byte)0; }
        }

        //Матрица
        public static int LogicMatrixSize = 32;
        /// <summary>
        /// One label per matrix byte, 32 labels for the 32 bytes. The text-table loop indexes this
        /// array up to LogicMatrixSize and skips the rows labelled "Резерв", so the two must stay
        /// the same length.
        /// </summary>
        public static string[] LogicMatrixNames = new string[] 
            {
                "Управляемый бит выхода 1 микроконтроллера", 
                "Управляемый бит выхода 2 микроконтроллера",
                "Состояние доп. входа 1 микроконтроллера",
                "Состояние доп. входа 2 микроконтроллера",
                "Резерв",
                "Резерв",
                "Резерв",
                "Резерв",
                "Состояние дополнительного выхода 1 ПЛИС",
                "Состояние дополнительного выхода 2 ПЛИС",
                "Состояние основного выхода защиты ПЛИС",
                "Резерв",
                "Ожидание срабатывания доп. выхода 1 ПЛИС",
                "Ожидание срабатывания доп. выхода 2 ПЛИС",
                "Ожидание срабат. осн. вых. защиты ПЛИС",
                "Резерв",
                "Дополнительный вход 1 ПЛИС",
                "Дополнительный вход 2 ПЛИС",
                "Вход блок. логики защитного отключения",
                "Вход сброса ПЛИС",
                "Кнопка 'Reset' на лицевой панели модуля",
                "Сигнал сброса ПЛИС от микроконтроллера",
                "ПЛИС в состоянии сброса",
                "Тактовый сигнал ПЛИС с периодом 524мс",
                "Ошибка чтения параметров из памяти",
                "Пар-ры прочитаны из рез. секции памяти",
                "Блок. работы лог. выходов после сброса",
                "Блок. работы лог. выходов по команде",
                "Интерфейс RS485 выключен",
                "Интерфейс CAN2.0B выключен",
                "Тестовый сигнал ШИМ не генерируется",
                "Неисправность ПЛИС"
            };

        /// <summary>
        /// Decoded view of one matrix byte: an output number and the warning and alarm flags.
        /// </summary>
        public class TLogicElement
        {
            private int Index;
            public byte NumOutput;
            public bool Warning;
            public bool Alarm;

            public TLogicElement(int index) { Index = index; }
            public TLogicElement(byte numOutput, bool warning, bool alarm)
            {
                NumOutput = numOutput;
                Warning = warning;
                Alarm = alarm;
            }
        }

        /// <summary>
        /// Wraps the raw matrix bytes; the indexer packs and unpacks one byte per signal.
        /// </summary>
        [Serializable]
        public class TLogicMatrix         
        {
            //Индексатор
            public TLogicElement this[int i]
            {
                // Bits 0–1 give the output, bit 6 the warning and bit 7 the alarm; bits 2 to 5 are
                // ignored. A new element is built on each access, so changing its fields has no
                // effect until it is assigned back through the indexer.
                get
                {
                    return new TLogicElement(i)
                    {
                        NumOutput = (byte)(logicMatrix[i] & 3),
                        Warning = ((logicMatrix[i] & 64) == 64),
                        Alarm = ((logicMatrix[i] & 128) == 128)
                    };
                }
                set
                {
                    // NumOutput up to s_LogicOutsCount (3) is accepted, so it fits bits 0–1.
                    // Output 2 with a warning and no alarm packs to 2 + 64 = 66, which reads back
                    // as 66 & 3 = 2 with bit 6 set; bits 2 to 5 are written as zero.
                    if (value.NumOutput > (s_LogicOutsCount))
                        throw new System.Exception("Значение переменной выходит за допустимые пределы");
                    logicMatrix[i] = (byte)(value.NumOutput + (Convert.ToByte(value.Warning) << 6) + (Convert.ToByte(value.Alarm) << 7));
                }
            }

            /// <summary>
            /// Raw bytes, replaced wholesale by SetData and written out as they are by GetData.
            /// </summary>
            public byte[] logicMatrix = new byte[LogicMatrixSize];
        }


        public TLogicMatrix LogicMatrix = new TLogicMatrix();

        public SystemSettings()
        {
            m_Address = 0xE00;
            // 7 bytes of scalar fields plus the 32 matrix bytes, 39 in all.
            m_Size = LogicMatrixSize + 7;
        }

        public override byte[] GetData()
        {
            byte[] _Bytes = new byte[Size];
            ASCIIRusBinaryWriter bw = new ASCIIRusBinaryWriter(new MemoryStream(_Bytes));
            bw.Write(logicOffStartUp);

            // The PWM count and period have no properties here; they are only carried from SetData
            // to GetData at offsets 1 to 3.
            bw.Write(pWM_Size);
            bw.Write(pWM_Period);

            bw.Write(this.logicIn_Delay);
            bw.Write(this.logicIn_Inver_1);
            bw.Write(this.logicIn_Inver_2);

            // Writes the whole matrix array, which must keep LogicMatrixSize bytes to fill the
            // buffer exactly.
            bw.Write(LogicMatrix.logicMatrix);

            return _Bytes;
        }

        public override void SetData(byte[] Buff)
        {
            ASCIIRusBinaryReader br = new ASCIIRusBinaryReader(new MemoryStream(Buff));
            logicOffStartUp = br.ReadByte();

            pWM_Size = br.ReadByte();
            pWM_Period = br.ReadUInt16();

            this.logicIn_Delay = br.ReadByte();
            this.logicIn_Inver_1 = br.ReadByte();
            this.logicIn_Inver_2 = br.ReadByte();

            // Replaces the array with the next LogicMatrixSize bytes, or fewer if the buffer is
            // short.
            LogicMatrix.logicMatrix = br.ReadBytes(LogicMatrixSize);
        }

        public void ToTextTable(FileStream outStream)
        {
            TxtTableWriter tabWriter = new TxtTableWriter(outStream, 50, 12);
            tabWriter.WriteNextLine();
            tabWriter.WriteHead("Параметры модуля");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Наименование параметра", "Значение");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Блок. лог. сигнализации после сброса модуля, сек", this.LogicOffStartUp);
            tabWriter.WriteRow("Задержка переключения состояния входов, сек", this.LogicIn_Delay);
            // A set inversion flag is printed as the high active level, a clear one as low.
            tabWriter.WriteRow("Активный уровень входа 1", LogicIn_Inver_1 ? "высокий" : "низкий");
            tabWriter.WriteRow("Активный уровень входа 2", LogicIn_Inver_2 ? "высокий" : "низкий");
            tabWriter.WriteSplitLine();

            tabWriter.WriteNextLine();
            tabWriter.WriteHead("Логическая сигнализация");
            tabWriter.WriteSplitLine();
            tabWriter.WriteRow("Наименование параметра", "Значение");
            tabWriter.WriteSplitLine();
            // Reserved rows are skipped. Each other row lists the output number when nonzero, then
            // War and Al markers, so byte 66 prints as "2 War " and byte 0 as an empty value.
            for (int i = 0; i < LogicMatrixSize; i++)
                if (LogicMatrixNames[i] != "Резерв")
                {
                    string str = "";
                    if (LogicMatrix[i].NumOutput != 0)
                        str = LogicMatrix[i].NumOutput.ToString() + " ";
                    if (LogicMatrix[i].Warning == true)
                        str = str + "War ";
                    if (LogicMatrix[i].Alarm)
                        str = str + "Al ";
                    tabWriter.WriteRow(LogicMatrixNames[i], str);
                }
            tabWriter.WriteSplitLine();
        }
    }
}
