using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Renvenia.RenveniaDatenbank;
using Renvenia.RenveniaKommunikation.DebugView;
using System.Threading;

namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Stellt den Container für alle anstehenden Kommunikationen mit den jeweiligen Geräten bereit.
    /// Ausserdem ermöglicht er die Suche nach einem bestimmten freien Modul.
    /// </summary> 
    public class RenveniaKommunikationsVerwaltung : IDisposable
    {
        /// <summary>
        /// Set by the first constructor and never reset here; a second construction throws, so at
        /// most one Verwaltung is registered per process.
        /// </summary>
        private static RenveniaKommunikationsVerwaltungSchnittstelle m_KommSchnittstelle = null;
        /// <summary>
        /// Gibt die Instanz der Schnittstelle für die Kommunikationsverwaltung zurück.
        /// </summary>
        public static RenveniaKommunikationsVerwaltungSchnittstelle GetSchnittstelle
        {
            get
            {
                return m_KommSchnittstelle;
            }
        }

        // Als DispatcherObject (WindowsBase) gehalten: so lädt die Klasse auch dort, wo die WPF-Oberflächenbibliotheken fehlen (Tests unter Mono)
        private static System.Windows.Threading.DispatcherObject m_KommunikationsView = null;

        /// <summary>
        /// Gibt an, ob die KommunikationsView (im GUI-Thread) erstellt wurde. Nur dann aktualisieren die Arbeitsthreads sie.
        /// </summary>
        public static bool KommunikationsViewErstellt
        {
            get { return m_KommunikationsView != null; }
        }

        /// <summary>
        /// Liste mit allen Aufträgen zur Kommunikation mit den Geräten.
        /// </summary>
        private LinkedList<RenveniaKommunikationsAuftrag> m_AuftragsListe = new LinkedList<RenveniaKommunikationsAuftrag>();

        /// <summary>
        /// Timer für die temporäre Verbindungserhöhung
        /// </summary>
        private Timer m_VerbindungErhoehenTimer = null;

        /// <summary>
        /// Alle noch ausstehenden Timer für die temporäre Verbindungserhöhung
        /// </summary>
        private List<Timer> m_VerbindungErhoehenTimerListe = new List<Timer>();

        private RenveniaDatenWaechterSingleton m_DatenWaechter = null;
        private RenveniaDatenbankSchnittstelle m_DatenbankSchnittstelle = null;

        /// <summary>
        /// Fetches the database interface first, because AuftragAbschliessen only evaluates orders
        /// whose target equals it. It then registers this instance as the static Schnittstelle and
        /// throws NotSupportedException if one is already registered.
        /// </summary>
        public RenveniaKommunikationsVerwaltung()
        {
            m_DatenWaechter = RenveniaDatenWaechterSingleton.Instance;
            m_DatenbankSchnittstelle = m_DatenWaechter.GetDatenbankInstanz();

            if (m_KommSchnittstelle == null)
            {
                m_KommSchnittstelle = new RenveniaKommunikationsVerwaltungSchnittstelle(this);
            }
            else
            {
                throw new NotSupportedException("Die KommunikationsVerwaltung wurde ein zweites Mal gestartet! Es darf aber immer nur eine KommunikationsVerwaltung existieren!");
            }
            Logger.Trace("KommunikationsVerwaltung gestartet...");
        }

        ~RenveniaKommunikationsVerwaltung() // der Destruktor ist standardmäßig "protected" !
        {
            Dispose(false);
        }

        // Wird aufgerufen, sobald ein Anwendungs-Modul entladen wird, um zu prüfen, ob dabei Ressourcen freigegeben werden können.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose releases the timers. The finalizer path does nothing, since
        /// the timers are managed objects with their own finalization.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (m_VerbindungErhoehenTimer != null)
                {
                    m_VerbindungErhoehenTimer.Dispose();
                    m_VerbindungErhoehenTimer = null;
                }
                // Locked because timer callbacks remove themselves from this list on thread pool
                // threads.
                lock (m_VerbindungErhoehenTimerListe)
                {
                    foreach (Timer offenerTimer in m_VerbindungErhoehenTimerListe)
                        offenerTimer.Dispose();
                    m_VerbindungErhoehenTimerListe.Clear();
                }
            }
        }
        
        /// <summary>
        /// Normale Variante der Arbeitsschleife, die nicht im eigenen Thread läuft!
        /// </summary>
        public void WorkThreat()
        {
            // Never returns, so the calling thread is blocked for good. The 100 ms pause means
            // finished orders are evaluated roughly ten times per second, plus the time Work
            // itself takes.
            while(true)
            {
                Work();
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Arbeitsschritt der Kommunikationsverwaltung.
        /// </summary>
        private void Work()
        {
            // Completion runs before deletion, so orders set to Fertig in this pass are already
            // removed in the same pass.
            AuftragAbschliessen();
            AbgeschlosseneAuftraegeLoeschen();

            if (KommunikationsViewErstellt)
                RefreshKommunikationsViewModel();
        }


        /// <summary>
        /// Finde einen noch nicht bearbeiteten KommunikationsAuftrag mit freiem Modul. Wird derzeit direkt von 'RenveniaKommunikationsEinheit' verwendet.
        /// </summary>
        /// <returns>Erste KommunikationsAuftrag-Stelle. Dieser kann dann seine Kommunikation ohne Asynchronitätsforderungen abwickeln.</returns> 
        public RenveniaKommunikationsAuftrag GetKommunikationsAuftrag()
        {
            // Scans in insertion order, so the oldest released order is served first; returns null
            // when none is released. The order stays in the list with its status unchanged, so the
            // caller must change the status or the next call returns the same order again.
            lock (m_AuftragsListe)
            {
                foreach (RenveniaKommunikationsAuftrag kommAuftrag in m_AuftragsListe)
                {
                    if (kommAuftrag.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation)
                        return kommAuftrag;
                }
            }

            return null; // es wurde keine freie Stelle gefunden, also auf spaeter vertrösten!
        }

        /// <summary>
        /// Hängt einen neue RenveniaKommunikationsAuftrag an das Ende der Queue an.
        /// </summary>
        /// <param name="value">RenveniaKommunikationsAuftrag, der noch nicht bearbeitet wurde.</param>
        public void AddAuftrag(RenveniaKommunikationsAuftrag value)
        {
            lock (m_AuftragsListe)
            {
                // Nothing is checked here: null or an order already in the list are appended as
                // they are.
                m_AuftragsListe.AddLast(value);
            }
        }

        /// <summary>
        /// Die Informationen im Auftrag wurden von der Kommunikationseinheit beschafft und müssen nun von der Verwaltung ausgewertet werden.
        /// </summary>
        private void AuftragAbschliessen()
        {
            // The list lock is held for the whole pass, so AddAuftrag, GetKommunikationsAuftrag
            // and the counters wait until it ends. That is why per-order work must stay short.
            lock (m_AuftragsListe)
            {
                DateTime vorher = DateTime.Now;
                foreach (RenveniaKommunikationsAuftrag kommAuftrag in m_AuftragsListe)
                {
                    if (kommAuftrag.AuftragsZiel == null)
                        continue;
                    // Diese Schleife darf nur sehr kurze Aktivitäten ausführen!!!!!!!
                    // zur Auftragsabarbeitung darf -> KommAuftrag.SchreibeAntwortInDatenbank();
                    if ((kommAuftrag.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen) && (kommAuftrag.AuftragsZiel.Equals(m_DatenbankSchnittstelle)))
                    {
                        if (kommAuftrag.AuftragsFehler == RenveniaKommunikationsAuftrag.Fehler.KeinFehler)
                        {
                            kommAuftrag.SchreibeDatenInDatenbank();
                            // SchreibeDatenInDatenbank can set ZipFehler. The order is then
                            // released again without compression and with a cleared error, so
                            // GetKommunikationsAuftrag hands it out once more.
                            if(kommAuftrag.AuftragsFehler == RenveniaKommunikationsAuftrag.Fehler.ZipFehler)
                            {
                                kommAuftrag.GezipptUebertragen = false;
                                kommAuftrag.AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.KeinFehler;
                                kommAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;
                                Logger.Warn("Datei " + kommAuftrag.GetAuftragsString() + " wird ohne Zip neu übertragen");
                            }
                            else
                            {
                                kommAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;
                            }
                        }
                        else if (kommAuftrag.AuftragsFehler == RenveniaKommunikationsAuftrag.Fehler.TimeOut)
                        {
                            // 1. Die Gegenstelle hat den Auftrag aus irgendeinem Grund nicht interpretieren können und hat 
                            // gar nicht geantwortet. In diesem Fall sollte man erneuert zu einem späteren Zeitpunkt reinstoßen
                            // 2. Alle Module auf der Gegenstelle sind belegt und es können evtl. auch keine Daten mehr angefragt
                            // werden.

                            RenveniaModul kommModul = Renvenia.RenveniaBasics.RenveniaModultabelle.Instance.getModul(kommAuftrag.AuftragsModulAdresse);
                            // If the module is unknown, the order keeps status
                            // KommunikationAbgeschlossen and error TimeOut, and is evaluated again
                            // on the next pass.
                            if (kommModul != null)
                            {
                                // The connection count is reduced only while more than one
                                // connection is allowed. The timer below raises it again after 10
                                // s in either case.
                                if (kommModul.anzahlMoeglicheVerbindungen >1)
                                {
                                    kommModul.reduziereVerbindungsanzahl();
                                }
                                // Declared before the lambda so the callback can remove and
                                // dispose its own timer.
                                Timer neuerTimer = null;
                                // Created with an infinite due time so it cannot fire before it is
                                // in the list. It is started by Change only after being added.
                                neuerTimer = new Timer((modulObject) =>
                                {
                                    verbindungserhoehungCallback(modulObject);
                                    lock (m_VerbindungErhoehenTimerListe)
                                    {
                                        m_VerbindungErhoehenTimerListe.Remove(neuerTimer);
                                    }
                                    neuerTimer.Dispose();
                                }, kommModul, Timeout.Infinite, Timeout.Infinite);
                                lock (m_VerbindungErhoehenTimerListe)
                                {
                                    m_VerbindungErhoehenTimerListe.Add(neuerTimer);
                                }
                                // This field holds only the most recent timer; Dispose reaches all
                                // pending ones through the list.
                                m_VerbindungErhoehenTimer = neuerTimer;
                                neuerTimer.Change(10000, Timeout.Infinite);
                                // Error cleared and order released, so after a timeout the same
                                // order is requested again.
                                kommAuftrag.AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.KeinFehler;
                                kommAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;
                            }
                        }
                        else
                        {
                            // Any other error: cleanup, then Fertig. The error value stays set, so
                            // the deletion step logs it.
                            kommAuftrag.BereinigungNachFehler();
                            kommAuftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.Fertig;
                        }

                        // Time budget per pass. Once 50 ms have passed since the pass began, the
                        // remaining orders wait for the next pass, about 100 ms later. The check
                        // runs only after an evaluated order.
                        TimeSpan diffMax = new TimeSpan(0, 0, 0, 0, 50);
                        TimeSpan diff = DateTime.Now - vorher;
                        if (diff > diffMax)
                        {
                            Logger.Warn("RenveniaKommunikationsVerwaltung: Auftragsverarbeitung dauerte länger als " + diffMax.TotalMilliseconds + " ms.");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dieser Callback setzt temporär um 1 erhöhte Anzahl erlaubter Verbindungen zu einem Modul wieder zurück.
        /// </summary>
        /// <param name="modulObject"></param>
        private void verbindungserhoehungCallback(object modulObject)
        {
            // The state is always the RenveniaModul handed to the Timer constructor in
            // AuftragAbschliessen.
            RenveniaModul kommModul = (RenveniaModul)modulObject;
            kommModul.erhoeheVerbindungsanzahl();
        }
        
        /// <summary>
        /// Zu löschende KommunikationsAufträge werden in der Liste gesperrt und dann aus der Liste gelöscht.
        /// Darüber hinaus wird eine Meldung im Log geschrieben, sofern ein Auftrag mit Fehler abgebrochen wurde.
        /// </summary>
        private void AbgeschlosseneAuftraegeLoeschen()
        {
            // Removing during foreach invalidates the enumerator, so one finished order is removed
            // per call, the loop is left, and the method calls itself again after releasing the
            // lock. With 3 finished orders that makes 4 calls, with recursion depth 4.
            bool gibtNochWas = false; // der ForEach-Schleife darf man die Liste nicht verändern!
            lock (m_AuftragsListe)
            {
                foreach (RenveniaKommunikationsAuftrag fertigenAuftrag in m_AuftragsListe)
                {
                    if (fertigenAuftrag.AuftragsStatus == RenveniaKommunikationsAuftrag.Status.Fertig)
                    {
                        // falls vorher noch Daten in die Datenbank geschrieben werden mussten, dann kann jetzt der
                        // Auftrag entfernt werden.
                        m_AuftragsListe.Remove(fertigenAuftrag);

                        if (fertigenAuftrag.AuftragsFehler != RenveniaKommunikationsAuftrag.Fehler.KeinFehler)
                        {
                            Logger.Warn("Ein KommunikationsAuftrag mit '" + fertigenAuftrag.AuftragsFehler + "' wurde gelöscht!");
                        }

                        gibtNochWas = true;
                        break;
                    }
                }
            }

            if (gibtNochWas == true)
            {
                AbgeschlosseneAuftraegeLoeschen();
            }
        }

        /// <summary>
        /// Gibt die Anzahl der Auftraege zurück, deren Status gleich dem übergebene Parameter ist.
        /// </summary>
        /// <param name="Auftragsstatus"></param>
        /// <returns>Anzahl der Auftraege deren Status gleich dem übergebene Parameter</returns>
        public int GetAnzahlAuftraegeMitStatus(RenveniaKommunikationsAuftrag.Status Auftragsstatus)
        {
            int anzahl = 0;
            lock (m_AuftragsListe)
            {
                foreach (RenveniaKommunikationsAuftrag auftrag in m_AuftragsListe)
                {
                    if (auftrag.AuftragsStatus == Auftragsstatus)
                        anzahl++;
                }
            }

            return anzahl;
        }

        /// <summary>
        /// Gibt die Anzahl der Auftraege zurück, deren Status ungleich dem übergebene Parameter ist.
        /// </summary>
        /// <param name="Auftragsstatus"></param>
        /// <returns>Anzahl der Auftraege deren Status ungleich dem übergebene Parameter</returns>
        public int GetAnzahlAuftraegeOhneStatus(RenveniaKommunikationsAuftrag.Status Auftragsstatus)
        {
            // For the same status, this count plus GetAnzahlAuftraegeMitStatus equals the total
            // only if the list does not change between the two calls, since each takes the lock
            // separately.
            int anzahl = 0;
            lock (m_AuftragsListe)
            {
                foreach (RenveniaKommunikationsAuftrag auftrag in m_AuftragsListe)
                {
                    if (auftrag.AuftragsStatus != Auftragsstatus)
                        anzahl++;
                }
            }

            return anzahl;
        }

        /// <summary>
        /// Gibt die Anzahl der KommunikationsAuftraege zurück.
        /// </summary>
        /// <returns>Anzahl der KommunikationsAuftraege</returns>
        public int GetAnzahlAlleAuftraege()
        {
            int anzahl = 0;
            lock (m_AuftragsListe)
            {
                anzahl = m_AuftragsListe.Count;
            }

            return anzahl;
        }

        // #####################################################################
        /// <summary>
        /// Stellt eine Instanz der KommunikationsView bereit.
        /// </summary>
        public static RenveniaKommunikation.DebugView.KommunikationView KommunikationsView
        {
            get 
            { 
                // Created only when this getter runs on the application's GUI thread. From any
                // other thread it returns null until that has happened.
                if (m_KommunikationsView == null)
                {
                    if (Deployment.Current.Dispatcher.CheckAccess() == true)
                    { // Die Erstellung muss im GUI-Thread erfolgen!
                        m_KommunikationsView = new RenveniaKommunikation.DebugView.KommunikationView();
                    }
                }
                return (RenveniaKommunikation.DebugView.KommunikationView)m_KommunikationsView; 
            }
        }

        /// <summary>
        /// Funktion aktualisiert das KommunikationsViewModule mit den aktuellen Werten.
        /// </summary>
        private void RefreshKommunikationsViewModel()
        {
            if (KommunikationsView != null)
            {
                // On a foreign thread the refresh is queued onto the view's dispatcher without
                // waiting. The queued call then takes the CheckAccess branch.
                if (KommunikationsView.CheckAccess() == true)
                {
                    lock (KommunikationsView)
                    {
                        // If the resource "KommViewModel" is missing or of another type, nothing
                        // is updated.
                        RenveniaKommunikation.DebugView.KommunikationViewModel kommViewModel = KommunikationsView.Resources["KommViewModel"] as RenveniaKommunikation.DebugView.KommunikationViewModel;
                        if (kommViewModel != null)
                        {
                            // Each count takes the list lock separately, so the three numbers may
                            // come from slightly different moments.
                            kommViewModel.AnzahlKommAuftraegeGesamt = GetSchnittstelle.GetAnzahlAlleAuftraege();
                            kommViewModel.AnzahlKommAuftraegeInArbeit = GetSchnittstelle.GetAnzahlAuftraegeInBearbeitung();
                            kommViewModel.AnzahlKommAuftraegeOffen = GetSchnittstelle.GetAnzahlUnbearbeiteteAuftraege();
                        }   
                    }
                }
                else
                {
                    System.Action RefreshViewModel = () => { RefreshKommunikationsViewModel(); };
                    KommunikationsView.Dispatcher.BeginInvoke(RefreshViewModel);
                }
            }
        }
    }

}
