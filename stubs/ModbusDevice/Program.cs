// Stand-in for the real Modbus RTU field devices (ET1122, EUC9526, ...): a slave on the device side of a pty pair that
// answers functions 1, 2, 3, 4, 5, 6, 15 and 16 for the units listed in a register file.
// Usage: mono ModbusDevice.exe <serial device path> <register file> [-v]
// Register file: one register per line "<unit> <kind> <address> <value>", kind holding|input|coil|discrete,
// decimal value (0/1 for bits, negative register values stored as two's complement), '#' starts a comment.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Modbus.Data;
using Modbus.Device;
using Modbus.Message;

namespace ModbusDevice
{
    /// <summary>
    /// Acts as a Modbus RTU slave on a serial or pty device. The register file is loaded into one
    /// slave and data store per unit, and a few requests are run once through a throwaway slave.
    /// The device is then opened in raw mode and served until it fails, after which it is closed
    /// and reopened. Serve collects incoming bytes in the shared buffer, and Process cuts them into
    /// frames by the length the request implies and by its CRC, dropping a byte at a time when no
    /// frame can be made. Handle passes each frame to the addressed unit's slave and writes back
    /// the answer, while units not in the file stay silent. The register file is read again
    /// whenever its write time changes, checked before each answer and on each idle poll.
    /// </summary>
    static class Program
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100, EINTR = 4;
        const short POLLIN = 1, POLLERR = 8, POLLHUP = 0x10, POLLNVAL = 0x20;
        const int SilenceMs = 20;   // a partial frame idle this long is stale

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int actions, byte[] termios);

        static string _devicePath, _registerFile;
        static bool _verbose;
        static DateTime _registerFileTime = DateTime.MinValue;
        static Dictionary<byte, ModbusSlave> _units = new Dictionary<byte, ModbusSlave>();
        static readonly byte[] _buffer = new byte[1024];
        static int _have;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono ModbusDevice.exe <serial device path> <register file> [-v]");
                return 2;
            }
            _devicePath = args[0];
            _registerFile = args[1];
            _verbose = Array.IndexOf(args, "-v") >= 2;
            if (!File.Exists(_registerFile))
            {
                Console.Error.WriteLine("register file not found: " + _registerFile);
                return 2;
            }
            ReloadIfChanged();
            WarmUp();
            while (true)
            {
                int fd = open(_devicePath, O_RDWR | O_NOCTTY);
                if (fd < 0)
                {
                    Console.Error.WriteLine("cannot open {0} (errno {1}), retrying", _devicePath, Marshal.GetLastWin32Error());
                    Thread.Sleep(1000);
                    continue;
                }
                byte[] termios = new byte[256];
                if (tcgetattr(fd, termios) == 0) { cfmakeraw(termios); tcsetattr(fd, 0, termios); }
                Console.WriteLine("ModbusDevice: serving units {0} on {1}", string.Join(",", _units.Keys), _devicePath);
                Serve(fd);
                close(fd);
                Thread.Sleep(500);
            }
        }

        /// <summary>Reads requests until the line fails; returns to reopen it.</summary>
        static void Serve(int fd)
        {
            PollFd[] fds = new PollFd[1];
            byte[] chunk = new byte[512];
            _have = 0;
            while (true)
            {
                fds[0].fd = fd;
                fds[0].events = POLLIN;
                fds[0].revents = 0;
                int r = poll(fds, (UIntPtr)1, _have > 0 ? SilenceMs : 500);
                if (r < 0)
                {
                    if (Marshal.GetLastWin32Error() == EINTR) continue;
                    Console.Error.WriteLine("poll failed (errno {0}), reopening", Marshal.GetLastWin32Error());
                    return;
                }
                if (r == 0)
                {
                    if (_have > 0) Process(fd, true);
                    ReloadIfChanged();
                    continue;
                }
                if ((fds[0].revents & POLLIN) == 0 && (fds[0].revents & (POLLERR | POLLHUP | POLLNVAL)) != 0)
                {
                    Console.Error.WriteLine("line hung up, reopening");
                    return;
                }
                long n = (long)read(fd, chunk, (UIntPtr)chunk.Length);
                if (n <= 0)
                {
                    if (n < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                    if (n == 0) Console.Error.WriteLine("line closed, reopening");
                    else Console.Error.WriteLine("read failed (errno {0}), reopening", Marshal.GetLastWin32Error());
                    return;
                }
                if (_have + n > _buffer.Length) _have = 0;   // nothing sane is this long
                Buffer.BlockCopy(chunk, 0, _buffer, _have, (int)n);
                _have += (int)n;
                Process(fd, false);
            }
        }

        /// <summary>Answers every complete frame at the start of the buffer; on a bad CRC, or after silence with an
        /// incomplete frame, drops a byte and looks again.</summary>
        static void Process(int fd, bool silence)
        {
            while (_have > 0)
            {
                int len = ModbusMessage.RequestFrameLength(_buffer, _have);
                if (len > 0 && _have >= len && Modbus.Utility.ModbusUtility.CheckCrc(_buffer, len))
                {
                    Handle(fd, len);
                    Consume(len);
                }
                else if (len == -1 && silence && Modbus.Utility.ModbusUtility.CheckCrc(_buffer, _have))
                {
                    Handle(fd, _have);  // unknown function, answered with exception 1
                    Consume(_have);
                }
                else if ((len > 0 && _have >= len) || silence)
                {
                    Consume(1);
                }
                else break;
            }
        }

        static void Consume(int count)
        {
            Buffer.BlockCopy(_buffer, count, _buffer, 0, _have - count);
            _have -= count;
        }

        static void Handle(int fd, int len)
        {
            ReloadIfChanged();
            ModbusSlave slave;
            byte[] answer = null;
            if (_units.TryGetValue(_buffer[0], out slave)) answer = slave.HandleRequest(_buffer, len);
            if (_verbose)
                Console.WriteLine("unit {0} function {1} {2} -> {3}", _buffer[0], _buffer[1],
                    len >= 6 ? ModbusMessage.GetUInt16(_buffer, 2) + "/" + ModbusMessage.GetUInt16(_buffer, 4) : "",
                    answer == null ? "no answer" : BitConverter.ToString(answer));
            if (answer == null) return;
            int done = 0;
            while (done < answer.Length)
            {
                byte[] rest = new byte[answer.Length - done];
                Buffer.BlockCopy(answer, done, rest, 0, rest.Length);
                long n = (long)write(fd, rest, (UIntPtr)rest.Length);
                if (n < 0)
                {
                    if (Marshal.GetLastWin32Error() == EINTR) continue;
                    Console.Error.WriteLine("write failed (errno {0})", Marshal.GetLastWin32Error());
                    return;
                }
                done += (int)n;
            }
        }

        /// <summary>Runs one request through the code path once so the first real request is not slowed by the JIT.</summary>
        static void WarmUp()
        {
            DataStore store = new DataStore();
            ModbusSlave slave = new ModbusSlave(1, store);
            foreach (byte[] pdu in new[] {
                ModbusMessage.ReadRequest(1, 1, 0, 8), ModbusMessage.ReadRequest(1, 3, 0, 8),
                ModbusMessage.WriteSingleRegisterRequest(1, 0, 1), ModbusMessage.WriteMultipleCoilsRequest(1, 0, new bool[3]),
                ModbusMessage.WriteMultipleRegistersRequest(1, 0, new ushort[2]) })
            {
                byte[] frame = Modbus.Utility.ModbusUtility.AppendCrc(pdu);
                Array.Copy(frame, _buffer, frame.Length);
                ModbusMessage.RequestFrameLength(_buffer, frame.Length);
                slave.HandleRequest(_buffer, frame.Length);
            }
            _have = 0;
        }

        static void ReloadIfChanged()
        {
            DateTime time;
            try { time = File.GetLastWriteTimeUtc(_registerFile); }
            catch (Exception) { return; }
            if (time == _registerFileTime) return;
            try
            {
                // Each reload builds fresh slaves from the file alone, so every value a master
                // wrote with functions 5, 6, 15 or 16 since the last load reverts to what the file
                // says.
                _units = Load(_registerFile);
                _registerFileTime = time;
                Console.WriteLine("ModbusDevice: loaded {0}: units {1}", _registerFile, string.Join(",", _units.Keys));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot read {0}: {1}", _registerFile, e.Message);
            }
        }

        static Dictionary<byte, ModbusSlave> Load(string path)
        {
            Dictionary<byte, ModbusSlave> units = new Dictionary<byte, ModbusSlave>();
            int lineNumber = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNumber++;
                string line = raw;
                int hash = line.IndexOf('#');
                if (hash >= 0) line = line.Substring(0, hash);
                string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length == 0) continue;
                byte unit;
                ushort address;
                int value;
                if (p.Length != 4 || !byte.TryParse(p[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out unit)
                    || !ushort.TryParse(p[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out address)
                    || !int.TryParse(p[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                    || value < -32768 || value > 65535)
                {
                    Console.Error.WriteLine("{0}:{1}: skipped, expected <unit> <kind> <address> <value>", path, lineNumber);
                    continue;
                }
                ModbusSlave slave;
                if (!units.TryGetValue(unit, out slave)) units[unit] = slave = new ModbusSlave(unit, new DataStore());
                DataStore s = slave.DataStore;
                switch (p[1].ToLowerInvariant())
                {
                    case "holding": s.HoldingRegisters[address] = (ushort)(value & 0xFFFF); break;
                    case "input": s.InputRegisters[address] = (ushort)(value & 0xFFFF); break;
                    case "coil": s.CoilDiscretes[address] = value != 0; break;
                    case "discrete": s.InputDiscretes[address] = value != 0; break;
                    default: Console.Error.WriteLine("{0}:{1}: skipped, unknown kind '{2}'", path, lineNumber, p[1]); break;
                }
            }
            return units;
        }
    }
}
