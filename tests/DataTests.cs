/*
 * Checks how the module data blocks turn into bytes and back. The tests cover byte layout,
 * little-endian words and text in code page 1251, and values stored in tenths. They also check
 * that out-of-range setters throw Exception. Each test builds a block or raw bytes and compares
 * GetData with exact byte values. Where it reads them back, it checks that SetData gives the same
 * fields and the same bytes.
 */
using System;
using System.Text;
using Xunit;

namespace MK71.Tests
{
    /// <summary>
    /// Блоки данных модуля: раскладка байтов, кодировки в десятых, проверки диапазонов
    /// </summary>
    public class DataTests
    {
        static readonly Encoding s_Cp1251 = Encoding.GetEncoding(1251);

        [Fact]
        public void IDDeviceLayoutAndRoundTrip()
        {
            var device = new IDDevice { Number = 0x1234, Year = 2020, Order = 7, Assembler = 1, Adjuster = 2 };
            device.TextString = "Щит 5";
            byte[] data = device.GetData();

            Assert.Equal(40, data.Length);
            // Number 0x1234 is stored low byte first as 34 12. Year 2020 is 0x07E4, stored as E4
            // 07. Order 7 takes two bytes, 07 00. Assembler and Adjuster take one byte each.
            Assert.Equal(new byte[] { 0x34, 0x12, 0xE4, 0x07, 7, 0, 1, 2 }, Slice(data, 0, 8));
            // The text starts at byte 8 in code page 1251. "Щит 5" fills bytes 8 to 12, and byte
            // 13 is the zero that ends it.
            Assert.Equal(s_Cp1251.GetBytes("Щит 5"), Slice(data, 8, 5));
            Assert.Equal(0, data[13]);

            var read = new IDDevice();
            read.SetData(data);
            Assert.Equal("Щит 5", read.TextString);
            Assert.Equal(2020, read.Year);
            Assert.Equal(data, read.GetData());
        }

        [Fact]
        public void IDSoftwareFieldsAreFixedWidthAndCutAtNul()
        {
            // Each field has a fixed place: Version from byte 0, Date from byte 6 and Time from
            // byte 18. The unused bytes stay zero, so each string is cut at its first NUL.
            byte[] data = new byte[27];
            s_Cp1251.GetBytes("1.05").CopyTo(data, 0);
            s_Cp1251.GetBytes("Mar 12 2009").CopyTo(data, 6);
            s_Cp1251.GetBytes("10:20:30").CopyTo(data, 18);
            var software = new IDSoftware();
            software.SetData(data);

            Assert.Equal("1.05", software.Version);
            Assert.Equal("Mar 12 2009", software.Date);
            Assert.Equal("10:20:30", software.Time);
            Assert.Equal(data, software.GetData());
            // A seven-character version does not fit the six bytes before Date, so the setter
            // throws.
            Assert.Equal("Неверная длина!", Assert.Throws<Exception>(() => software.Version = "1234567").Message);
        }

        [Fact]
        public void InterfacesLayoutAndRanges()
        {
            var rs = new InterfRS485 { RSEnabled = true, RSOneWriteCommand = true, RSAddress = 247, RSSpeed = 6 };
            // Enabled gives 1, the second byte stays 0 and OneWriteCommand gives 1. Then come the
            // address 247 and the speed 6. The address must lie from 1 to 247 and the speed from 0
            // to 6.
            Assert.Equal(new byte[] { 1, 0, 1, 247, 6 }, rs.GetData());
            Assert.Throws<Exception>(() => rs.RSAddress = 0);
            Assert.Throws<Exception>(() => rs.RSAddress = 248);
            Assert.Throws<Exception>(() => rs.RSSpeed = 7);

            var can = new InterfCAN { CANEnabled = true, CANSpeed = 7, CANBasicAddress = 0x0102, CANBasicTime = 2.0m };
            can.m_arCANBasicDataOut[3] = 1;
            // Bytes 2 and 3 hold address 0x0102 low byte first (02 01). BasicTime 2.0 s is stored
            // as tenths minus one: 20 - 1 = 19. The four output bytes follow, and index 3 is set
            // to 1.
            Assert.Equal(new byte[] { 1, 7, 0x02, 0x01, 19, 0, 0, 0, 1 }, can.GetData());
            Assert.Throws<Exception>(() => can.CANSpeed = 8);

            var read = new InterfCAN();
            read.SetData(can.GetData());
            Assert.Equal(2.0m, read.CANBasicTime);
            Assert.Equal(0x0102, read.CANBasicAddress);
        }

