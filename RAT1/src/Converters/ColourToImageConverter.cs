/*
 * Maps a device colour scheme to the pack URI of a themed image for a WPF binding, and the
 * converter parameter picks the image family: poll rate, DPI, LED off or LED on. Convert unboxes
 * the bound colour, dispatches on the parameter string to one private lookup and returns that
 * lookup's URI string. Each lookup is a switch whose default branch supplies a fallback image.
 * Conversion is one-way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using RAT1.Models.Settings;


namespace RAT1.Converters
{
    public class ColourToImageConverter : IValueConverter
    {
        /// <summary>
        /// Returns a pack URI string, not an image object, so the target property must accept or
        /// convert a string. A null or unrecognised parameter matches no case and leaves the result
        /// as UnsetValue, which makes WPF use the property's fallback or default value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            object result = DependencyProperty.UnsetValue;

            try
            {
                string parameterValue = parameter as string;

                // Unboxing throws if the bound value is null or not a DeviceColour; the catch
                // below turns that into UnsetValue instead of letting the binding throw.
                Controller.DeviceColour colour = (Controller.DeviceColour)value;

                switch (parameterValue)
                {
                    case "PollRate":
                        result = PollRateImage(colour);
                        break;
                    case "Dpi":
                        result = DpiImage(colour);
                        break;
                    case "LedOff":
                        result = LedOffImage(colour);
                        break;
                    case "LedOn":
                        result = LedOnImage(colour);
                        break;
                }

            }
            catch
            {
                result = DependencyProperty.UnsetValue;
            }

            return result;
        }


        /// <summary>
        /// A binding that tries to write back through this converter gets NotSupportedException, so
        /// it only suits one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// BlackRed, WhiteBlack and WhiteRed have their own poll-rate image; any other DeviceColour
        /// value falls through to the BlackYellow image.
        /// </summary>
        private string PollRateImage(Controller.DeviceColour colour)
        {
            string imageName = string.Empty;
            switch (colour)
            {
                case Controller.DeviceColour.BlackRed:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/Poll_rate_BlackRed.png";
                    break;
                case Controller.DeviceColour.WhiteBlack:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/Poll_rate_WhiteBlack.png";
                    break;
                case Controller.DeviceColour.WhiteRed:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/Poll_rate_WhiteRed.png";
                    break;
                default:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/Poll_rate_BlackYellow.png";
                    break;          
            }
            return imageName;
        }


        /// <summary>
        /// Same mapping as PollRateImage for the DPI images: three named colours get their own
        /// file, and all others get BlackYellow.
        /// </summary>
        private string DpiImage(Controller.DeviceColour colour)
        {
            string imageName = string.Empty;
            switch (colour)
            {
                case Controller.DeviceColour.BlackRed:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/DPI_BlackRed.png";
                    break;
                case Controller.DeviceColour.WhiteBlack:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/DPI_WhiteBlack.png";
                    break;
                case Controller.DeviceColour.WhiteRed:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/DPI_WhiteRed.png";
                    break;
                default:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/DPI_BlackYellow.png";
                    break;
            }

            return imageName;
        }

        /// <summary>
        /// LED images come in two variants only: WhiteBlack gets its own, and every other colour,
        /// WhiteRed included, uses the BlackRed image.
        /// </summary>
        private string LedOffImage(Controller.DeviceColour colour)
        {
            string imageName = string.Empty;
            switch (colour)
            {
                case Controller.DeviceColour.WhiteBlack:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/LED_Off_WhiteBlack.png";
                    break;
                default:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/LED_Off_BlackRed.png";
                    break;
            }

            return imageName;
        }

        private string LedOnImage(Controller.DeviceColour colour)
        {
            string imageName = string.Empty;
            switch (colour)
            {
                case Controller.DeviceColour.WhiteBlack:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/LED_On_WhiteBlack.png";
                    break;
                default:
                    imageName = "pack://application:,,,/RAT1;Component/Gfx/LED_On_BlackRed.png";
                    break;
            }

            return imageName;
        }
    }
}
