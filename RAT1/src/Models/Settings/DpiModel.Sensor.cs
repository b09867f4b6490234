/*
 * Adds to DpiModel a Sensor of any ISensor type, settable only inside the class.
 */
using Saitek.Devices.Sensors;

namespace RAT1.Models.Settings
{
    public partial class DpiModel
    {
        public ISensor Sensor { get; private set; }
    }
}
