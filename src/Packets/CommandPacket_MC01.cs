/*
 * Builds a one-byte write request that places a command code at an address in the 0xFF00 block;
 * the two enums give the addresses and the codes.
 */
namespace MK71.Packets
{
    class CommandPacket_MC01 : SmallWriteRequestPacket_MC01
    {
        public enum EAdresses : ushort
        {
            /// <summary>
            /// Unnumbered members count up from here, so ReInitialize is 0xFF01 through SetReset at
            /// 0xFF04.
            /// </summary>
            ResetModul = 0xFF00,
            ReInitialize,
            LogicSignalization,
            Request,
            SetReset,
            SaveInformation = 0xFF06,
            SaveAll = 0xFF07
        }

        public enum ECodes : byte
        {
            ResetModul = 0x55,
            ReInitializeRS485 = 0x93,
            ReInitializeCAN = 0x98,
            ResetOffLogic = 0xE2,
            ReInitializePWM = 0x41,
            UserLogicOff = 0x33,
            UserLogicOn = 0xCC,
            OneWriteRequest = 0x3C,
            SetBitCPU1 = 0xD1,
            SetBitCPU2 = 0xD2,
            ResetBitCPU1 = 0xC1,
            ResetBitCPU2 = 0xC2,
            SaveInformation = 0x8F,
            SaveAll = 0x21
        }

        /// <summary>
        /// Wraps the code in a one-byte buffer and passes it to the base with priority 1.
        /// </summary>
        public CommandPacket_MC01(ECodes Code, EAdresses Address)
            : base(new byte[] { (byte)Code }, (ushort)Address, 1)
        { }

        static byte[] CodeToByteArray(ECodes Code)
        {
            byte[] Buff = new byte[2];
            Buff[0] = (byte)Code;
            return Buff;
        }
    }//CommandPacket_MC01
}
