using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.RenveniaBasics
{
  /// <summary>
  /// Klasse, die ein DatumUhrzeit-Objekt gemäß der Microsoft DateTime-Struktur abfasst.
  /// </summary>
  public class RenveniaDeviceDatumUhrzeit : RenveniaDatumUhrzeit
  {
    #region Konstruktoren
    /// <summary>
    /// Default-Konstruktor.
    /// </summary>
    public RenveniaDeviceDatumUhrzeit() : base ()
    {
    }

    /// <summary>
    /// Konstruktor, dem ein Datum übergeben werden kann.
    /// </summary>
    /// <param name="sDatumUhrzeit">Das DateTime-Object.</param>
    public RenveniaDeviceDatumUhrzeit(DateTime sDatumUhrzeit) : base(sDatumUhrzeit)
    {
    }
    /// <summary>
    /// Konstruktor, dem ein Datum als String übergeben werden kann.
    /// </summary>
    /// <param name="strRenveniaDatumUhrzeit">String mit dem Format: 'yyyyMMddHHmmss'</param>
    public RenveniaDeviceDatumUhrzeit(string strRenveniaDatumUhrzeit) : base(strRenveniaDatumUhrzeit)
    {
    }

    /// <summary>
    /// Konstruktor, dem eine Sekundenanzahl übergeben werden kann.
    /// </summary>
    public RenveniaDeviceDatumUhrzeit(int iRenveniaSekundenZeit, bool bSekundenSeitRenveniaZeitbasis)
      : base(iRenveniaSekundenZeit, bSekundenSeitRenveniaZeitbasis)
    {
    }

    #endregion //Konstruktoren

    /// <summary>
    /// Gibt das Datum der m_sDatumUhrzeit-Member-Instanz zurück.
    /// </summary>
    public string DateString
    {
      get
      {
        return this.getDateString(false);
      }
    }

    /// <summary>
    /// Datumsmethode, die einen DateTime-Wert in Abhängigkeit der Jahr-Länge zurückgibt.
    /// </summary>
    /// <param name="bTwoDigitsYear">Wenn true, dann wird 'YY' bei der Darstellung verwendet, ansonsten 'YYYY'.</param>
    /// <returns>string mit dem Datum</returns>
    public string getDateString(bool bTwoDigitsYear)
    {
      // Used when the configuration lacks the value: "/" as separator and day-month-year order.
      string strFormat = "/";
      Extern.KonfigSystemIO.SystemIO.TForm_Datum eDatFormat = Extern.KonfigSystemIO.SystemIO.TForm_Datum._TTMMJJJJ;

      try
      {
        strFormat = Extern.Zugriffsfunktionen.HandleAllgemein.DatumTrennzeichen;
        eDatFormat = Extern.Zugriffsfunktionen.HandleAllgemein.DatumsFormat;
      }
      catch (KonfigWertFehltInDatenbankException)
      {
        // default-Werte setzen
      }

      // In .NET custom date formats "/" is the culture's date-separator placeholder; quoting it
      // yields a literal slash.
      if (strFormat == "/")     // Vorzeichenkonflikt in der Formatvorschrift Datum
        strFormat = "'/'";

      string strDatumsFormat = "";
      string strJahreseinheit = "yy";

      // "yy" prints two year digits; appending "yy" gives "yyyy".
      if (!bTwoDigitsYear)
      {
        strJahreseinheit += "yy";    // Jahrhundert darstellen
      }

      switch (eDatFormat)
      {
        case Extern.KonfigSystemIO.SystemIO.TForm_Datum._TTMMJJJJ:
          // With "." and four-digit years this builds "{0:dd.MM.yyyy}", which gives "22.04.2010".
          strDatumsFormat = "{0:dd" + strFormat
                            + "MM" + strFormat
                            + strJahreseinheit + "}";
          break;
        case Extern.KonfigSystemIO.SystemIO.TForm_Datum._MMTTJJJJ:
          strDatumsFormat = "{0:MM" + strFormat
                            + "dd" + strFormat
                            + strJahreseinheit + "}";
          break;
        case Extern.KonfigSystemIO.SystemIO.TForm_Datum._JJJJMMTT:
          strDatumsFormat = "{0:" + strJahreseinheit + strFormat
                            + "MM" + strFormat
                            + "dd}";
          break;
        // An unrecognised format leaves the format string empty, so the result is "".
        default:
          break;
      }
      return String.Format(strDatumsFormat, this.DatumUhrzeit);     // Konvertierung
    }

    /// <summary>
    /// Gibt die Uhrzeit als String zurück.
    /// </summary>
    public string TimeString
    {
      get
      {
        string strTime = "";

        try
        {
          // Only a missing configuration value is caught here; other exceptions from the
          // configuration access propagate.
          strTime = Extern.Zugriffsfunktionen.HandleAllgemein.UhrzeitTrennzeichen;
        }
        catch (KonfigWertFehltInDatenbankException)
        {
          // default-Werte nach gültigem Zeitformat setzen
          strTime = "-";
        }
        // HH is the 24-hour clock; with the "-" default this gives "13-53-41".
        string strZeitFormat = "{0:HH"
                              + strTime
                              + "mm" + strTime
                              + "ss}";

        return String.Format(strZeitFormat, this.DatumUhrzeit);     // Konvertierung
      }
    }

    /// <summary>
    /// Gibt die Uhrzeit gefolgt vom Datum zurück.
    /// </summary>
    public string TimeDateString
    {
      get
      {
        string strDateTimeString = "";
        // Time first, then one space, then the date in the configured format with a four-digit
        // year.
        strDateTimeString = this.TimeString;
        strDateTimeString += " ";
        strDateTimeString += this.DateString;
        return strDateTimeString;
      }
    }

    /// <summary>
    /// Gibt das Datum gefolgt von der Uhrzeit zurück.
    /// </summary>
    public string DateTimeString
    {
      get
      {
        string strDateTimeString = "";
        strDateTimeString = this.DateString;
        strDateTimeString += " ";
        strDateTimeString += this.TimeString;
        return strDateTimeString;
      }
    }
  }
}
