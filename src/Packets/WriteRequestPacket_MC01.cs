/*
 * Splits the data block of an MK71DataClass into write requests of at most 64 bytes each, each
 * carrying its own start address and the shared priority.
 */
using System;
using System.Linq;

namespace MK71.Packets
{
    class WriteRequestPacket_MC01
    {
        int partsCount;
        SmallWriteRequestPacket_MC01[] packets;
        public WriteRequestPacket_MC01(MK71DataClass dataClass, byte Priority)
        {
           // Rounds up: Size 130 gives 129 / 64 + 1 = 3 parts of 64, 64 and 2 bytes at Address,
           // Address+64 and Address+128.
           partsCount = (dataClass.Size - 1) / 64 + 1;
           packets = new SmallWriteRequestPacket_MC01[partsCount];
           byte[][] dataPartsByte = new byte[partsCount][];
           byte[] dataByte = dataClass.GetData();
           for (int i = 0; i < partsCount; i++)
           {
             int partSize = Math.Min((dataClass.Size - i * 64), 64);
             dataPartsByte[i] = new byte[partSize];
             Array.Copy(dataByte, i * 64, dataPartsByte[i], 0, partSize);
             packets[i] = new SmallWriteRequestPacket_MC01(dataPartsByte[i], (ushort)(dataClass.Address + i * 64), Priority);
           }
        }
    }
}
