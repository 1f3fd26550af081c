// Stand-in for NModbus's Modbus.Data namespace: the register store a Modbus slave answers from (absent entries read 0).
using System.Collections.Generic;

namespace Modbus.Data
{
    public class DataStore
    {
        public readonly Dictionary<ushort, ushort> HoldingRegisters = new Dictionary<ushort, ushort>();
        public readonly Dictionary<ushort, ushort> InputRegisters = new Dictionary<ushort, ushort>();
        public readonly Dictionary<ushort, bool> CoilDiscretes = new Dictionary<ushort, bool>();
        public readonly Dictionary<ushort, bool> InputDiscretes = new Dictionary<ushort, bool>();

        public readonly object SyncRoot = new object();

        public static T[] Read<T>(Dictionary<ushort, T> table, ushort start, int count)
        {
            T[] values = new T[count];
            for (int i = 0; i < count; i++)
            {
                T v;
                if (table.TryGetValue((ushort)(start + i), out v)) values[i] = v;
            }
            return values;
        }

        /// <summary>
        /// Values are stored with no DataStoreWrittenTo or DataStoreReadFrom event, unlike
        /// NModbus's DataStore, which raises those events on slave writes and reads.
        /// </summary>
        public static void Write<T>(Dictionary<ushort, T> table, ushort start, T[] values)
        {
            for (int i = 0; i < values.Length; i++) table[(ushort)(start + i)] = values[i];
        }
    }
}
