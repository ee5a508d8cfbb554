using System;
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaKommunikation;
using Renvenia.RenveniaDatenbank;

namespace Renvenia.RenveniaDatenbank
{
    /// <summary>
    /// Sammelt alle infomationen im Pool ein und verteilt die Auftraege nach Modul
    /// und Abarbeitungsart an die Schnittstelle
    /// </summary>
    public class RenveniaPoolIdentifierToAuftrag
    {
        //Liste zum einsammeln der Auftraege
        private LinkedList<RenveniaKommunikationsAuftragIdentifier> m_AuftragsListeAusIdPool = new LinkedList<RenveniaKommunikationsAuftragIdentifier>();
        private RenveniaIdentifierPool m_PoolReference=null;                                  //Referenz auf den verwendeten Pool
        
        public RenveniaPoolIdentifierToAuftrag(RenveniaIdentifierPool poolReference)
        {
            m_PoolReference = poolReference;
        }

        /// <summary>
        /// Runs for the whole life of the background thread and polls the pool every 100 ms.
        /// </summary>
        public void threadWorker()
        {
            while (true)
            {
                try
                {
                    // Only ArgumentOutOfRangeException, an Id whose module is unknown, is caught
                    // and the loop keeps running; any other exception leaves the loop and ends the
                    // worker.
                    work();
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Hauptmethode im Thread: Holt die Daten vom Pool und verteilt sie an
        /// die richtigen Auftraege
        /// </summary>
        private void work()
        {
            // Drains all free Ids in one pass before anything is sent, so Ids for the same module
            // end up in as few orders as possible.
            while (m_PoolReference.SindIdsImPool)
            {
                RenveniaIdWertPaar idPaar = new RenveniaIdWertPaar(m_PoolReference.TakeId());
                if (idPaar != null)
                {
                    RenveniaModul modul = RenveniaModultabelle.Instance.getModul(idPaar.Id.ModulAdresse);

                    if (modul != null)
                    {
                        // Orders are grouped by the module's BezugsModulAdresse, not by the Id's
                        // own module address.
                        getAuftragsInstanz(modul.BezugsModulAdresse).PushId(idPaar);
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Keinen Kommunikationspartner für die ID " + idPaar.ToString() + " gefunden!");
                    }
                }
            }

            //packen alle Irdentifier in die Auftragscontainer
            FlushAuftraege();
        }

        /// <summary>
        /// Nimmt die Auftraege aus der Auftragsliste und packt sie in den RenveniaKommunikationsVerwaltung-Objekt
        /// </summary>
        private void FlushAuftraege()
        {
            foreach (RenveniaKommunikationsAuftragIdentifier auftrag in m_AuftragsListeAusIdPool)
            {
                //Auftrag zur Kommunikationsverwaltung schicken
                RenveniaKommunikationsVerwaltung.GetSchnittstelle.AddAuftrag(auftrag);
                // The order becomes released for communication only after it has been handed to
                // the communication management.
                auftrag.AuftragsStatus = RenveniaKommunikationsAuftrag.Status.FreigegebenFuerKommunikation;

            }
            // Cleared so the next pass builds new orders; already released orders are never filled
            // again.
            m_AuftragsListeAusIdPool.Clear();
        }

        /// <summary>
        /// Sucht einen Auftrag aus der Liste die auch auf dieses Modul geht und noch nicht voll ist;
        /// gibt es bereits keinen Auftrag dieser Art wird ein neuer Auftrag in die Liste eingetragen
        /// </summary>
        /// <returns></returns>
        private RenveniaKommunikationsAuftragIdentifier getAuftragsInstanz(int iModuladresse)
        {
            RenveniaKommunikationsAuftragIdentifier hAuftrag=null;

            foreach (RenveniaKommunikationsAuftragIdentifier auftrag in m_AuftragsListeAusIdPool)
            {
                // An order for the same module is reused until its status is IstVoll; after that a
                // further order is added for the same module.
                if (auftrag.AuftragsModulAdresse == iModuladresse && auftrag.AuftragsStatus != RenveniaKommunikationsAuftrag.Status.IstVoll)
                {
                    hAuftrag = auftrag;
                    break;
                }
            }
            
            if (hAuftrag==null)
            {
                RenveniaDatenbankSchnittstelle DatenbankReferenz = RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz();
                // The new order gets the pool and the shared database along with the module
                // address.
                hAuftrag = new RenveniaKommunikationsAuftragIdentifier(m_PoolReference, DatenbankReferenz, iModuladresse, true);

                lock (m_AuftragsListeAusIdPool)
                {
                    m_AuftragsListeAusIdPool.AddLast(hAuftrag);
                }
            }
            return hAuftrag;
        }
    }
}
