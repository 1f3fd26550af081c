// Stand-in for NModbus's Modbus.Message namespace: building and measuring Modbus RTU request/response frames (without CRC unless said).
using System;

namespace Modbus.Message
{
    public static class ModbusMessage
    {
        public const byte ReadCoils = 1, ReadInputs = 2, ReadHoldingRegisters = 3, ReadInputRegisters = 4,
            WriteSingleCoil = 5, WriteSingleRegister = 6, WriteMultipleCoils = 15, WriteMultipleRegisters = 16;

        public static ushort GetUInt16(byte[] b, int offset) { return (ushort)((b[offset] << 8) | b[offset + 1]); }

        public static void PutUInt16(byte[] b, int offset, ushort value)
        {
            b[offset] = (byte)(value >> 8);
            b[offset + 1] = (byte)value;
        }

        static byte[] Header(int length, byte slave, byte function, ushort address, ushort value)
        {
            byte[] f = new byte[length];
            f[0] = slave;
            f[1] = function;
            PutUInt16(f, 2, address);
            PutUInt16(f, 4, value);
            return f;
        }

        /// <summary>Request of functions 1..4: slave, function, start, count.</summary>
        public static byte[] ReadRequest(byte slave, byte function, ushort start, ushort count)
        {
            return Header(6, slave, function, start, count);
        }

        public static byte[] WriteSingleRegisterRequest(byte slave, ushort address, ushort value)
        {
            return Header(6, slave, WriteSingleRegister, address, value);
        }

        public static byte[] WriteMultipleCoilsRequest(byte slave, ushort start, bool[] values)
        {
            byte[] packed = PackBits(values);
            byte[] f = Header(7 + packed.Length, slave, WriteMultipleCoils, start, (ushort)values.Length);
            f[6] = (byte)packed.Length;
            Array.Copy(packed, 0, f, 7, packed.Length);
            return f;
        }

        public static byte[] WriteMultipleRegistersRequest(byte slave, ushort start, ushort[] values)
        {
            byte[] f = Header(7 + values.Length * 2, slave, WriteMultipleRegisters, start, (ushort)values.Length);
            f[6] = (byte)(values.Length * 2);
            for (int i = 0; i < values.Length; i++) PutUInt16(f, 7 + 2 * i, values[i]);
            return f;
        }

        /// <summary>Bits packed LSB first, eight to a byte.</summary>
        public static byte[] PackBits(bool[] values)
        {
            byte[] packed = new byte[(values.Length + 7) / 8];
            for (int i = 0; i < values.Length; i++)
                if (values[i]) packed[i / 8] |= (byte)(1 << (i % 8));
            return packed;
        }

        public static bool[] UnpackBits(byte[] buffer, int offset, int count)
        {
            bool[] bits = new bool[count];
            for (int i = 0; i < count; i++) bits[i] = (buffer[offset + i / 8] & (1 << (i % 8))) != 0;
            return bits;
        }

        public static ushort[] UnpackRegisters(byte[] buffer, int offset, int count)
        {
            ushort[] regs = new ushort[count];
            for (int i = 0; i < count; i++) regs[i] = GetUInt16(buffer, offset + 2 * i);
            return regs;
        }

        /// <summary>Full length (with CRC) of the answer frame whose first <paramref name="count"/> bytes are in
        /// <paramref name="buffer"/>; 0 when more bytes are needed to tell.</summary>
        public static int ResponseFrameLength(byte[] buffer, int count)
        {
            if (count < 2) return 0;
            byte function = buffer[1];
            if ((function & 0x80) != 0) return 5;
            if (function >= 1 && function <= 4)
                return count < 3 ? 0 : 5 + buffer[2];
            return 8; // 5, 6, 15, 16 answer with address + value/count
        }

        /// <summary>Full length (with CRC) of the request frame whose first <paramref name="count"/> bytes are in
        /// <paramref name="buffer"/>; 0 when more bytes are needed to tell, -1 for a function this stand-in does not know.</summary>
        public static int RequestFrameLength(byte[] buffer, int count)
        {
            if (count < 2) return 0;
            byte function = buffer[1];
            if (function >= 1 && function <= 6) return 8;
            if (function == 15 || function == 16) return count < 7 ? 0 : 9 + buffer[6];
            return -1;
        }
    }
}
