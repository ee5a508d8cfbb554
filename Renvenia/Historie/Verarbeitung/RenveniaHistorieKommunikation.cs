using Renvenia.Historie.Verarbeitung;
using System.Collections.Generic;

namespace Renvenia.Historie.Verarbeitung
{
    /// <summary>
    /// Die Kommunikation mit der Anwendung erfolgt auf einem eigenen Thread, damit sich die UI nicht aufhängt
    /// </summary>
    public class RenveniaHistorieKommunikation
    {
        System.Threading.Thread m_WorkThreat;
        LinkedList<RenveniaHistorieKommunikationsAuftrag> m_Auftragsliste = new LinkedList<RenveniaHistorieKommunikationsAuftrag>();
        bool m_bRunArbeitsschleife = true;

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        public RenveniaHistorieKommunikation()
        {
            System.Threading.ThreadStart threatMethod = new System.Threading.ThreadStart(Work);
            this.m_WorkThreat = new System.Threading.Thread(threatMethod);
            this.m_WorkThreat.Name = "HistorieKommunikation";
            this.m_WorkThreat.IsBackground = true;    // endet mit dem Programm
            this.m_WorkThreat.Start();
        }

        /// <summary>
        /// Hänge einen neuen Kommunikations-Auftrag an die KomunikationsQueue an
        /// </summary>
        /// <param name="KommAuftrag">KommunikationsAuftrag</param>
        public void PushAuftrag(RenveniaHistorieKommunikationsAuftrag KommAuftrag)
        {
            // This uses the same lock as the work loop, so adding a job never disturbs a running
            // enumeration.
            lock (this.m_Auftragsliste)
            {
                this.m_Auftragsliste.AddLast(KommAuftrag);
            }
        }

        /// <summary>
        /// Arbeitfunktionen des Komunikations-Threads Diese Abfrage wird alle 125 ms gestartet, ab allen Aufträgen, die im Init-Start aktiv sind, wird die Kommunikation angestossen,
        /// für die Aufträge, die sich in Status finished befinden. Werden diese aus der Liste entfernt
        /// d.h. neuer Auftrag, d.h. kommunikationsauftrag durchführen 
        /// </summary>
        private void Work() // das ist der Thread
        {
            while (m_bRunArbeitsschleife)
            {
                // The lock is held for the whole pass, so PushAuftrag and Close wait until the
                // pass ends. StartKommunikation also runs inside this lock.
                lock (this.m_Auftragsliste)
                {
                    if (this.m_Auftragsliste.Count > 0)
                    {
                        foreach (RenveniaHistorieKommunikationsAuftrag KommAuftrag in this.m_Auftragsliste)
                        {
                            // Jobs that are still sending or polling are skipped. Each job is
                            // started here only once; later restarts come from its own status
                            // handlers.
                            if (KommAuftrag.Status == RenveniaHistorieKommunikationsAuftrag.KommunikationsStatus.Init)
                            {
                                KommAuftrag.StartKommunikation();
                            }
                            else
                            {
                                if (KommAuftrag.Status == RenveniaHistorieKommunikationsAuftrag.KommunikationsStatus.Fertig)
                                {
                                    // Removing from the list ends the enumeration, so the loop
                                    // must break here. At most one finished job is dropped per
                                    // pass. Others are removed in later passes, 125 ms apart.
                                    this.m_Auftragsliste.Remove(KommAuftrag);
                                    break;
                                }
                            }
                        }
                    }
                }
                System.Threading.Thread.Sleep(125);
            }
        }
        /// <summary>
        /// Closemethode der Threadverarbeitung. Oberste Schleife wird verlassen, der Thread beendet und die Auftragsliste geleert
        /// </summary>
        public void Close()
        {
            // The loop sees this at its next check, after at most one pass and one 125 ms sleep.
            this.m_bRunArbeitsschleife = false;
            this.m_WorkThreat = null;
            lock (this.m_Auftragsliste)     // der Thread kann die Liste gerade bearbeiten
            {
                this.m_Auftragsliste.Clear();
            }

        }
    }
}
