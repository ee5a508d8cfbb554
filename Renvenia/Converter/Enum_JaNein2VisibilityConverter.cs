using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.Converter
{
    /// <summary>
    /// Wandelt eine Ja/Nein-Einstellung des Gerätes (TFktJaNein oder ihr Zahlenwert) in eine Sichtbarkeit: ja = sichtbar
    /// </summary>
    public class Enum_JaNein2VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Every value other than _ja gives Collapsed, so the element also gives up its layout
            // space.
            return (TFktJaNein)System.Convert.ToInt32(value) == TFktJaNein._ja ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
