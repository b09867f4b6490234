/*
 * Shows an element only when the bound ushort equals the id given as the converter parameter
 * string, and collapses it otherwise, so a non-matching element takes no layout space.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;

namespace RAT1.Converters
{
    public class UShortToVisibilityConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            UInt16 expectedPid;
            object result = DependencyProperty.UnsetValue;

            // The parameter string is parsed on every call; a non-string or unparsable parameter,
            // or a bound value that is not a boxed UInt16, lands in the catch and yields
            // UnsetValue.
            try
            {
                //Check we are the correct pid
                expectedPid = (UInt16)new UInt16Converter().ConvertFromString((string)parameter);
                UInt16 pid = (UInt16)value;
                if (expectedPid == pid)
                {
                    result = Visibility.Visible;
                }
                else
                {
                    result = Visibility.Collapsed;
                }


            }
            catch
            {
                result = DependencyProperty.UnsetValue;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
