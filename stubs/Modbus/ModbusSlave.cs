// Stand-in for NModbus's Modbus.Device slave side: answers one Modbus RTU request frame from a DataStore (used by the device stand-in).
using System;
using Modbus.Data;
using Modbus.Message;
using Modbus.Utility;

namespace Modbus.Device
{
    /// <summary>
    /// This stub has no Listen loop and no ModbusSlaveRequestReceived or WriteComplete events,
    /// which NModbus's slave has; a caller passes each received frame to HandleRequest.
    /// </summary>
    public class ModbusSlave
    {
        public byte UnitId { get; private set; }
        public DataStore DataStore { get; set; }

        public ModbusSlave(byte unitId, DataStore dataStore)
        {
            UnitId = unitId;
            DataStore = dataStore;
        }

        /// <summary>Answer frame (with CRC) for the request frame in the first <paramref name="length"/> bytes, or
        /// null when the frame is damaged or addressed to another unit (then a slave stays silent).</summary>
        public byte[] HandleRequest(byte[] frame, int length)
        {
            if (length < 4 || !ModbusUtility.CheckCrc(frame, length) || frame[0] != UnitId) return null;
            byte function = frame[1];
            byte[] answer;
            lock (DataStore.SyncRoot)
                answer = Answer(frame, length - 2, function);
            return ModbusUtility.AppendCrc(answer);
        }

        byte[] Answer(byte[] f, int pduEnd, byte function)
        {
            // Function 23 (read/write multiple registers), which NModbus's slave serves, gets
            // illegal function here, like every code above 6 except 15 and 16.
            if (function > 6 && function != 15 && function != 16) return Error(function, 1);
            if (pduEnd < 6) return Error(function, 3);
            ushort address = ModbusMessage.GetUInt16(f, 2);
            ushort value = ModbusMessage.GetUInt16(f, 4);
            DataStore s = DataStore;
            switch (function)
            {
                case ModbusMessage.ReadCoils:
                case ModbusMessage.ReadInputs:
                    {
                        if (value < 1 || value > 2000) return Error(function, 3);
                        if (address + value > 0x10000) return Error(function, 2);
                        bool[] bits = DataStore.Read(function == ModbusMessage.ReadCoils ? s.CoilDiscretes : s.InputDiscretes, address, value);
                        return Data(function, ModbusMessage.PackBits(bits));
                    }
                case ModbusMessage.ReadHoldingRegisters:
                case ModbusMessage.ReadInputRegisters:
                    {
                        if (value < 1 || value > 125) return Error(function, 3);
                        if (address + value > 0x10000) return Error(function, 2);
                        ushort[] regs = DataStore.Read(function == ModbusMessage.ReadHoldingRegisters ? s.HoldingRegisters : s.InputRegisters, address, value);
                        byte[] data = new byte[regs.Length * 2];
                        for (int i = 0; i < regs.Length; i++) ModbusMessage.PutUInt16(data, 2 * i, regs[i]);
                        return Data(function, data);
                    }
                case ModbusMessage.WriteSingleCoil:
                    if (value != 0xFF00 && value != 0) return Error(function, 3);
                    s.CoilDiscretes[address] = value == 0xFF00;
                    return Echo(f);
                case ModbusMessage.WriteSingleRegister:
                    s.HoldingRegisters[address] = value;
                    return Echo(f);
                case ModbusMessage.WriteMultipleCoils:
                    {
                        if (value < 1 || value > 1968 || pduEnd < 7 || f[6] != (value + 7) / 8 || pduEnd != 7 + f[6])
                            return Error(function, 3);
                        if (address + value > 0x10000) return Error(function, 2);
                        DataStore.Write(s.CoilDiscretes, address, ModbusMessage.UnpackBits(f, 7, value));
                        return Echo(f);
                    }
                default: // WriteMultipleRegisters
                    {
                        if (value < 1 || value > 123 || pduEnd < 7 || f[6] != value * 2 || pduEnd != 7 + f[6])
                            return Error(function, 3);
                        if (address + value > 0x10000) return Error(function, 2);
                        DataStore.Write(s.HoldingRegisters, address, ModbusMessage.UnpackRegisters(f, 7, value));
                        return Echo(f);
                    }
            }
        }

        byte[] Data(byte function, byte[] data)
        {
            byte[] a = new byte[3 + data.Length];
            a[0] = UnitId;
            a[1] = function;
            a[2] = (byte)data.Length;
            Array.Copy(data, 0, a, 3, data.Length);
            return a;
        }

        byte[] Echo(byte[] request)
        {
            byte[] a = new byte[6];
            Array.Copy(request, a, 6);
            return a;
        }

        byte[] Error(byte function, byte code)
        {
            return new byte[] { UnitId, (byte)(function | 0x80), code };
        }
    }
}
