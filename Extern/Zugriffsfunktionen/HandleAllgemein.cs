/*
 * Reads the device's general date and time formatting settings from the database through the
 * data-watcher singleton. Each property call builds a fresh identifier under function 2, instance
 * 0, and reads it again, so nothing is cached and every access goes to the watcher. A missing
 * value comes back as an exception instead of a default.
 */
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;

using Extern.KonfigSystemIO;

namespace Extern.Zugriffsfunktionen
{
    /// <summary>
    /// Zugriff auf die allgemeinen Einstellungen des Gerätes (Funktion 2): Datums- und Uhrzeitdarstellung.
    /// Fehlt ein Wert in der Datenbank, wird KonfigWertFehltInDatenbankException geworfen.
    /// </summary>
    public static class HandleAllgemein
    {
        private const int FunktionsIdAllgemein = 2;
        private const int ObjektIdDatumsFormat = 0;
        private const int ObjektIdDatumTrennzeichen = 1;
        private const int ObjektIdUhrzeitTrennzeichen = 2;

        public static SystemIO.TForm_Datum DatumsFormat
        {
            // The stored integer is cast straight to TForm_Datum with no range check, so an
            // unknown number yields an undefined enum value.
            get { return (SystemIO.TForm_Datum)LeseKonfigWert(ObjektIdDatumsFormat).iWert; }
        }

        public static string DatumTrennzeichen
        {
            get { return LeseKonfigWert(ObjektIdDatumTrennzeichen).Wert; }
        }

        public static string UhrzeitTrennzeichen
        {
            get { return LeseKonfigWert(ObjektIdUhrzeitTrennzeichen).Wert; }
        }

        private static RenveniaIdWertPaar LeseKonfigWert(int objektId)
        {
            RenveniaIdWertPaar paar = new RenveniaIdWertPaar(RenveniaDeviceModultabelle.ModulAdresseLs600, FunktionsIdAllgemein, 0, objektId, 0);
            RenveniaDatenWaechterSingleton.Instance.LeseId(paar);

            if (!paar.WertIstGueltig)
            {
                throw new KonfigWertFehltInDatenbankException(paar.Id);
            }
            return paar;
        }
    }
}
