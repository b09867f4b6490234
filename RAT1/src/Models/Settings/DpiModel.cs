/*
 * Exposes a sensor's DPI list as a HID setting: defaults are cloned at construction, Values
 * rewrites the sensor's list in place and raises ValueChanged, and the list round-trips through a
 * byte buffer.
 */
using Saitek.Branding.Mainstream.Models.Device;
using Saitek.Devices.Sensors;

namespace RAT1.Models.Settings
{
    public partial class DpiModel : IHidSetting
    {
        private DpiValues m_defaults;

        public event System.EventHandler ValueChanged;

        public DpiModel(ISensor sensor)
        {
            Sensor = sensor;
            // Cloned so that edits to the sensor's list leave the defaults intact.
            m_defaults = Sensor.DpiValues.Clone();
        }

        public byte FeatureId
        {
            get { return 0x12; }
        }

        public DpiValues Values
        {
            get { return Sensor.DpiValues; }
            set 
            {
                // Passing the sensor's own list returns here, which also keeps Clear from emptying
                // that list before AddRange reads it.
                if (Sensor.DpiValues == value)
                {
                    return;
                }
                Sensor.DpiValues.Clear();
                Sensor.DpiValues.AddRange(value.Values);
                if (ValueChanged != null)
                {
                    ValueChanged(this, null);
                }
            }
        }

        public byte[] Serialize()
        {
            byte[] bytes = new byte[Sensor.DpiValues.Size];
            Sensor.DpiValues.Serialize(ref bytes, 0);
            return bytes;
        }

        public void Deserialize(byte[] bytes)
        {
            Sensor.DpiValues.Deserialize(bytes, 0);
        }

        public void FactoryDefault()
        {
            Values = m_defaults.Clone();
        }


    }
}
