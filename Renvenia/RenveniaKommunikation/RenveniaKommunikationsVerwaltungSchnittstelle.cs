using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;


namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Stellt ein Schnittstelle bereit, mit der die Kommunikationsverwaltung abgefragt oder Aufträge erteilt werden können.
    /// </summary>
    public class RenveniaKommunikationsVerwaltungSchnittstelle
    {
        private RenveniaKommunikationsVerwaltung m_rKommVerwaltung = null;

        /// <summary>
        /// Erzeugt eine Schnittstelle
        /// </summary>
        /// <param name="rKommVerwaltung"></param>
        public RenveniaKommunikationsVerwaltungSchnittstelle(RenveniaKommunikationsVerwaltung rKommVerwaltung)
        {
            // There is no null check here. A null manager only fails at the first call below, with
            // a NullReferenceException.
            m_rKommVerwaltung = rKommVerwaltung;
        }

        /// <summary>
        /// Einen Auftrag an die Kommunikationsverwaltung übergeben.
        /// </summary>
        /// <param name="auftrag"></param>
        public void AddAuftrag(RenveniaKommunikationsAuftrag auftrag)
        {
            m_rKommVerwaltung.AddAuftrag(auftrag);
        }

        /// <summary>
        /// Gibt die Anzahl der noch offenen KommAufträge zurück
        /// </summary>
        /// <returns></returns>
        public int GetAnzahlUnbearbeiteteAuftraege()
        {
            // Counts every order whose status is not KommunikationLaeuft. So it includes any other
            // status, not only orders still waiting to start.
            return m_rKommVerwaltung.GetAnzahlAuftraegeOhneStatus(RenveniaKommunikationsAuftrag.Status.KommunikationLaeuft);
        }

        /// <summary>
        /// Gibt die Anzahl der in Arbeit befindlichen KommAufträge zurück
        /// </summary>
        /// <returns></returns>
        public int GetAnzahlAuftraegeInBearbeitung()
        {
            // Counts only orders with status KommunikationLaeuft, the opposite filter to the count
            // above.
            return m_rKommVerwaltung.GetAnzahlAuftraegeMitStatus(RenveniaKommunikationsAuftrag.Status.KommunikationLaeuft);
        }

        /// <summary>
        /// Gibt die Anzahl der gesamten KommAufträge zurück
        /// </summary>
        /// <returns></returns>
        public int GetAnzahlAlleAuftraege()
        {
            return m_rKommVerwaltung.GetAnzahlAlleAuftraege();
        }

    }
}
