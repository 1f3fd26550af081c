// Stand-in for NModbus's Modbus.SlaveException: thrown by the master when a slave sends an exception answer (function | 0x80).
using System;

namespace Modbus
{
    public class SlaveException : Exception
    {
        public byte SlaveAddress { get; private set; }
        public byte FunctionCode { get; private set; }
        public byte SlaveExceptionCode { get; private set; }

        public SlaveException(byte slaveAddress, byte functionCode, byte exceptionCode)
            : base(string.Format("Modbus slave {0} answered function {1} with exception code {2} ({3}).",
                slaveAddress, functionCode, exceptionCode, Describe(exceptionCode)))
        {
            SlaveAddress = slaveAddress;
            FunctionCode = functionCode;
            SlaveExceptionCode = exceptionCode;
        }

        static string Describe(byte code)
        {
            // Codes 5, 8, 10 and 11, which the Modbus standard defines, read as unknown in this
            // stub, while NModbus's message names them.
            switch (code)
            {
                case 1: return "illegal function";
                case 2: return "illegal data address";
                case 3: return "illegal data value";
                case 4: return "slave device failure";
                case 6: return "slave device busy";
                default: return "unknown";
            }
        }
    }
}
