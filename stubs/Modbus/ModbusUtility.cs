// Stand-in for NModbus's Modbus.Utility namespace: the Modbus RTU CRC-16 (poly 0xA001, init 0xFFFF, sent low byte first).
namespace Modbus.Utility
{
    public static class ModbusUtility
    {
        public static ushort Crc16(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>CRC of the whole array as the two bytes sent on the line (low byte first).</summary>
        public static byte[] CalculateCrc(byte[] data)
        {
            ushort crc = Crc16(data, 0, data.Length);
            return new byte[] { (byte)crc, (byte)(crc >> 8) };
        }

        /// <summary>Returns a copy of the frame with its CRC appended.</summary>
        public static byte[] AppendCrc(byte[] frame)
        {
            byte[] result = new byte[frame.Length + 2];
            System.Array.Copy(frame, result, frame.Length);
            ushort crc = Crc16(frame, 0, frame.Length);
            result[frame.Length] = (byte)crc;
            result[frame.Length + 1] = (byte)(crc >> 8);
            return result;
        }

        /// <summary>True when the last two of the first <paramref name="length"/> bytes are the CRC of the bytes before them.</summary>
        public static bool CheckCrc(byte[] frame, int length)
        {
            if (length < 4) return false;
            ushort crc = Crc16(frame, 0, length - 2);
            return frame[length - 2] == (byte)crc && frame[length - 1] == (byte)(crc >> 8);
        }
    }
}
