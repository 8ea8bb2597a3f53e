/*
 * Holds the 26-byte input/output status block of an MK71 terminal as raw bytes and 16-bit words,
 * and exposes each one as decoded flags. SetData fills the fields from a buffer in a fixed order,
 * and GetData writes them back in the same order. Each public property decodes the stored bits
 * into a new array or a small flag class on every read. Changing a returned object therefore never
 * changes the stored bits; only SetData and Clear do.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MK71
{
	/// <summary>
	/// Статус входов/выходов терминала
	/// </summary>
	public class InOutStatus : MK71DataClass
	{
		// Версия ПЛИС
		byte cPLD_Version;
		public byte CPLD_Version { get {return cPLD_Version;} }
		// Статус ПЛИС
		byte cPLD_Status;
		public class TCPLD_Status
		{
			public bool inAdd1;
			public bool inAdd2;
			public bool inEna_Ext;
			public bool inRes_Ext;
			public bool inRes_Key;
			public bool inRes_CPU;
		}
		/// <summary>
		/// Each set bit in the low six bits becomes one flag, from 0x01 (inAdd1) to 0x20
		/// (inRes_CPU). Bits 0x40 and 0x80 are not read.
		/// </summary>
		public TCPLD_Status CPLD_Status { 
			get 
			{
				return new TCPLD_Status
				{
					inAdd1 = ((cPLD_Status & 0x01) == 0x01),
					inAdd2 = ((cPLD_Status & 0x02) == 0x02),
					inEna_Ext = ((cPLD_Status & 0x04) == 0x04),
					inRes_Ext = ((cPLD_Status & 0x08) == 0x08),
					inRes_Key = ((cPLD_Status & 0x10) == 0x10),
					inRes_CPU = ((cPLD_Status & 0x20) == 0x20)
				};
			} 
		}
		// Состояние входов
		ushort input_A;
		ushort input_B;
		ushort input_C;
		/// <summary>
		/// Returns six rows of s_LogicInsCount / 6 flags each. Rows 0–2 take their bits from the
		/// low bytes of input_A, input_B and input_C. Rows 3–5 take them from the high bytes of the
		/// same three words.
		/// </summary>
		public bool[][] Inputs { 
			get
			{
				bool[][] inputs = new bool[6][];
				for(int i=0; i<6; i++)
				{
					inputs[i] = new bool[s_LogicInsCount / 6];
				}
				// For example, if s_LogicInsCount were 48, each row would hold 8 flags, and
				// input_A = 0x0102 would set only inputs[0][1] and inputs[3][0].
				for(int i=0; i<(s_LogicInsCount / 6); i++)
				{
					inputs[0][i] = ((input_A & (0x01 << i)) == (0x01 << i));
					inputs[1][i] = ((input_B & (0x01 << i)) == (0x01 << i));
					inputs[2][i] = ((input_C & (0x01 << i)) == (0x01 << i));
					inputs[3][i] = ((input_A & (0x01 << (8 + i))) == (0x01 << (8 + i)));
					inputs[4][i] = ((input_B & (0x01 << (8 + i))) == (0x01 << (8 + i)));
					inputs[5][i] = ((input_C & (0x01 << (8 + i))) == (0x01 << (8 + i)));
				}
				return inputs;
			} 
		}
		// Достоверность значений на входах
		ushort timeValid_A;
		ushort timeValid_B;
		ushort timeValid_C;
		/// <summary>
		/// Uses the same six-row layout as Inputs, built from the three timeValid words.
		/// </summary>
		public bool[][] TimeValid { 
			get
			{
				bool[][] timeValid = new bool[6][];
				for(int i=0; i<6; i++)
				{
					timeValid[i] = new bool[s_LogicInsCount / 6];
				}
				for(int i=0; i<(s_LogicInsCount / 6); i++)
				{
					timeValid[0][i] = ((timeValid_A & (0x01 << i)) == (0x01 << i));
					timeValid[1][i] = ((timeValid_B & (0x01 << i)) == (0x01 << i));
					timeValid[2][i] = ((timeValid_C & (0x01 << i)) == (0x01 << i));
					timeValid[3][i] = ((timeValid_A & (0x01 << (8 + i))) == (0x01 << (8 + i)));
					timeValid[4][i] = ((timeValid_B & (0x01 << (8 + i))) == (0x01 << (8 + i)));
					timeValid[5][i] = ((timeValid_C & (0x01 << (8 + i))) == (0x01 << (8 + i)));
				}
				return timeValid;
			} 
		}
		// Состояние памяти
		ushort memory_A;
		ushort memory_B;
		ushort memory_C;
		/// <summary>
		/// Uses the same six-row layout as Inputs, built from the three memory words.
		/// </summary>
		public bool[][] Memory { 
			get
			{
				bool[][] memory = new bool[6][];
				for(int i=0; i<6; i++)
				{
					memory[i] = new bool[s_LogicInsCount / 6];
				}
				for(int i=0; i<(s_LogicInsCount / 6); i++)
				{
					memory[0][i] = ((memory_A & (0x01 << i)) == (0x01 << i));
					memory[1][i] = ((memory_B & (0x01 << i)) == (0x01 << i));
					memory[2][i] = ((memory_C & (0x01 << i)) == (0x01 << i));
					memory[3][i] = ((memory_A & (0x01 << (8 + i))) == (0x01 << (8 + i)));
					memory[4][i] = ((memory_B & (0x01 << (8 + i))) == (0x01 << (8 + i)));
					memory[5][i] = ((memory_C & (0x01 << (8 + i))) == (0x01 << (8 + i)));
				}
				return memory;
			} 
		}
		// Статус выходов ПЛИС
		byte cPLD_Output;
		public class TCPLD_Output
		{
			public bool outAdd1;
			public bool outAdd2;
			public bool outProt;
			public bool outAdd1_Wait;
			public bool outAdd2_Wait;
			public bool outProt_Wait;
		}
		/// <summary>
		/// Bits 0x01–0x04 are the outputs and bits 0x10–0x40 are their matching wait flags. Bits
		/// 0x08 and 0x80 are not mapped.
		/// </summary>
		public TCPLD_Output CPLD_Output { 
			get 
			{
				return new TCPLD_Output
				{
					outAdd1 = ((cPLD_Output & 0x01) == 0x01),
					outAdd2 = ((cPLD_Output & 0x02) == 0x02),
					outProt = ((cPLD_Output & 0x04) == 0x04),
					outAdd1_Wait = ((cPLD_Output & 0x10) == 0x10),
					outAdd2_Wait = ((cPLD_Output & 0x20) == 0x20),
					outProt_Wait = ((cPLD_Output & 0x40) == 0x40)
				};
			} 
		}
		// Состояние перемычек на плате
		byte cPLD_KeySetup;
		/// <summary>
		/// Returns one flag per bit of the jumper byte, so keySetup[i] is bit i. For example, 0x05
		/// sets entries 0 and 2.
		/// </summary>
		public bool[] CPLD_KeySetup { 
			get 
			{
				bool[] keySetup = new bool[8];
				for(int i=0; i<8; i++)
				{
					keySetup[i] = ((cPLD_KeySetup & (0x01 << i)) == (0x01 << i));
				}
				return keySetup;
			}
		}
		// Состояния контактов ЦПУ
		byte cPU_InOutput;
		public class TCPU_InOutputs
		{
			public bool outCPU1;
			public bool outCPU2;
			public bool inCPU1;
			public bool inCPU2;
		}
		/// <summary>
		/// Only the low four bits are used: two CPU outputs at 0x01 and 0x02, then two CPU inputs
		/// at 0x04 and 0x08.
		/// </summary>
		public TCPU_InOutputs CPU_InOutputs { 
			get 
			{
				return new TCPU_InOutputs
				{
					outCPU1 = ((cPU_InOutput & 0x01) == 0x01),
					outCPU2 = ((cPU_InOutput & 0x02) == 0x02),
					inCPU1 = ((cPU_InOutput & 0x04) == 0x04),
					inCPU2 = ((cPU_InOutput & 0x08) == 0x08)
				};
			} 
		}
		// Состояние логических выходов
		ushort logicOutStatus;
		public class TLogicOutStatus
		{
			/// <summary>
			/// The array size comes from the shared s_LogicOutsCount, so it matches the loop in the
			/// LogicOutStatus getter.
			/// </summary>
			public bool[] LogicOuts = new bool[s_LogicOutsCount];
			public bool WarStatus;
			public bool AlarmStatus;
		}
		public TLogicOutStatus LogicOutStatus
		{
			get 
			{
				TLogicOutStatus ret = new TLogicOutStatus();
				// Bit i of the word becomes LogicOuts[i]. The two top bits are read separately as
				// the warning and alarm flags.
				for(int i=0; i<s_LogicOutsCount; i++)
				{
					ret.LogicOuts[i] = ((logicOutStatus & (0x01 << i)) == (0x01 << i));
				}
				ret.WarStatus = ((logicOutStatus & 0x4000) == 0x4000);
				ret.AlarmStatus = ((logicOutStatus & 0x8000) == 0x8000);
				return ret;
			}
		}
		// Статус системный
		byte statusSys;
		public class TStatusSys
		{
			public bool ErrorLoadData;
			public bool LoadDataReserv;
			public bool LogicOffStartUp;
			public bool LogicOffUser;
			public bool InterfRS485_Off;
			public bool InterfCAN_Off;
			public bool PWM_Off;
			public bool ErrorCPLD;
		}
		/// <summary>
		/// Each of the eight bits maps to one flag, from 0x01 (ErrorLoadData) up to 0x80
		/// (ErrorCPLD).
		/// </summary>
		public TStatusSys StatusSys
		{
			get 
			{
				return new TStatusSys
				{
					ErrorLoadData	 = ((statusSys & 0x01) == 0x01),
					LoadDataReserv	 = ((statusSys & 0x02) == 0x02),
					LogicOffStartUp	 = ((statusSys & 0x04) == 0x04),
					LogicOffUser	 = ((statusSys & 0x08) == 0x08),
					InterfRS485_Off	 = ((statusSys & 0x10) == 0x10),
					InterfCAN_Off	 = ((statusSys & 0x20) == 0x20),
					PWM_Off			 = ((statusSys & 0x40) == 0x40),
					ErrorCPLD		 = ((statusSys & 0x80) == 0x80)
				};
			}
		}

		#region Functions
		/// <summary>
		/// Установка полей в 0
		/// </summary>
		public void Clear()
		{
			// After this call, every decoded property reads all false, except CPLD_Version, which
			// reads 0. m_Address and m_Size are left as they are.
			cPLD_Version	= 0x00;
			cPLD_Status		= 0x00;
			input_A			= 0x00;
			input_B			= 0x00;
			input_C			= 0x00;
			timeValid_A		= 0x00;
			timeValid_B		= 0x00;
			timeValid_C		= 0x00;
			memory_A		= 0x00;
			memory_B		= 0x00;
			memory_C		= 0x00;
			cPLD_Output		= 0x00;
			cPLD_KeySetup	= 0x00;
			cPU_InOutput	= 0x00;
			logicOutStatus	= 0x00;
			statusSys		= 0x00;
		}
		#endregion

		#region MK71DataClass
		/// <summary>
		/// Конструктор
		/// </summary>
		public InOutStatus()
		{
			m_Address = 0x0000;
			// 26 is the sum of the field sizes: 6 bytes plus 10 ushort words (2 bytes each), that
			// is 6 + 20 = 26.
			m_Size = 26;
		}

		public override byte[] GetData()
		{
			// The stream wraps a buffer of exactly m_Size bytes, and the sixteen writes below fill
			// it completely.
			byte[] Buff = new byte[m_Size];
			ASCIIRusBinaryWriter Writer = new ASCIIRusBinaryWriter(new System.IO.MemoryStream(Buff));
			Writer.Write(cPLD_Version);
			Writer.Write(cPLD_Status);
			Writer.Write(input_A);
			Writer.Write(input_B);
			Writer.Write(input_C);
			Writer.Write(timeValid_A);
			Writer.Write(timeValid_B);
			Writer.Write(timeValid_C);
			Writer.Write(memory_A);
			Writer.Write(memory_B);
			Writer.Write(memory_C);
			Writer.Write(cPLD_Output);
			Writer.Write(cPLD_KeySetup);
			Writer.Write(cPU_InOutput);
			Writer.Write(logicOutStatus);
			Writer.Write(statusSys);
			return Buff;
		}

		public override void SetData(byte[] Buff)
		{
			// The read order must match the write order in GetData field for field, because the
			// buffer carries no field markers. Reordering either method would shift every later
			// field.
			ASCIIRusBinaryReader Reader = new ASCIIRusBinaryReader(new System.IO.MemoryStream(Buff));
			cPLD_Version	= Reader.ReadByte();
			cPLD_Status		= Reader.ReadByte();
			input_A			= Reader.ReadUInt16();
			input_B			= Reader.ReadUInt16();
			input_C			= Reader.ReadUInt16();
			timeValid_A		= Reader.ReadUInt16();
			timeValid_B		= Reader.ReadUInt16();
			timeValid_C		= Reader.ReadUInt16();
			memory_A		= Reader.ReadUInt16();
			memory_B		= Reader.ReadUInt16();
			memory_C		= Reader.ReadUInt16();
			cPLD_Output		= Reader.ReadByte();
			cPLD_KeySetup	= Reader.ReadByte();
			cPU_InOutput	= Reader.ReadByte();
			logicOutStatus	= Reader.ReadUInt16();
			statusSys		= Reader.ReadByte();
		}
		#endregion

	}
}
