// Stand-in for NModbus's Modbus.IO namespace: Modbus RTU framing over a System.IO.Ports.SerialPort (master side).
using System;
using System.IO;
using System.IO.Ports;
using Modbus.Message;
using Modbus.Utility;

namespace Modbus.IO
{
    public class ModbusRtuTransport
    {
        readonly SerialPort _port;

        public ModbusRtuTransport(SerialPort port)
        {
            if (port == null) throw new ArgumentNullException("port");
            _port = port;
        }

        public SerialPort Port { get { return _port; } }

        /// <summary>Sends the request (slave, function, data; CRC is added here) and returns the checked answer
        /// frame without its CRC. Throws TimeoutException when no or an incomplete answer comes within the
        /// port's ReadTimeout, IOException on a malformed answer, SlaveException on an exception answer.</summary>
        public byte[] Transact(byte[] request)
        {
            byte[] frame = ModbusUtility.AppendCrc(request);
            // Masters made on the same port share it: one transaction on the line at a time.
            lock (_port)
            {
                _port.DiscardInBuffer();
                _port.Write(frame, 0, frame.Length);
                return ReadResponse(request[0], request[1]);
            }
        }

        byte[] ReadResponse(byte slave, byte function)
        {
            byte[] buffer = new byte[5 + 255];
            int have = 0;
            int need;
            while ((need = ModbusMessage.ResponseFrameLength(buffer, have)) == 0 || have < need)
            {
                int want = need > 0 ? need - have : (have < 2 ? 2 - have : 3 - have);
                int n;
                try
                {
                    n = _port.Read(buffer, have, want);
                }
                catch (TimeoutException e)
                {
                    throw new TimeoutException(have == 0
                        ? string.Format("No answer from Modbus slave {0} (function {1}).", slave, function)
                        : string.Format("Incomplete answer from Modbus slave {0} (function {1}): {2} bytes.", slave, function, have), e);
                }
                if (n <= 0) throw new IOException("Serial port read returned no data.");
                have += n;
            }

            if (!ModbusUtility.CheckCrc(buffer, need))
                throw new IOException(string.Format("CRC error in the answer of Modbus slave {0}.", slave));
            if (buffer[0] != slave)
                throw new IOException(string.Format("Answer from slave {0}, expected slave {1}.", buffer[0], slave));
            if (buffer[1] == (function | 0x80))
                throw new SlaveException(slave, function, buffer[2]);
            if (buffer[1] != function)
                throw new IOException(string.Format("Answer with function {0}, expected function {1}.", buffer[1], function));

            byte[] result = new byte[need - 2];
            Array.Copy(buffer, result, result.Length);
            return result;
        }
    }
}
