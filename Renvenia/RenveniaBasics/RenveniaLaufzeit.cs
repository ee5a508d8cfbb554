using System;

namespace Renvenia.RenveniaBasics
{
  /// <summary>
  /// Kapselt die Laufzeit des RENVENIA-Geräts.
  /// </summary>
  public class RenveniaLaufzeit
  {
    public TimeSpan Laufzeit
    {
      get;
      set;
    }
    /// <summary>
    /// Default-Konstruktor.
    /// </summary>
    public RenveniaLaufzeit()
    {
      this.Laufzeit = new TimeSpan();
    }
    /// <summary>
    /// Konstruktor, der die TimeSpan übergeben bekommt.
    /// </summary>
    /// <param name="sLaufzeit">Die Laufzeit als TimeSpan</param>
    public RenveniaLaufzeit(TimeSpan sLaufzeit)
    {
      this.Laufzeit = sLaufzeit;
    }
    /// <summary>
    /// Konstruktor, der die Laufzeit als String übergeben bekommt.
    /// </summary>
    /// <param name="strRenveniaLaufzeit">Laufzeit in Sekunden als String</param>
    public RenveniaLaufzeit(String strRenveniaLaufzeit)
    {
      // Text that is not numeric or does not fit an int gives a runtime of 0 s.
      this.Laufzeit = ConvertRenveniaStringTime(strRenveniaLaufzeit);
    }
    /// <summary>
    /// Konstruktor, der nur einen Integer übergeben bekommt. Dieser wird als Sekunden interpretiert.
    /// </summary>
    /// <param name="iRenveniaSekundenLaufzeit">Laufzeit in Sekunden</param>
    public RenveniaLaufzeit(int iRenveniaSekundenLaufzeit)
    {
      this.Laufzeit = ConvertRenveniaIntegerTime(iRenveniaSekundenLaufzeit);
    }

    /// <summary>
    /// Setzt die Laufzeit auf den gegebenen Wert.
    /// </summary>
    /// <param name="sLaufzeit">Ein Laufzeitobjekt</param>
    public void SetTimeSpan(TimeSpan sLaufzeit)
    {
      this.Laufzeit = sLaufzeit;
    }
    /// <summary>
    /// Setzt die Laufzeit auf den gegebenen Wert.
    /// </summary>
    /// <param name="strRenveniaLaufzeit">Laufzeit in Sekunden als String</param>
    public void PushRenveniaDateTimeString(String strRenveniaLaufzeit)
    {
      this.Laufzeit = ConvertRenveniaStringTime(strRenveniaLaufzeit);
    }

    /// <summary>
    /// Konvertiert einen String, der von der RENVENIA-Controller-Klasse zurückgeliefert wird,
    /// in ein TimeSpan-Objekt. Dieses Objekt wird in eine Sekundenzahl umgewandelt (absolute Sekunden).
    /// </summary>
    /// <param name="strIntegerLaufzeit">String, der so aus Frischdaten entnommen werden kann</param>
    /// <returns>TimeSpan-Objekt. Gibt im Fehlerfall einen TimeSpan-Wert von 0 Sekunden und 0 Millisekunden zurück</returns>
    private static TimeSpan ConvertRenveniaStringTime(String strIntegerLaufzeit)
    {
      int laufzeit;
      try
      {
        // A null string converts to 0 rather than throwing.
        laufzeit = Convert.ToInt32(strIntegerLaufzeit);
      }
      catch (FormatException)
      {
        laufzeit = 0;
      }
      catch (OverflowException)
      {
        laufzeit = 0;
      }
      return ConvertRenveniaIntegerTime(laufzeit);
    }
    /// <summary>
    /// Wandelt die Frischdaten-RENVENIA-Laufzeit in eine .NET-Timespan um.
    /// </summary>
    /// <param name="iRenveniaSekundenZeit">Laufzeit mit der Einheit Sekunden(RENVENIA).</param>
    /// <returns>TimeSpan-Object.</returns>
    private static TimeSpan ConvertRenveniaIntegerTime(int iRenveniaSekundenZeit)
    {
      // The seconds may exceed 59 and are normalised; for example, 3725 becomes 1 h 2 min 5 s.
      return new TimeSpan(0, 0, iRenveniaSekundenZeit);
    }

    /// <summary>
    /// Gibt die Laufzeit als String zurück
    /// </summary>
    /// <param name="bKeineLaufzeitGroesser100h">True, wenn Laufzeiten ab 100h als '--.--.--' dargestellt werden sollen.</param>
    public string getLaufzeitString(bool bKeineLaufzeitGroesser100h)
    {
      string strLaufzeit = "";

      // The bound is inclusive: exactly 100:00:00 is already shown as "--.--.--" when the flag is
      // set.
      if (Laufzeit >= new TimeSpan(100, 0, 0) && bKeineLaufzeitGroesser100h) // Laufzeit größer 100h, dann ist die Laufzeit nicht relevant
      {
        strLaufzeit = "--.--.--";
      }
      else
      {
        string strTime = "";

        try
        {
          strTime = Extern.Zugriffsfunktionen.HandleAllgemein.UhrzeitTrennzeichen;
        }
        catch (KonfigWertFehltInDatenbankException)
        {
          // default-Werte nach gültigem Zeitformat setzen
          strTime = "-";
        }
        catch (NotSupportedException)
        {
          strTime = "-";
        }

        string strLaufzeitZeit = "";
        int iLaufzeitMinuten = Laufzeit.Minutes;
        int iLaufzeitSekunden = Laufzeit.Seconds;
        
        // Days are folded into the hours, so 1 day 3 h shows as 27; without the flag, 100 h or
        // more gives three hour digits.
        int iLaufzeitStunden = Laufzeit.Hours + Laufzeit.Days * 24;

        string strLaufzeitStunden = iLaufzeitStunden.ToString("D2");
        string strLaufzeitMinuten = iLaufzeitMinuten.ToString("D2");
        string strLaufzeitSekunden = iLaufzeitSekunden.ToString("D2");

        // For example, 3725 s with the "-" default gives "01-02-05".
        strLaufzeitZeit = strLaufzeitStunden + strTime + strLaufzeitMinuten + strTime + strLaufzeitSekunden;
        strLaufzeit = strLaufzeitZeit;
      }
      return strLaufzeit;
    }
  }
}
