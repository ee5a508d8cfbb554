using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaKommunikation.DebugView;
using Renvenia.FenroLix;

namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Diese Klasse verwaltet die Zugriffe auf den RENVENIA-Netzwerkbus
    /// </summary>
    public class RenveniaKommunikationEthernet
    {
        public delegate void RenveniaKommunikationsFehlerAufgetreten(object sender, RenveniaKommunikationsFehler KommFehler);
        /// <summary>
        /// Throughput measuring period in milliseconds, used as the sleep between two throughput
        /// calculations.
        /// </summary>
        private const int m_ZeitMessintervall = 3000;
        /// <summary>
        /// singletonpattern. Es soll nur eine Instanz des Kommunikations-Objektes existieren
        /// </summary>
        private static RenveniaKommunikationEthernetSchnittstelle m_KommEthernetSchnittstelle = null;

        /// <summary>
        /// Instanz des Schnittstellen Objektes
        /// </summary>
        public static RenveniaKommunikationEthernetSchnittstelle GetSchnittstelle 
        { 
            get { return m_KommEthernetSchnittstelle; } 
        }

        private RenveniaKommunikationsVerwaltung m_KommunikationsVerwaltung;

        /// <summary>
        /// Eventdefinition für das Event ausgelöst wird wenn ein Kommunikationsfehler aufgetreten ist. Der Fehler wird an die Applikation weitergeleitet.
        /// </summary>
        public event RenveniaKommunikationsFehlerAufgetreten OnRenveniaKommunikationsfehler;
        
        public RenveniaKommunikationEthernet(RenveniaKommunikationsVerwaltung kommunikationsVerwaltung)
        {
            this.m_KommunikationsVerwaltung = kommunikationsVerwaltung;
            // Only one instance may exist per process: the static interface is set by the first
            // constructor and never cleared here, so any second construction throws.
            if (m_KommEthernetSchnittstelle == null)
            {
                m_KommEthernetSchnittstelle = new RenveniaKommunikationEthernetSchnittstelle(this);
            }
            else
            {
                throw new System.NotSupportedException("Die KommunikationsVerwaltung wurde ein zweites Mal gestartet! Es darf aber immer nur eine KommunikationsVerwaltung existieren!");
            }

            // Background thread, so this endless loop does not keep the process alive on shutdown.
            Thread thread = new Thread(DatenDurchsatzberechnenThreat);
            thread.Name = "DatendurchsatzBerechnenThread"; // Name to identify Thread
            thread.IsBackground = true;
            thread.Start();

            Logger.Trace("KommunikationEthernet gestartet...");
        }

        /// <summary>
        /// Die Workmethode Die im Thread läuft. Sie prüft ob ein neuer Auftrag vorliegt und leitet diesen dann an eine laufende Einheit weiter.
        /// </summary>
        public void WorkThreat()
        {
            // Each pass starts pending jobs, then removes finished units, then refreshes the view,
            // and then sleeps 50 ms before the next poll.
            while (true)
            {
                FreieAuftraegeBearbeiten();
                BeendeteUebertragungseinheitenLoeschen();
                if (RenveniaKommunikationsVerwaltung.KommunikationsViewErstellt)
                    RefreshEthernetViewModel();
                Thread.Sleep(50);
            }
        }

        public void DatenDurchsatzberechnenThreat()
        {
            while (true)
            {
                DatendurchsatzBerechnen();
                Thread.Sleep(m_ZeitMessintervall);
            }
        }

        private LinkedList<RenveniaUebertragungsEinheit> m_UebertragungsListe = new LinkedList<RenveniaUebertragungsEinheit>();


        /// <summary>
        /// Holt einen Auftrag aus der Auftragsliste und reicht ihn an den HTTP-Worker weiter. Diese Worker werden wieder versenkt wenn sie fertig sind. 
        /// </summary>
        public void FreieAuftraegeBearbeiten()
        {
            RenveniaKommunikationsAuftrag Auftrag = m_KommunikationsVerwaltung.GetKommunikationsAuftrag();

            while (Auftrag != null) // Es gibt Aufträge von denen die Einheiten noch erzeugt werden müssen
            {
                // A job whose module address is not in the module table aborts the whole pass with
                // an exception.
                RenveniaModul modul = RenveniaModultabelle.Instance.getModul(Auftrag.AuftragsModulAdresse);
                if (modul == null)
                    throw new NullReferenceException("Kein Modul zur Adresse " + Auftrag.AuftragsModulAdresse + " in der Modultabelle gefunden!");

                lock (m_UebertragungsListe)
                {
                    // Count the running units for this module. A new unit is only started while
                    // the count is below the module's connection limit. For example, with a limit
                    // of 2 and 2 running units, the pass ends here.
                    int i = 0;
                    foreach (RenveniaUebertragungsEinheit rUebertragungsEinheit in m_UebertragungsListe)
                    {
                        if (rUebertragungsEinheit.m_Auftrag.AuftragsModulAdresse == Auftrag.AuftragsModulAdresse)
                        {
                            i++;
                        }
                    }
                    if (i < modul.anzahlMoeglicheVerbindungen)
                    {
                        // The status is set under the list lock before the unit is created and
                        // appended.
                        Auftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.KommunikationLaeuft;
                        RenveniaUebertragungsEinheit uEinheit = Auftrag.ErzeugeUebertragungseinheit();
                        m_UebertragungsListe.AddLast(uEinheit);
                    }
                    else
                        return;
                }

                Auftrag = m_KommunikationsVerwaltung.GetKommunikationsAuftrag(); // Noch zu bearbeitenden Auftrag holen
            }
        }


        /// <summary>
        /// Löscht die nicht mehr benötigten Uebertragungseinheiten
        /// </summary>
        private void BeendeteUebertragungseinheitenLoeschen()
        {
            bool entfernt = false;
            // Removes at most one finished unit per enumeration, because removing from the
            // LinkedList invalidates the running foreach. The recursion below repeats this until
            // no finished unit is left, so the depth equals the number of finished units.
            lock (m_UebertragungsListe)
            {
                foreach (RenveniaUebertragungsEinheit rUebertragungsEinheit in m_UebertragungsListe)
                {
                    if (rUebertragungsEinheit.IsDone)
                    {
                        // Runs inside the list lock, so error event handlers are called while the
                        // list is locked.
                        UebertragungseinheitAbschliessen(rUebertragungsEinheit);
                        m_UebertragungsListe.Remove(rUebertragungsEinheit);
                        entfernt = true;
                        break;
                    }
                }
            }
            if (entfernt)
            {
                BeendeteUebertragungseinheitenLoeschen();
            }
        }

        /// <summary>
        /// Wertet eine abgeschlossene Uebertragungseinheit aus und reicht eventuelle Fehlermeldeungen an die höheren Ebenen weiter
        /// </summary>
        /// <param name="ueEinheit"> Die zu untersuchende Übertragungseinheit</param>
        private void UebertragungseinheitAbschliessen(RenveniaUebertragungsEinheit ueEinheit)
        {
            // Rueckmeldung für Überwachung des Datendurchsatzes für die Statistiken
            PushAnzahlReceivedBytes(ueEinheit.m_BytesReceived);

            // Überprüfen, ob ein Fehler aufgetreten ist
            if (ueEinheit.HasError)
            {
                // Fehlerhandling Applikation
                if (this.OnRenveniaKommunikationsfehler != null)
                {
                    // Raised on the work thread, not on the UI thread.
                    this.OnRenveniaKommunikationsfehler(this, ueEinheit.GetError);
                }
            }
        }

        private void RefreshEthernetViewModel()
        {
            KommunikationView _rView = RenveniaKommunikationsVerwaltung.KommunikationsView;
            if (_rView != null)
            {
                // Off the UI thread, the method re-queues itself on the view's dispatcher with
                // BeginInvoke. The work thread does not wait for it.
                if (_rView.CheckAccess())
                {
                    lock (_rView )
                    {
                        KommunikationViewModel _rViewModel = _rView.Resources["KommViewModel"] as KommunikationViewModel;
                        if (_rViewModel != null)
                        {
                            _rViewModel.AnzahlUebertragungseinheiten = GetAnzahlEinheiten();
                            _rViewModel.DatenDurchsatzMaximum = GetMaximalenDatendurchsatz();
                            _rViewModel.DatenDurchsatzGemittelt = GetDatenduchsatz();
                        }
                    }
                }
                else
                {
                    Action _DispatcherAction = delegate { RefreshEthernetViewModel(); };
                    _rView.Dispatcher.BeginInvoke(_DispatcherAction);
                }
            }
        }

        /// <summary>
        /// Gibt die Anzahl der aktiven Einheiten an.
        /// </summary>
        public int GetAnzahlEinheiten()
        {
            try
            {
                return m_UebertragungsListe.Count;
            }
            catch (InvalidOperationException e)
            {
                Logger.Error("GetAnzahlEinheiten() - InvalidOperationException\n"+e.StackTrace );
                return 0;
            }
        }

        /// <summary>
        /// Gibt die Anzahl der aktiven Einheiten für das Modul mit der angegebenen Adresse an.
        /// </summary>
        public int GetAnzahlEinheiten(int modulAdresse)
        {
            try
            {
                int count = 0;
                // Enumerates without the list lock. A concurrent change makes the enumerator throw
                // InvalidOperationException, which is reported as 0.
                foreach (RenveniaUebertragungsEinheit _UE in m_UebertragungsListe)
                {
                    if (_UE.m_Auftrag.AuftragsModulAdresse == modulAdresse)
                    {
                        count++;
                    }
                }
                return count;
            }
            catch (InvalidOperationException e)
            {
                Logger.Error("GetAnzahlEinheiten() - InvalidOperationException\n"+e.StackTrace );
                return 0;
            }
        }


        /// <summary>
        /// Hier wird die aktuell empfangene Anzahl Bytes aller Übertragungseinheiten aufsummiert.
        /// </summary>
        private long GetAnzahlBytesReceivedAktuell()
        {
            // Bytes of units still running, read under the list lock.
            long count = 0;
            lock (m_UebertragungsListe)
            {
                foreach (RenveniaUebertragungsEinheit _UE in m_UebertragungsListe)
                {
                    count += _UE.m_BytesReceived;
                }
            }

            return count;
        }


        /// <summary>
        /// Pusht die vom Empfänger empfangene Anzahl an übertragenen Bytes ins System. Diese werden dann für die Berechnung des Datendurchsatzes benötigt
        /// </summary>
        private void PushAnzahlReceivedBytes(long ReceivedBytes)
        {
            // Saturating add: the total is clamped at Int64.MaxValue instead of wrapping negative.
            if ((Int64.MaxValue - m_ReceivedByteProIntervall) > ReceivedBytes)
            {
                m_ReceivedByteProIntervall += ReceivedBytes;
            }
            else
            {
                m_ReceivedByteProIntervall = Int64.MaxValue;
            }
        }

        /// <summary>
        /// Diese Variable stellt die Anzahl der Receiveten Bytes der bereits abgeschlossenen Übertragungseinheiten bereit.
        /// Sie wird verwendet bei der Berechnung darf nur nach der noch laufenden Übertragungseinheiten angehängt werden
        /// </summary>
        private long m_ReceivedByteProIntervall = 0;

        /// <summary>
        /// Gibt die Anzahl der bereits abgeschlossenen Übertragungseinheiten in Bytes zurück.
        /// </summary>
        private long GetAnzahlReceivedBytesAbgeschlossen()
        {
            return m_ReceivedByteProIntervall;
        }

        /// <summary>
        /// Die Zeit zu der die letzte Messung begann
        /// </summary>
        private DateTime m_StartzeitMessung = DateTime.Now;
        private double m_MittlererDatendurchsatz = 0;
        private double m_SpitzenwertDatendurchsatz = 0;

        /// <summary>
        /// Berechnet den mittleren aktuellen Datendurchsatz in Bytes pro Sekunde
        /// </summary>
        private void DatendurchsatzBerechnen()
        {
            //Aktuelle Delta T nach Messung bestimmen
            long AktReceivedBytes = GetAnzahlReceivedBytesAbgeschlossen() + GetAnzahlBytesReceivedAktuell();
            // The actual elapsed time is measured rather than assuming the sleep interval. For
            // example, 30000 bytes over 3.0 s gives 10000 bytes per second.
            TimeSpan MessDauer = DateTime.Now - m_StartzeitMessung;

            //Packe die noch laufenden Übertragungseinheiten an den bereits abgeschlossenen vorbei
            m_ReceivedByteProIntervall = 0;

            // Messintervall startzeit neu bestimmen
            m_StartzeitMessung = DateTime.Now;

            // Mittelwert errechnen und als Datendurchsatz ablegen
            if (MessDauer.TotalSeconds > 0)
            {
                m_MittlererDatendurchsatz = AktReceivedBytes / MessDauer.TotalSeconds;
            }
            // The peak only ever rises. It only goes back to 0 through
            // ResetMaximalenDatendurchsatz.
            PushMaximalDurchsatz(m_MittlererDatendurchsatz);
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Maximaldurchsatz aus den Statistik-Messungen berechnet werden soll
        /// </summary>
        private void PushMaximalDurchsatz(double Durchsatz)
        {
            if (Durchsatz > m_SpitzenwertDatendurchsatz)
            {
                m_SpitzenwertDatendurchsatz = Durchsatz;
            }
        }

        /// <summary>
        /// Wenn die Statistik gelöscht werden sollen
        /// </summary>
        public void ResetMaximalenDatendurchsatz()
        {
            m_SpitzenwertDatendurchsatz = 0;
        }

        /// <summary>
        /// Gibt den Bisher maximalen der Statistics an
        /// </summary>
        public double GetMaximalenDatendurchsatz()
        {
            return m_SpitzenwertDatendurchsatz;
        }

        /// <summary>
        /// Gibt den mittleren Datendurchsatz der eingegangenen Übertragungseinheiten zurück
        /// </summary>
        public double GetDatenduchsatz()
        {
            return m_MittlererDatendurchsatz;
        }
    }
}
