using Renvenia.Historie.Verarbeitung;
using Renvenia.RenveniaBasics;

namespace Renvenia.Historie
{
    /// <summary>
    /// Schnittstelle der Anzeige zur Historie einer Gruppe. Jeder Aufruf stellt einen Auftrag in die Historienverwaltung ein,
    /// das Ergebnis kommt über die Delegaten zurück.
    /// </summary>
    public class RenveniaHistorieSchnittstelle
    {
        /// <summary>
        /// Delegat: ein neuer Bildschirminhalt liegt vor
        /// </summary>
        public delegate void NeueHistorischeDaten(RenveniaSchreiberBildschirmInhalt inhalt);

        /// <summary>
        /// Delegat: die Daten werden noch vom Gerät geholt
        /// </summary>
        public delegate void HistorischeDatenInArbeit();

        private RenveniaHistorieVerwaltung m_Verwaltung;
        private NeueHistorischeDaten m_NeueDaten;
        private HistorischeDatenInArbeit m_DatenInArbeit;

        /// <summary>
        /// Der zuletzt angeforderte Zoomfaktor
        /// </summary>
        public RenveniaHistorieZoom AktuellerZoomfaktor { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="gruppenNummer">Gruppe, deren Historie gelesen wird</param>
        /// <param name="neueDaten">Delegat für einen fertigen Bildschirminhalt</param>
        /// <param name="datenInArbeit">Delegat für Daten in Arbeit</param>
        public RenveniaHistorieSchnittstelle(int gruppenNummer, NeueHistorischeDaten neueDaten, HistorischeDatenInArbeit datenInArbeit)
        {
            m_NeueDaten = neueDaten;
            m_DatenInArbeit = datenInArbeit;
            AktuellerZoomfaktor = new RenveniaHistorieZoom();
            m_Verwaltung = new RenveniaHistorieVerwaltung(gruppenNummer);
        }

        /// <summary>
        /// The zoom factor current at this moment is copied into the job, so later zoom changes do
        /// not affect jobs already queued.
        /// </summary>
        private void AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart art, RenveniaDatumUhrzeit zeit, int cursor)
        {
            m_Verwaltung.PushAuftrag(new RenveniaHistorieAuftrag(art, zeit, AktuellerZoomfaktor, new RenveniaHistorieCursorposition(cursor), m_NeueDaten, m_DatenInArbeit));
        }

        /// <summary>
        /// Holt die jüngsten Zeilen
        /// </summary>
        public void Erstabruf()
        {
            // No particular time is given; the job type alone asks for the youngest lines.
            AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart.Erstabruf, new RenveniaDatumUhrzeit(), 0);
        }

        /// <summary>
        /// Blättert zu jüngeren Zeilen, ausgehend von zeit
        /// </summary>
        public void Vorwaerts(RenveniaDatumUhrzeit zeit)
        {
            // Passes cursor 639, the oldest row position, together with zeit.
            AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf, zeit, 639);
        }

        /// <summary>
        /// Blättert zu älteren Zeilen, ausgehend von zeit
        /// </summary>
        public void Rueckwaets(RenveniaDatumUhrzeit zeit)
        {
            // Passes cursor 0, the youngest row position, together with zeit.
            AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf, zeit, 0);
        }

        /// <summary>
        /// Schaltet den Zoomfaktor um, zeit steht danach an der Cursorposition
        /// </summary>
        public void Zoom(RenveniaHistorieZoom zoom, RenveniaDatumUhrzeit zeit, RenveniaHistorieCursorposition cursor)
        {
            // Must be set before AuftragEinstellen, which copies AktuellerZoomfaktor into the job.
            AktuellerZoomfaktor = zoom;
            AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart.Zoom, zeit, cursor.Position);
        }

        /// <summary>
        /// Sucht den Zeitpunkt, er steht danach an der Cursorposition
        /// </summary>
        public void Suche(RenveniaDatumUhrzeit zeit, RenveniaHistorieCursorposition cursor)
        {
            AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart.Suchen, zeit, cursor.Position);
        }

        /// <summary>
        /// Schließt die Historie, die Threads der Verwaltung enden
        /// </summary>
        public void Close()
        {
            // Closing goes through the same job queue as the fetches.
            AuftragEinstellen(RenveniaHistorieAuftrag.HistorieAuftragsart.CloseHistorie, new RenveniaDatumUhrzeit(), 0);
        }
    }
}
