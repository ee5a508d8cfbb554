using Renvenia.FenroLix;
using Renvenia.RenveniaKommunikation;

namespace Renvenia.RenveniaDienste
{
    /// <summary>
    /// Überwacht die Verbindung zum Gerät: jeder Kommunikationsfehler, den die Ethernet-Kommunikation meldet
    /// (Zeitüberschreitung oder Fehler der Übertragung), wird mit Auftrag und Zeitpunkt gemeldet.
    /// </summary>
    public class RenveniaVerbindungsueberwachungDienst : RenveniaDienst
    {
        public override void Starten()
        {
            RenveniaKommunikationEthernet.GetSchnittstelle.InstanzKommunikationEthernet.OnRenveniaKommunikationsfehler += Kommunikationsfehler;
        }

        private void Kommunikationsfehler(object sender, RenveniaKommunikationsFehler fehler)
        {
            // No transfer error, or one without an Error, is reported as a timeout.
            string ursache = (fehler.Uebertragungsfehler == null || fehler.Uebertragungsfehler.Error == null)
                ? "Zeitüberschreitung" : fehler.Uebertragungsfehler.Error.Message;

            Logger.Warn("Verbindung zum Gerät gestört (" + fehler.AuftrittsZeitpunkt.DatumUhrzeit + "): " + ursache
                + " bei '" + fehler.FehlerhafterAuftrag.GetAuftragsString() + "'");
        }
    }
}
