/*
 * Builds the LED and poll-rate setting pages over one shared settings access, stamps each page
 * with the device's PID and colour, then builds the SettingsViewModel over that same page list.
 */
using System.Collections.Generic;
using Saitek.Branding.Mainstream.Services.Settings;
using Saitek.Devices.Sensors;
using RAT1.Models.Settings;
using RAT1.ViewModels.Settings;

namespace RAT1
{
    /// <summary>
    /// The plug-in's start: the host creates it for the connected mouse with its settings access,
    /// then shows SettingsViewModel and the pages.
    /// </summary>
    public class Controller
    {
        /// <summary>
        /// Members take values 0 to 3 in order, so a colour parsed by name such as "WhiteRed"
        /// becomes 2.
        /// </summary>
        public enum DeviceColour
        {
            BlackRed,
            WhiteBlack,
            WhiteRed,
            BlackYellow
        }

        public Controller(ISettingsAccess access, ushort pid, DeviceColour colour)
        {
            Pages = new List<ISettingViewModel>
            {
                new LedViewModel(access, new LedModel()),
                new PollRateViewModel(access, new PollRateModel(new PollRate()))
            };

            // Pages are stamped here because their constructors take neither PID nor colour.
            foreach (ISettingViewModel page in Pages)
            {
                page.Pid = pid;
                page.Colour = colour;
            }

            // Receives the same list object as Pages, not a copy.
            SettingsViewModel = new SettingsViewModel(access, Pages) { Pid = pid, Colour = colour };
        }

        public SettingsViewModel SettingsViewModel { get; private set; }

        public List<ISettingViewModel> Pages { get; private set; }
    }
}
