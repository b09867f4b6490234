/*
 * Wraps a caller-supplied PollRate object as a two-byte HID setting, writing changes straight into
 * that object and raising ValueChanged when the rate changes.
 */
using Saitek.Branding.Mainstream.Models.Device;
using Saitek.Devices.Sensors;

namespace RAT1.Models.Settings
{
    public class PollRateModel : IHidSetting
    {
        private PollRate m_pollRate;

        public event System.EventHandler ValueChanged;

        public PollRateModel(PollRate pollRate)
        {
            m_pollRate = pollRate;
            // Resets the passed-in PollRate to 1000 Hz, overwriting whatever it held.
            FactoryDefault();
        }

        public byte FeatureId
        {
            get { return 0x16; }
        }

        public PollRate.Hz Value
        {
            get { return m_pollRate.Value; }
            set 
            {
                if (Value == value)
                {
                    return;
                }
                m_pollRate.Value = value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, null);
                }
            }
        }

        public byte[] Serialize()
        {
            // Fixed two-byte buffer that PollRate.Serialize fills from offset 0.
            byte[] bytes = new byte[2];
            m_pollRate.Serialize(ref bytes, 0);
            return bytes;
        }

        public void Deserialize(byte[] bytes)
        {
            // Going through the setter means a decoded rate equal to the current one raises no
            // event.
            Value = PollRate.Deserialize(bytes, 0);
        }

        public void FactoryDefault()
        {
            Value = PollRate.Hz._1000;
        }


    }
}
