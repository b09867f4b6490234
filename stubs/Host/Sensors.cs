// Stand-in for the mouse sensors' data types (namespace Saitek.Devices.Sensors), which are not
// here: DPI stages, the PAW3204 sensor and the poll rate, each writing its own bytes.
using System.Collections.Generic;
using System.Linq;

namespace Saitek.Devices.Sensors
{
    public interface ISensor
    {
        DpiValues DpiValues { get; }
    }

    public abstract class DpiValue
    {
        public abstract int Size { get; }
        public abstract DpiValue Clone();
        public abstract void Serialize(ref byte[] bytes, int offset);
        public abstract void Deserialize(byte[] bytes, int offset);
    }

    public class DpiValues
    {
        public List<DpiValue> Values { get; } = new List<DpiValue>();

        public int Count
        {
            get { return Values.Count; }
        }

        public int Size
        {
            get { return Values.Sum(value => value.Size); }
        }

        public DpiValues Clone()
        {
            DpiValues copy = new DpiValues();
            copy.AddRange(Values.Select(value => value.Clone()));
            return copy;
        }

        public void Clear()
        {
            Values.Clear();
        }

        public void Add(DpiValue value)
        {
            Values.Add(value);
        }

        public void AddRange(IEnumerable<DpiValue> values)
        {
            Values.AddRange(values);
        }

        public void Serialize(ref byte[] bytes, int offset)
        {
            foreach (DpiValue value in Values)
            {
                value.Serialize(ref bytes, offset);
                offset += value.Size;
            }
        }

        public void Deserialize(byte[] bytes, int offset)
        {
            foreach (DpiValue value in Values)
            {
                value.Deserialize(bytes, offset);
                offset += value.Size;
            }
        }
    }

    public class PollRate
    {
        public enum Hz
        {
            _125 = 125,
            _250 = 250,
            _500 = 500,
            _1000 = 1000
        }

        public Hz Value { get; set; }

        public void Serialize(ref byte[] bytes, int offset)
        {
            bytes[offset] = (byte)Value;
            bytes[offset + 1] = (byte)((int)Value >> 8);
        }

        public static Hz Deserialize(byte[] bytes, int offset)
        {
            return (Hz)(bytes[offset] | bytes[offset + 1] << 8);
        }
    }
}

namespace Saitek.Devices.Sensors.PAW3204
{
    public class Sensor : ISensor
    {
        public DpiValues DpiValues { get; } = new DpiValues();
    }

    public class DpiValue : Saitek.Devices.Sensors.DpiValue
    {
        public ushort Dpi { get; set; }

        public override int Size
        {
            get { return 2; }
        }

        public override Saitek.Devices.Sensors.DpiValue Clone()
        {
            return new DpiValue { Dpi = Dpi };
        }

        public override void Serialize(ref byte[] bytes, int offset)
        {
            bytes[offset] = (byte)Dpi;
            bytes[offset + 1] = (byte)(Dpi >> 8);
        }

        public override void Deserialize(byte[] bytes, int offset)
        {
            Dpi = (ushort)(bytes[offset] | bytes[offset + 1] << 8);
        }
    }
}
