/*
 * Extends the setting item contract with device colour and product id.
 */
using Saitek.Branding.Mainstream.ViewModels;


namespace RAT1
{
    public interface ISettingViewModel : ISettingItemViewModel
    {

        Controller.DeviceColour Colour { get; set; }
        ushort Pid { get; set; }
    }
}
