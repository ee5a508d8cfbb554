/*
 * A one-way binding converter that turns a device colour number into a WPF SolidColorBrush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Renvenia.RenveniaBasics;

namespace Renvenia.Converter
{
    /// <summary>
    /// Wandelt einen Farbwert des Gerätes (Little-Endian 0x00BBGGRR, siehe TRGBColor) in einen SolidColorBrush
    /// </summary>
    public class DeviceColor2SolidColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // System.Convert.ToInt32 turns a null value into 0. It throws for values outside the
            // int range before TRGBColor ever sees them.
            return new SolidColorBrush(new TRGBColor(System.Convert.ToInt32(value)).Color);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings work; a two-way binding throws here.
            throw new NotSupportedException();
        }
    }
}
