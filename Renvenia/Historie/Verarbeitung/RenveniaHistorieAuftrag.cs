/*
 * Describes one request for history data: the kind of retrieval, the time it targets, the zoom and
 * cursor position, and two callbacks for progress and completion. Everything except Status is
 * fixed after construction. The one exception is korrigiereAnzeigebereich, which may retarget the
 * kind, time and position. Status starts at Neu and is set by whoever processes the request.
 */
using Renvenia.RenveniaBasics;

namespace Renvenia.Historie.Verarbeitung
{
    /// <summary>
    /// Definiert einen Historiauftragt
    /// </summary>
    public class RenveniaHistorieAuftrag
    {
        /// <summary>
        /// Status des Auftrags
        /// </summary>
        public enum HistorieAuftagsstatus
        {
            /// <summary>
            /// Declared in the sequence Neu, DatenAngefordert, DatenEmpfangen, Fertig; nothing here
            /// checks that Status only moves forward.
            /// </summary>
            Neu,
            DatenAngefordert,
            DatenEmpfangen,
            Fertig
        }

        /// <summary>
        /// Ursprung des Auftrages
        /// </summary>
        public enum HistorieAuftragsart
        {
            Erstabruf,
            RueckwaertsAbruf,
            VorwaertsAbruf,
            Zoom,
            Suchen,
            CloseHistorie,
            GarbageCollection
        }
        
        /// <summary>
        /// Auftragsart
        /// </summary>
        public RenveniaHistorieAuftrag.HistorieAuftragsart Auftragsart { get; private set; }
        
        /// <summary>
        /// Zeitstempel 
        /// </summary>
        public RenveniaDatumUhrzeit Zeitpunkt { get; private set; }
        
        /// <summary>
        /// Angefordeter Zoomfakuto
        /// </summary>
        public RenveniaHistorieZoom Zoomfaktor { get; private set; }
        
        /// <summary>
        /// Position des Cursors
        /// </summary>
        public RenveniaHistorieCursorposition CursorPosition { get; private set; }

        /// <summary>
        /// Delegat Verarbeitung abgeschlossen
        /// </summary>
        public RenveniaHistorieSchnittstelle.NeueHistorischeDaten VerarbeitungAbgeschlossenDelegate { get; private set; }
        
        /// <summary>
        /// Delegat Verarbeitung läuft
        /// </summary>
        public RenveniaHistorieSchnittstelle.HistorischeDatenInArbeit DatenWerdenVerarbeitetDelegate { get; private set; }
        
        /// <summary>
        /// Status des Auftrags
        /// </summary>
        public RenveniaHistorieAuftrag.HistorieAuftagsstatus Status { get; set; }

        /// <summary>
        /// Konstruktor eines neuen Auftrags
        /// </summary>
        /// <param name="art">Art</param>
        /// <param name="zeit">Zeit</param>
        /// <param name="zoom">Zoom</param>
        /// <param name="position">Position</param>
        /// <param name="dgtAbgeschlossen">Delegat 1</param>
        /// <param name="dgtDatenVerarbeiten">Delegat 2</param>
        public RenveniaHistorieAuftrag(HistorieAuftragsart art, RenveniaDatumUhrzeit zeit, RenveniaHistorieZoom zoom, RenveniaHistorieCursorposition position, RenveniaHistorieSchnittstelle.NeueHistorischeDaten dgtAbgeschlossen, RenveniaHistorieSchnittstelle.HistorischeDatenInArbeit dgtDatenVerarbeiten)
        {
            this.Auftragsart = art;

            this.Zeitpunkt = zeit;
            this.Zoomfaktor = zoom;
            this.CursorPosition = position;

            // Both delegates are stored as given; this class never invokes them.
            this.VerarbeitungAbgeschlossenDelegate = dgtAbgeschlossen;
            this.DatenWerdenVerarbeitetDelegate = dgtDatenVerarbeiten;

            // Every new request begins as Neu, whatever its kind.
            this.Status = HistorieAuftagsstatus.Neu;
        }
       
        /// <summary>
        /// Replaces kind, time and cursor position but keeps the zoom factor, the callbacks and the
        /// current Status, so a request already in progress keeps its state while being pointed at
        /// another range.
        /// </summary>
        public void korrigiereAnzeigebereich(HistorieAuftragsart art, RenveniaDatumUhrzeit zeit, RenveniaHistorieCursorposition position)
        {
            this.Auftragsart = art;
            this.Zeitpunkt = zeit;
            this.CursorPosition = position;
        }

        public override string ToString()
        {
            // Builds e.g. "[Neu]Zoom, <time>, <zoom>, <cursor>"; there is no separator after the
            // bracket, and a null time, zoom or position appears as empty text.
            string szErgebnis = "[" + Status + "]";
            szErgebnis = szErgebnis + Auftragsart + ", ";
            szErgebnis = szErgebnis + Zeitpunkt + ", ";
            szErgebnis = szErgebnis + Zoomfaktor + ", ";
            szErgebnis = szErgebnis + CursorPosition;
            return szErgebnis;
        }
    }
}
