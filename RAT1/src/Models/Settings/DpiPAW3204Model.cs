/*
 * Same DPI setting as DpiModel, for a PAW3204 sensor: defaults are cloned at construction, Values
 * replaces the sensor's list contents and raises ValueChanged, and bytes are read into freshly
 * built entries.
 */
using Saitek.Branding.Mainstream.Models.Device;
using Saitek.Devices.Sensors;
using Saitek.Devices.Sensors.PAW3204;

namespace RAT1.Models.Settings
{
    public partial class DpiPAW3204Model : IHidSetting
    {
        private DpiValues m_defaults;

        public event System.EventHandler ValueChanged;

        public DpiPAW3204Model(Sensor sensor)
        {
            Sensor = sensor;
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
            // Keeps the current entry count and refills the list with new PAW3204 DpiValue objects
            // before the bytes are read into it; with zero entries nothing is added.
            int count = Sensor.DpiValues.Count;
            Sensor.DpiValues.Clear();
            for (int i = 0; i < count; i++)
            {
                Sensor.DpiValues.Add(new Saitek.Devices.Sensors.PAW3204.DpiValue());
            }
            Sensor.DpiValues.Deserialize(bytes, 0);
        }

        public void FactoryDefault()
        {
            // The setter copies the defaults' entries into the sensor's list, so m_defaults itself
            // never becomes that list.
            Values = m_defaults;
        }


    }
}
