/*
 * Holds an on/off LED flag as a one-byte HID setting that starts on and raises ValueChanged only
 * when the flag actually changes.
 */
using Saitek.Branding.Mainstream.Models.Device;

namespace RAT1.Models.Settings
{
    public class LedModel : IHidSetting
    {
        private bool m_ledOn;

        public event System.EventHandler ValueChanged;

        public LedModel()
        {
            // Sets the flag to true before any handler can be attached, so no one is notified.
            FactoryDefault();
        }

        public byte FeatureId
        {
            get { return 0xFE; }
        }

        public bool Value
        {
            get { return m_ledOn; }
            set 
            {
                if (Value == value)
                {
                    return;
                }
                m_ledOn = value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, null);
                }
            }
        }

        public byte[] Serialize()
        {
            return new byte[] { (byte)(Value ? 1 : 0) };
        }

        public void Deserialize(byte[] bytes)
        {
            // Any nonzero first byte means on; the array needs at least one byte.
            Value = (bytes[0] != 0);
        }

        public void FactoryDefault()
        {
            Value = true;
        }


    }
}
