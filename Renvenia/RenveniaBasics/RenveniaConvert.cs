using System;
using System.Globalization;

namespace Renvenia.RenveniaBasics
{
  /// <summary>
  /// Konvertiert verschiedene RENVENIA-Timeticks und Speicherplatzgrößen in verschiedenste Darstellungsformen
  /// </summary>
  public static class RenveniaConvert
  {
    /// <summary>
    /// Konvertieren einer Byte-Zahl, so dass sie den Anforderungen der RENVENIA-Online-Visualisierung
    /// entspricht.
    /// </summary>
    /// <param name="Wert">Anzahl Byte, die konvertiert werden soll</param>
    /// <returns>konvertierter String für den Wert</returns>
    public static string RangeUmschaltungByte(double Wert)
    {
      string strRgRange = "";
      string strRgUnit = "";

      // The bounds are strict, so exactly 1024 stays in bytes ("1024.0 B") while 1536 becomes "1.5
      // kB".
      if (Wert > Math.Pow(1024, 2))       // Wenn Megabyte-Bereich
      {
        Wert = Wert / Math.Pow(1024, 2);
        strRgUnit = " MB";
      }
      else if (Wert > 1024)              // Wenn Kilobyte-Bereich
      {
        Wert = Wert / 1024;
        strRgUnit = " kB";
      }
      else              // ...Normierung in Bytes
      {
        strRgUnit = " B";
      }

      // Fixed output whatever the current culture: point as decimal separator, one decimal place
      // and no thousands grouping.
      NumberFormatInfo numberformat = new NumberFormatInfo();
      numberformat.NumberDecimalSeparator = ".";
      numberformat.NumberDecimalDigits = 1;
      numberformat.NumberGroupSeparator = "";

      // The formatted number itself becomes the format string; digits and '.' contain no
      // placeholders, so it passes through unchanged.
      strRgRange = String.Format(Wert.ToString("N", numberformat), new object[] { });
      strRgRange += strRgUnit;

      return strRgRange;
    }

    /// <summary>
    /// Wandelt eine Zeitspanne in eine String-Beschreibung
    /// </summary>
    /// <param name="spanne">TimeSpan-Object, das umgewandelt werden soll.</param>
    /// <returns>Zeitspanne als String</returns>
    public static string ZeitspanneToString(TimeSpan spanne)
    {
      string laufzeitString = "";

      // Minute mehr als eine übrig:
      if (spanne.TotalMinutes > 1)
      {
        // Above one minute, shows whole minutes plus the remaining seconds rounded to 0 decimals;
        // for example, 125.6 s gives "2min 6s".
        laufzeitString = ((long)spanne.TotalMinutes).ToString()
          + "min "
          + WandelAufNachkommastellen(spanne.TotalSeconds - (long)spanne.TotalMinutes * 60, 0)
          + "s";
      }
      else if (spanne.TotalSeconds > 1)
      {
        // Between 1 s and 1 min, uses the Seconds and Milliseconds components; for example, 1.25 s
        // gives "1s 250ms".
        laufzeitString = spanne.Seconds.ToString()
          + "s "
          + spanne.Milliseconds.ToString()
          + "ms";
      }
      else
      {
        // One second or less: the total milliseconds are rounded to a whole number.
        laufzeitString = WandelAufNachkommastellen(spanne.TotalMilliseconds, 0) + "ms";
      }
      return laufzeitString;
    }

    #region private Methoden

    private static string WandelAufNachkommastellen(double dWert, int Nachkommastellen)
    {
      NumberFormatInfo numberformat = new NumberFormatInfo();
      numberformat.NumberDecimalSeparator = ".";
      numberformat.NumberDecimalDigits = Nachkommastellen;
      numberformat.NumberGroupSeparator = "";

      return String.Format(dWert.ToString("N", numberformat), new object[] { });
    }

    #endregion //private Methoden
  }
}
