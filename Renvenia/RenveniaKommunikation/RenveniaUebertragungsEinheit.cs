using System;
using System.Net;
using System.Windows;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Kommunikationseinheit für den Download der Daten eines Auftrags vom Gerät.
    /// </summary>
    public abstract class RenveniaUebertragungsEinheit
    {
        /// <summary>
        /// Init until startRead has run, then Work. Ready and Error are final states set by the
        /// completion or watchdog callbacks.
        /// </summary>
        private enum KommunikationsStatus
        {
            Init = 0, // / < Der Auftrag steht zur Behandlung vor und der Zustand ist init.
            Work = 1, // / < Der Datentransfer befindet sich in vollem Gange.
            Ready = 2, // / < Alles läuft glatt-> Status der Auftragsbearbeitung ist Ready.
            Error = 3, // / < Fehlerhafter Abbruch der Kommunikationseinheit.
        }

        /// <summary>
        /// Zähler für die erzeugten Instanzen der Kommunikationseinheit.
        /// </summary>
        public static int m_InstanzZaehler { get; private set; }
        /// <summary>
        /// Der upzudatende Auftrag. Alle auftragsspezifischen Informationen erhält die Kommunikationseinheit über den Auftrag.
        /// </summary>
        public RenveniaKommunikationsAuftrag m_Auftrag { get; protected set; }

        protected Uri m_AbfrageUri;
        
        /// <summary>
        /// WebClient zum Daten herunterladen.
        /// </summary>
        protected WebClient m_WebClient = null;

        /// <summary>
        /// Hele-Variable zum Speichern des Status dieser Kommunikationseinheit. Für Infos nach aussen sollten die Funktionen wie
        /// IsReadyForRead benutzt werden.
        /// </summary>
        private KommunikationsStatus m_Status;

        private RenveniaKommunikationsFehler m_KommunikationsFehler = null;

        /// <summary>
        /// Timeout für eine Download-Session. Ist der Download nach dieser Zeit noch nicht gelaufen... dann Abbruch des Downloads.
        /// </summary>
        private readonly TimeSpan m_KommunikationsTimeout = new TimeSpan(0, 0, 20);
        /// <summary>
        /// Ende der Timeout-Zeit. Danach ist Abbruc erforderlich
        /// </summary>
        private Timer m_KommunikationsWatchdog = null;

        /// <summary>
        /// Anzahl bereits übertragener bytes.
        /// </summary>
        public long m_BytesReceived { get; private set; }
        public long m_TotalBytesToReceive { get; private set; }
        public int m_UebertragungInProzent { get; private set; }

        /// <summary>
        /// Ctor der KommunikationsEinheit -> legt faire Startbedingungen für die Instanz an.
        /// </summary>
        protected RenveniaUebertragungsEinheit(RenveniaKommunikationsAuftrag auftrag)
        {
            // The transfer starts from the base constructor. startRead therefore runs before any
            // derived constructor body, and the derived classes must not rely on fields set there.
            m_InstanzZaehler++;

            m_Auftrag = auftrag;
            m_Status = KommunikationsStatus.Init;
            Start();
        }


        /// <summary>
        /// Die KommEinheit zum Download der Daten vorbereiten.
        /// </summary>
        private void Start()
        {
            // The URI is built first because startRead uses it. The watchdog starts before
            // startRead, so a request that never completes still ends in a timeout after 20 s.
            InitObjekt();
            WatchdogStart();
            lock (this)     // die Antwort kann vor dem Ende von startRead da sein: dann bleibt ihr Status
            {
                startRead(  m_AbfrageUri  );
                if (m_Status == KommunikationsStatus.Init)
                    m_Status = KommunikationsStatus.Work;
            }
        }

        /// <summary>
        /// Callback-Equivalent zum Download... wenn der Watchdog zuschlägt.
        /// </summary>
        /// <param name="state">Wird nicht verwendet.</param>
        private void m_KommunikationsWatchdog_TimeOut(object state)
        {
            // Releasing first cancels the client and stops the watchdog. The error is set before
            // the status, so whoever sees KommunikationAbgeschlossen already finds TimeOut, and
            // the Verwaltung then lowers the module's connections and releases the order again.
            ReleaseObjekts();
            m_Status = KommunikationsStatus.Error;
            m_Auftrag.AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.TimeOut;
            m_KommunikationsFehler = new RenveniaKommunikationsFehler(m_Auftrag, null);

            m_Auftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen;
        }

        /// <summary>
        /// Benutzt den Auftrag für den Adressaufbau der Uri.
        /// </summary>
        private void InitObjekt()
        {
            // Two-step resolution: CgiVerzeichnis relative to the device address, then the order
            // string relative to that. Relative resolution follows the usual URI rules for the
            // base's last path segment.
            Uri geraetAdresse = new Uri( m_Auftrag.getGeraeteIp(), RenveniaKommunikationsAuftrag.CgiVerzeichnis);
            m_AbfrageUri = new Uri(geraetAdresse, m_Auftrag.GetAuftragsString());
        }

        /// <summary>
        /// Stoppt die Verbindung und meldet den Downloadcallback ab.
        /// </summary>
        protected virtual void ReleaseObjekts()
        {
            // Cancel first, then detach the progress handler and drop the client. Derived classes
            // detach their completion handlers before calling this.
            if (m_WebClient != null)
            {
                m_WebClient.CancelAsync();
            }

            if (m_WebClient != null)
            {
                m_WebClient.DownloadProgressChanged -= downloader_DownloadProgressChanged;
                m_WebClient = null;
            }

            KillWatchdog();
        }


        /// <summary>
        /// Any progress counts as a sign of life and restarts the full 20 s timeout.
        /// </summary>
        protected void downloader_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Da irgendwas am Laufen ist, darf der Watchdog nun behaupten, dass alles Roger ist.
            ResetWatchdog();
            m_UebertragungInProzent = e.ProgressPercentage;
            m_BytesReceived = e.BytesReceived;
            m_TotalBytesToReceive = e.TotalBytesToReceive;
        }

        /// <summary>
        /// Callbackfunktion, wenn der Download abgeschlossen wurde.
        /// </summary>
        protected void downloader_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Restarted so a late watchdog firing is pushed back until ReleaseObjekts below stops
            // it.
            ResetWatchdog();
            // Same lock as in Start, so Start cannot overwrite Ready or Error with Work.
            lock (this)
            {
                if ((e.Error == null) && (!e.Cancelled))
                {
                    m_Status = KommunikationsStatus.Ready;
                }
                else
                {
                    m_Status = KommunikationsStatus.Error;
                    // Only a SecurityException gets its own error code; every other failure or a
                    // cancellation maps to AllgemeinerFehler.
                    if (e.Error is System.Security.SecurityException)
                    {
                        m_Auftrag.AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.SecurityRestriction;
                    }
                    else
                    {
                        m_Auftrag.AuftragsFehler = RenveniaKommunikationsAuftrag.Fehler.AllgemeinerFehler;
                    }

                    m_KommunikationsFehler = new RenveniaKommunikationsFehler(m_Auftrag, e);

                }
            }

            ReleaseObjekts();
            // Status is set last, after the release, so the Verwaltung sees the final error value.
            m_Auftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.KommunikationAbgeschlossen;
        }

        /// <summary>
        /// Methode gibt zurueck, ob die Kommunikationseinheit einem neuen Auftrag zur Abarbeitung bereit ist.
        /// </summary>
        /// <returns>Sind die Hele-Variablen des Themas bereit für die neue Abarbeitung?</returns>
        public bool IsReadyForRead
        {
            get
            {
                // True in Init as well, which lets the call from Start proceed. Only a running
                // transfer blocks a new read.
                if (m_Status != KommunikationsStatus.Work) return true;

                return false;
            }
        }

        /// <summary>
        /// Kommunikationseinheit im fertigen Zustand?
        /// </summary>
        /// <returns>True, falls genau der Fall eingetreten ist.</returns>
        public bool IsDone
        {
            get
            {
                return ((m_Status == KommunikationsStatus.Ready) || (m_Status == KommunikationsStatus.Error));
            }
        }

        /// <summary>
        /// Hatte der Auftrag einen Fehler?
        /// </summary>
        /// <returns>True, falls das Thema mit einem Fehler beendet wurde.</returns>
        public bool HasError
        {
            get
            {
                return m_Status == KommunikationsStatus.Error;
            }
        }

        /// <summary>
        /// Falls ein Error aufgetreten ist, kann man mit dieser Funktion die Infos der Fehlstelle abfragen.
        /// </summary>
        /// <returns>Fehlerdaten!</returns>
        public RenveniaKommunikationsFehler GetError
        {
            get
            {
                return m_KommunikationsFehler;
            }
        }

        protected abstract void startRead(Uri abfrage);

        /// <summary>
        /// Watchdog für den Download des Renvenia-Gerätes anstossen.
        /// </summary>
        private void WatchdogStart()
        {
            // One-shot: fires once after the timeout unless ResetWatchdog replaces it first.
            m_KommunikationsWatchdog = new Timer(m_KommunikationsWatchdog_TimeOut, null, (int)m_KommunikationsTimeout.TotalMilliseconds, Timeout.Infinite);
        }
        /// <summary>
        /// Watchdog resetten. Wird immer bei erfolgreichen Rückmeldungen im Downloadorakel genutzt. 
        /// </summary>
        private void ResetWatchdog()
        {
            KillWatchdog();
            WatchdogStart();
        }
        /// <summary>
        /// Watchdog abschiessen und freigeben.
        /// </summary>
        private void KillWatchdog()
        {
            try
            {
                // Stopped by an infinite due time and then dropped; the timer object itself is not
                // disposed here.
                if (m_KommunikationsWatchdog != null)
                {
                    m_KommunikationsWatchdog.Change(Timeout.Infinite, Timeout.Infinite);
                    m_KommunikationsWatchdog = null;
                }
            }
            catch (System.ObjectDisposedException ode)
            {
                Logger.Error(ode.StackTrace.Substring(0, 30));
                Logger.Error(ode.Message);
                Debug.WriteLine(ode);
            }
            catch (System.NullReferenceException nre)
            {
                Logger.Error(nre.StackTrace.Substring(0, 30));
                Logger.Error(nre.Message);
                Debug.WriteLine(nre);
            }
        }

    }
}
