// Does the host's part for the settings pages: creates the device stand-in and a Controller for the
// PID and colour given, reads each page, then takes each further argument in turn:
// Name=Value sets that page's Value and applies it, reset runs the settings page's ResetCommand.
using System;
using System.Linq;
using System.Reflection;
using RAT1;
using Saitek.Branding.Mainstream.Services.Settings;

namespace SettingsHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            DeviceSettingsAccess device = new DeviceSettingsAccess();
            Controller controller = new Controller(device, ushort.Parse(args[0]), (Controller.DeviceColour)Enum.Parse(typeof(Controller.DeviceColour), args[1]));
            controller.Pages.ForEach(page => page.GetLatestValues());

            foreach (string argument in args.Skip(2))
            {
                if (argument == "reset")
                {
                    controller.SettingsViewModel.ResetCommand.Execute(null);
                    continue;
                }

                string[] parts = argument.Split('=');
                ISettingViewModel page = controller.Pages.First(item => item.Name == parts[0]);
                PropertyInfo value = page.GetType().GetProperty("Value");
                value.SetValue(page, value.PropertyType.IsEnum ? Enum.Parse(value.PropertyType, parts[1]) : Convert.ChangeType(parts[1], value.PropertyType));
                if (page.Apply.CanExecute(null))
                {
                    page.Apply.Execute(null);
                }
            }

            foreach (ISettingViewModel page in controller.Pages)
            {
                Console.WriteLine("{0} = {1}", page.Name, page.GetType().GetProperty("Value").GetValue(page));
            }

            foreach (var report in device.Reports)
            {
                Console.WriteLine("feature 0x{0:X2}: {1}", report.Key, BitConverter.ToString(report.Value));
            }
        }
    }
}