        [Fact]
        public void TenthsEncodings()
        {
            var can = new InterfCAN();
            can.CANBasicTime = 0.1m;
            // Tenths minus one: 0.1 gives 1 - 1 = 0 and 25.5 gives 255 - 1 = 254. Valid values run
            // from 0.1 to 25.5.
            Assert.Equal(0, can.GetData()[4]);
            can.CANBasicTime = 25.5m;
            Assert.Equal(254, can.GetData()[4]);
            Assert.Throws<Exception>(() => can.CANBasicTime = 0m);
            Assert.Throws<Exception>(() => can.CANBasicTime = 25.6m);

            var system = new SystemSettings();
            system.LogicIn_Delay = 1.26m;
            // 1.26 s is 12.6 tenths, which rounds to 13, and 13 - 1 = 12 is stored. Reading it
            // back gives (12 + 1) / 10 = 1.3.
            Assert.Equal(12, system.GetData()[4]);
            Assert.Equal(1.3m, system.LogicIn_Delay);
            Assert.Throws<Exception>(() => system.LogicOffStartUp = 30m);

            var pwm = new PWMSettings();
            pwm.PWM_Period = 6553.5m;
            // The period is stored in plain tenths, with no minus one: 6553.5 gives 65535, stored
            // as FF FF at bytes 1 and 2. 9.9 is rejected as too small. The size must be from 1 to
            // 128.
            Assert.Equal(new byte[] { 0xFF, 0xFF }, Slice(pwm.GetData(), 1, 2));
            Assert.Throws<Exception>(() => pwm.PWM_Period = 9.9m);
            Assert.Throws<Exception>(() => pwm.PWM_Size = 0);
            Assert.Throws<Exception>(() => pwm.PWM_Size = 129);
        }

        [Fact]
        public void LogicMatrixPacksOutputWarningAndAlarm()
        {
            var system = new SystemSettings();
            system.LogicMatrix[0] = new SystemSettings.TLogicElement(2, true, true);
            system.LogicMatrix[31] = new SystemSettings.TLogicElement(3, false, true);
            // The output number may be only 0 to 3, so output 4 throws.
            Assert.Throws<Exception>(() => system.LogicMatrix[1] = new SystemSettings.TLogicElement(4, false, false));

            byte[] data = system.GetData();
            Assert.Equal(39, data.Length);
            // Matrix elements take bytes 7 to 38, one byte each. Alarm is bit 7, warning bit 6 and
            // the output number sits in the low bits. Element 0 gives 0x80 | 0x40 | 2 = 194, and
            // element 31 gives 0x80 | 3 = 131.
            Assert.Equal(194, data[7]);
            Assert.Equal(131, data[38]);

            var read = new SystemSettings();
            read.SetData(data);
            Assert.Equal(3, read.LogicMatrix[31].NumOutput);
            Assert.False(read.LogicMatrix[31].Warning);
            Assert.True(read.LogicMatrix[31].Alarm);
            // An element that was never set decodes as output 0.
            Assert.Equal(0, read.LogicMatrix[1].NumOutput);
        }

        [Fact]
        public void InOutStatusBitsDecodeIntoSixInputGroups()
        {
            byte[] data = new byte[26];
            data[2] = 0x02; data[3] = 0x01;   // input_A: L1A вход 2, L2A вход 1
            data[5] = 0x04;                   // input_B бит 10: L2B вход 3
            data[12] = 0x01;                  // timeValid_C бит 0: L1C вход 1
            data[14] = 0x80;                  // memory_A бит 7: L1A вход 8
            data[20] = 0x14;                  // выходы ПЛИС: outProt и ожидание outAdd1
            data[21] = 0x81;                  // перемычки S1 и S8
            data[22] = 0x04;                  // inCPU1
            data[23] = 0x02; data[24] = 0x40; // логический выход 2 и предупреждение
            data[25] = 0x88;                  // LgOffU и ошибка ПЛИС
            var status = new InOutStatus();
            status.SetData(data);

            // The six groups are L1A, L1B, L1C, L2A, L2B, L2C. L1 takes the low byte of each word
            // and L2 the high byte. Byte 2 bit 1 is L1A input 2, so it gives Inputs[0][1]. Byte 3
            // bit 0 gives Inputs[3][0], and byte 5 bit 2 (word bit 10) gives Inputs[4][2].
            Assert.True(status.Inputs[0][1]);
            Assert.True(status.Inputs[3][0]);
            Assert.True(status.Inputs[4][2]);
            Assert.False(status.Inputs[1][2]);
            Assert.True(status.Memory[0][7]);
            Assert.True(status.TimeValid[2][0]);
            Assert.True(status.CPLD_Output.outProt);
            Assert.True(status.CPLD_Output.outAdd1_Wait);
            Assert.False(status.CPLD_Output.outAdd1);
            Assert.True(status.CPLD_KeySetup[0] && status.CPLD_KeySetup[7]);
            Assert.True(status.CPU_InOutputs.inCPU1);
            Assert.True(status.LogicOutStatus.LogicOuts[1]);
            Assert.True(status.LogicOutStatus.WarStatus);
            Assert.False(status.LogicOutStatus.AlarmStatus);
            Assert.True(status.StatusSys.LogicOffUser);
            Assert.True(status.StatusSys.ErrorCPLD);
            // Encoding returns the same 26 bytes, so decoding drops no bit.
            Assert.Equal(data, status.GetData());
        }

        /// <summary>
        /// Copies count bytes from offset, so parts of a block can be compared with Assert.Equal.
        /// </summary>
        static byte[] Slice(byte[] data, int offset, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(data, offset, part, 0, count);
            return part;
        }
    }
}
