// Stand-in for the host program's interfaces to a settings page and to the device's HID feature
// reports, which are not here, and for the connected device: DeviceSettingsAccess keeps the
// feature reports in memory by feature id.
using System;
using System.Collections.Generic;
using Saitek.Branding.Mainstream.Models.Device;
using Saitek.WPF_ControlLib.MVVM;

namespace Saitek.Branding.Mainstream.ViewModels
{
    public interface ISettingItemViewModel
    {
        string Name { get; }
        bool DeviceAvailable { get; }
        DelegateCommand Apply { get; }
        DelegateCommand Reset { get; }
        void GetLatestValues();
        void ResetToFactoryDefaults();
    }
}

namespace Saitek.Branding.Mainstream.Models.Device
{
    public interface IHidSetting
    {
        byte FeatureId { get; }
        event EventHandler ValueChanged;
        byte[] Serialize();
        void Deserialize(byte[] bytes);
        void FactoryDefault();
    }
}

namespace Saitek.Branding.Mainstream.Services.Settings
{
    public interface ISettingsAccess
    {
        bool HardwareAvailable { get; }
        void Read(IHidSetting setting);
        void Write(IHidSetting setting);
        void SaveCurrentHardware();
    }

    public class DeviceSettingsAccess : ISettingsAccess
    {
        public Dictionary<byte, byte[]> Reports { get; } = new Dictionary<byte, byte[]>();

        public Dictionary<byte, byte[]> Saved { get; private set; } = new Dictionary<byte, byte[]>();

        public bool HardwareAvailable
        {
            get { return true; }
        }

        public void Read(IHidSetting setting)
        {
            // A report never written leaves the setting as it is.
            if (Reports.TryGetValue(setting.FeatureId, out byte[] report))
            {
                setting.Deserialize(report);
            }
        }

        public void Write(IHidSetting setting)
        {
            Reports[setting.FeatureId] = setting.Serialize();
        }

        public void SaveCurrentHardware()
        {
            Saved = new Dictionary<byte, byte[]>(Reports);
        }
    }
}
