/*
 * Splits a read of one MK71DataClass block into sub-requests of at most 64 bytes, all sharing one
 * receive buffer sized to the whole block. Chunk i starts at Address + 64·i. Only the final chunk
 * is given the DataClass and, in the second and third constructors, the success callback; earlier
 * chunks get null and no callback.
 */
using System;
using System.Linq;

namespace MK71.Packets
{   
    class ReadRequestPacket_MC01
    {
        /// <summary>
        /// One sub-request per 64-byte chunk, in ascending address order.
        /// </summary>
        SmallReadRequestPacket_MC01[] m_arPackets;
        /// <summary>
        /// Holds DataClass.Size bytes; the same array is passed to every sub-request.
        /// </summary>
        byte[] m_arBuff;
        
        public ReadRequestPacket_MC01(MK71DataClass DataClass, byte Priority)
        {
            int _MaxReadLength = 64;
            // Ceiling division: Size 39 gives 38/64+1 = 1 packet, and Size 128 gives 127/64+1 = 2.
            // For Size 0, -1/64 truncates to 0, so one packet of length 0 is still built.
            int _NeedPackets = (DataClass.Size - 1) / _MaxReadLength + 1;
            m_arPackets = new SmallReadRequestPacket_MC01[_NeedPackets];
            m_arBuff = new byte[DataClass.Size];
            
            for (int i = 0; i < _NeedPackets; i++)
            {
                // Every chunk is 64 bytes except possibly the last, which takes the remainder:
                // Size 100 gives 64 at Address, then 36 at Address+64. The address sum is cast to
                // ushort, so it wraps past 0xFFFF.
                int partPacketSize = Math.Min(DataClass.Size - i * _MaxReadLength, _MaxReadLength);
                if (i == (_NeedPackets - 1))
                {
                    m_arPackets[i] = new SmallReadRequestPacket_MC01(DataClass, i, partPacketSize, 
                        (ushort)(DataClass.Address + i * _MaxReadLength), Priority, m_arBuff);
                }
                else
                {
                    m_arPackets[i] = new SmallReadRequestPacket_MC01(null, i, partPacketSize, 
                        (ushort)(DataClass.Address + i * _MaxReadLength), Priority, m_arBuff);
                }
            }
        }
        
        /// <summary>
        /// Same split as the first constructor; the parameterless callback goes only to the last
        /// chunk.
        /// </summary>
        public ReadRequestPacket_MC01(MK71DataClass DataClass, byte Priority, 
            SmallReadRequestPacket_MC01.OnSuccessFunction OnSuccess)
        {
            int _MaxReadLength = 64;
            int _NeedPackets = (DataClass.Size - 1) / _MaxReadLength + 1;
            m_arPackets = new SmallReadRequestPacket_MC01[_NeedPackets];
            m_arBuff = new byte[DataClass.Size];

            for (int i = 0; i < _NeedPackets; i++)
            {
                int partPacketSize = Math.Min(DataClass.Size - i * _MaxReadLength, _MaxReadLength);
                if (i == (_NeedPackets - 1))
                {
                    m_arPackets[i] = new SmallReadRequestPacket_MC01(DataClass, i, partPacketSize, 
                        (ushort)(DataClass.Address + i * _MaxReadLength), Priority, m_arBuff, OnSuccess);
                }
                else
                {
                    m_arPackets[i] = new SmallReadRequestPacket_MC01(null, i, partPacketSize, 
                        (ushort)(DataClass.Address + i * _MaxReadLength), Priority, m_arBuff);
                }
            }
        }
        
        /// <summary>
        /// Same split again, passing the parameterised callback to the last chunk only.
        /// </summary>
        public ReadRequestPacket_MC01(MK71DataClass DataClass, byte Priority,
            SmallReadRequestPacket_MC01.OnSuccessFunctionWithParam OnSuccess)
        {
            int _MaxReadLength = 64;
            int _NeedPackets = (DataClass.Size - 1) / _MaxReadLength + 1;
            m_arPackets = new SmallReadRequestPacket_MC01[_NeedPackets];
            m_arBuff = new byte[DataClass.Size];

            for (int i = 0; i < _NeedPackets; i++)
            {
                int partPacketSize = Math.Min(DataClass.Size - i * _MaxReadLength, _MaxReadLength);
                if (i == (_NeedPackets - 1))
                {
                    m_arPackets[i] = new SmallReadRequestPacket_MC01(DataClass, i, partPacketSize, 
                        (ushort)(DataClass.Address + i * _MaxReadLength), Priority, m_arBuff, OnSuccess);
                }
                else
                {
                    m_arPackets[i] = new SmallReadRequestPacket_MC01(null, i, partPacketSize, 
                        (ushort)(DataClass.Address + i * _MaxReadLength), Priority, m_arBuff);
                }
            }
        }
       
    }
}
