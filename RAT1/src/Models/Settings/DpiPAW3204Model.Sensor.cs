/*
 * Adds to DpiPAW3204Model a PAW3204 Sensor, settable only inside the class.
 */
using Saitek.Devices.Sensors.PAW3204;

namespace RAT1.Models.Settings
{
    public partial class DpiPAW3204Model
    {
        public Sensor Sensor { get; private set; }
    }
}
