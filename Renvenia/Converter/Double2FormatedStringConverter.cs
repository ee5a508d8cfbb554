using System;
using System.Globalization;
using System.Windows.Data;

namespace Renvenia.Converter
{
    /// <summary>
    /// Wandelt einen Double-Wert in einen Text mit fester Anzahl Nachkommastellen und dem Dezimaltrennzeichen des Gerätes
    /// </summary>
    public class Double2FormatedStringConverter : IValueConverter
    {
        /// <summary>
        /// Must be between 0 and 99, or setting NumberDecimalDigits throws when the format is
        /// built.
        /// </summary>
        public int Nachkommastellen { get; set; }

        public string DezimalTrennzeichen { get; set; }

        /// <summary>
        /// Zahlenformat aus Nachkommastellen und Dezimaltrennzeichen; ohne Trennzeichen gilt der Punkt
        /// </summary>
        private NumberFormatInfo Zahlenformat
        {
            get
            {
                // InvariantInfo is read-only, so a writable clone is needed. Grouping and sign
                // symbols stay invariant; only the digits and the separator change.
                NumberFormatInfo format = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
                format.NumberDecimalDigits = Nachkommastellen;
                if (!String.IsNullOrEmpty(DezimalTrennzeichen))
                {
                    format.NumberDecimalSeparator = DezimalTrennzeichen;
                }
                return format;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Strings are parsed with the invariant culture, so "3.5" is read as 3.5 whatever the
            // UI culture. Null becomes 0.0.
            return spezifischeStringWandlung(System.Convert.ToDouble(value, CultureInfo.InvariantCulture), Zahlenformat);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Festkommadarstellung des Wertes mit den Nachkommastellen und dem Dezimaltrennzeichen des Formats
        /// </summary>
        public static string spezifischeStringWandlung(double wert, NumberFormatInfo format)
        {
            // "F" takes its digit count from NumberDecimalDigits. For example, 3.14159 with 2
            // digits and "," gives "3,14".
            return wert.ToString("F", format);
        }
    }
}
