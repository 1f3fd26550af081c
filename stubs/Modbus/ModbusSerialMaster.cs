// Stand-in for NModbus's Modbus.Device.ModbusSerialMaster / IModbusSerialMaster: a Modbus RTU master with the calls draneRio makes.
using System;
using System.IO;
using System.IO.Ports;
using Modbus.IO;
using Modbus.Message;

namespace Modbus.Device
{
    /// <summary>
    /// Only these six calls are declared in this stub, while NModbus's master interface also has
    /// WriteSingleCoil, WriteMultipleRegisters, ReadWriteMultipleRegisters and more.
    /// </summary>
    public interface IModbusSerialMaster : IDisposable
    {
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        bool[] ReadInputs(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
        void WriteMultipleCoils(byte slaveAddress, ushort startAddress, bool[] data);
    }

    public class ModbusSerialMaster : IModbusSerialMaster
    {
        readonly ModbusRtuTransport _transport;

        ModbusSerialMaster(ModbusRtuTransport transport) { _transport = transport; }

        /// <summary>An RTU master on an already configured (and usually open) serial port; the port stays the caller's.</summary>
        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            // Disposing the returned master leaves the port open in this stub, unlike NModbus,
            // whose master disposes its transport and the port it wraps.
            return new ModbusSerialMaster(new ModbusRtuTransport(serialPort));
        }

        public ModbusRtuTransport Transport { get { return _transport; } }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(slaveAddress, ModbusMessage.ReadHoldingRegisters, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(slaveAddress, ModbusMessage.ReadInputRegisters, startAddress, numberOfPoints);
        }

        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(slaveAddress, ModbusMessage.ReadCoils, startAddress, numberOfPoints);
        }

        public bool[] ReadInputs(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(slaveAddress, ModbusMessage.ReadInputs, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] request = ModbusMessage.WriteSingleRegisterRequest(slaveAddress, registerAddress, value);
            // Each call makes one attempt in this stub, so a timeout or a bad answer throws at
            // once; NModbus's transport retries a failed transaction, three times by default.
            byte[] response = _transport.Transact(request);
            for (int i = 2; i < 6; i++)
                if (response[i] != request[i]) throw new IOException("Write single register: the answer does not echo the request.");
        }

        public void WriteMultipleCoils(byte slaveAddress, ushort startAddress, bool[] data)
        {
            if (data == null) throw new ArgumentNullException("data");
            CheckCount(data.Length, 1968);
            byte[] request = ModbusMessage.WriteMultipleCoilsRequest(slaveAddress, startAddress, data);
            byte[] response = _transport.Transact(request);
            if (ModbusMessage.GetUInt16(response, 2) != startAddress || ModbusMessage.GetUInt16(response, 4) != data.Length)
                throw new IOException("Write multiple coils: the answer names other coils than the request.");
        }

        ushort[] ReadRegisters(byte slave, byte function, ushort start, ushort count)
        {
            CheckCount(count, 125);
            byte[] response = _transport.Transact(ModbusMessage.ReadRequest(slave, function, start, count));
            if (response[2] != count * 2)
                throw new IOException(string.Format("Expected {0} data bytes, the slave sent {1}.", count * 2, response[2]));
            return ModbusMessage.UnpackRegisters(response, 3, count);
        }

        bool[] ReadBits(byte slave, byte function, ushort start, ushort count)
        {
            CheckCount(count, 2000);
            byte[] response = _transport.Transact(ModbusMessage.ReadRequest(slave, function, start, count));
            if (response[2] != (count + 7) / 8)
                throw new IOException(string.Format("Expected {0} data bytes, the slave sent {1}.", (count + 7) / 8, response[2]));
            return ModbusMessage.UnpackBits(response, 3, count);
        }

        static void CheckCount(int count, int max)
        {
            if (count < 1 || count > max)
                throw new ArgumentException(string.Format("Number of points must be between 1 and {0}, was {1}.", max, count));
        }

        /// <summary>The serial port belongs to the caller and is left open.</summary>
        public void Dispose() { }
    }
}
