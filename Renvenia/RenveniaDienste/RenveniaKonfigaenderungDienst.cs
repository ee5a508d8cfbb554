using System;
using System.Threading;
using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;

namespace Renvenia.RenveniaDienste
{
    /// <summary>
    /// Erkennt eine Änderung der Gerätekonfiguration am Konfigurationszähler des Gerätes. Ändert er sich,
    /// werden alle bereits geladenen Konfigurationswerte beim nächsten Lesen neu vom Gerät angefordert.
    /// </summary>
    public class RenveniaKonfigaenderungDienst : RenveniaDienst
    {
        /// <summary>
        /// Konfigurationszähler: Objekt der Funktion 150 (Gerätezustand), das jede Konfigurationsänderung weiterzählt
        /// </summary>
        private const int FunktionsIdGeraetezustand = 150;
        private const int ObjektIdKonfigurationszaehler = 6;

        private static readonly TimeSpan Pruefintervall = TimeSpan.FromSeconds(2);

        /// <summary>
        /// Held in a field so the timer keeps a reference and keeps firing.
        /// </summary>
        private Timer m_PruefTimer;
        private string m_Konfigurationsstand;

        public override void Starten()
        {
            // The first check runs at once, then every 2 seconds on a thread-pool thread.
            m_PruefTimer = new Timer(Pruefen, null, TimeSpan.Zero, Pruefintervall);
        }

        private void Pruefen(object state)
        {
            RenveniaIdWertPaar zaehler = new RenveniaIdWertPaar(RenveniaDeviceModultabelle.ModulAdresseLs600,
                FunktionsIdGeraetezustand, 0, ObjektIdKonfigurationszaehler, 0);
            // Reading through the DatenWaechter also asks the device for the counter whenever it
            // is missing or stale.
            RenveniaDatenWaechterSingleton.Instance.LeseId(zaehler);

            if (zaehler.WertIstGueltig)
            {
                // The first valid reading only records the counter; a change is detected only
                // between two valid readings. Invalid readings leave the recorded value untouched.
                if (m_Konfigurationsstand != null && m_Konfigurationsstand != zaehler.Wert)
                {
                    Logger.Info("Die Konfiguration des Gerätes wurde geändert, die Konfigurationswerte werden neu geladen.");
                    RenveniaDatenWaechterSingleton.Instance.KonfigurationGeaendert();
                }
                m_Konfigurationsstand = zaehler.Wert;
            }
        }
    }
}
