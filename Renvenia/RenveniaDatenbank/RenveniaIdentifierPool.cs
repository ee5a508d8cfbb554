using System.Collections.Generic;
using System.Threading;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaKommunikation;

namespace Renvenia.RenveniaDatenbank
{
    /// <summary>
    /// Klasse zur Zwischenspeicherung von Anfragen der Indentifier
    /// </summary>
    public class RenveniaIdentifierPool
    {
        // die doppelt verlinkt Liste kann 0 bis n Identifier aufnehmen
        private LinkedList<RenveniaPoolEintrag> m_IdPool = new LinkedList<RenveniaPoolEintrag>();

        /// <summary>
        /// Beim Instanzieren wird je ein Thread gestartet der den Inhalt zwischenladet
        /// </summary>
        public RenveniaIdentifierPool()
        {
            // No worker thread is started inside the designer.
            if (!System.ComponentModel.DesignerProperties.IsInDesignTool)
            {
                RenveniaPoolIdentifierToAuftrag myPoolAuftraegeWorker = new RenveniaPoolIdentifierToAuftrag(this);
                ThreadStart pStarter = new ThreadStart(myPoolAuftraegeWorker.threadWorker);
                Thread myDbAuftragsVerteilerThread = new Thread(pStarter);
                myDbAuftragsVerteilerThread.Name = "RenveniaPoolIdentifierToAuftrag";
                // A background thread does not keep the process alive when the application ends.
                myDbAuftragsVerteilerThread.IsBackground = true;
                
                myDbAuftragsVerteilerThread.Start();
            }
        }

        /// <summary>
        /// Fuegt der verlinkten Liste einen Identifier an
        /// </summary>
        /// <param name="id"></param>
        public void PushId(RenveniaIdWertPaar id)
        {
            Monitor.Enter(this);
            // Monitor is re-entrant, so IdVorhanden can take the same lock again here. The check
            // covers entries already in work too, so an Id is never in the pool twice.
            if (!IdVorhanden(id))
            {
                m_IdPool.AddLast(new RenveniaPoolEintrag(id));
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Nimmt den ersten freien Identifier aus dem Pool
        /// und gibt ihn zurück
        /// </summary>
        /// <returns></returns>
        public RenveniaIdWertPaar TakeId()
        {
            // Returns null when every entry is already in work or the pool is empty. The taken
            // entry stays in the list, marked as in work, until RemoveId.
            Monitor.Enter(this);
            RenveniaIdWertPaar myID = null;
            foreach (RenveniaPoolEintrag item in m_IdPool)
            {
                if (!item.IsInAuftrag())
                {
                    myID = item.Id2Auftrag();
                    break;
                }
            }
            Monitor.Exit(this);
            return myID;
        }

        /// <summary>
        /// Löscht einen bestimmten Id aus dem Pool
        /// </summary>
        /// <param name="id"></param>
        public void RemoveId(RenveniaIdWertPaar id)
        {
            Monitor.Enter(this);
            foreach (RenveniaPoolEintrag item in m_IdPool)
            {
                // The loop breaks right after removing, so the enumerator is not advanced past the
                // modified list.
                if (item.IsId(id))
                {
                    m_IdPool.Remove(item);
                    break;
                }
            }
            Monitor.Exit(this);
        }

        #region interne Methoden

        //Getter für die freien ids im Pool
        public int AnzahlFreierIds
        {
            get
            {
                Monitor.Enter(this);
                int iAnzahl = 0;
                foreach (RenveniaPoolEintrag item in m_IdPool)
                {
                    // Counts only entries not yet handed to an order; entries in work do not make
                    // the pool look busy.
                    if (!item.IsInAuftrag())
                    {
                        iAnzahl++;
                    }
                }
                Monitor.Exit(this);
                return iAnzahl;
            }
        }

        //Ergibt wahr wenn im Pool ein Id ist der bearbeitet werden kann
        public bool SindIdsImPool
        {
            get
            {
                if (AnzahlFreierIds > 0)
                {
                    return true;
                }
                return false;
            }
        }

        //testet ob die Id im Pool vorhanden ist
        private bool IdVorhanden(RenveniaIdWertPaar id)
        {
            bool bGefunden = false;
            Monitor.Enter(this);
            foreach (RenveniaPoolEintrag item in m_IdPool)
            {
                if (item.IsId(id))
                {
                    bGefunden=true;
                    break;
                }
            }
            Monitor.Exit(this);
            return bGefunden;
        }

        //loescht den gesamten id-Pool
        private void ClearPool()
        {
            Monitor.Enter(this);

            m_IdPool.Clear();
            
            Monitor.Exit(this);
        }

        #endregion
    }

    /// <summary>
    /// Klasse die die Id & wert Paare im Pool verwaltet
    /// </summary>
    public class RenveniaPoolEintrag
    {
        RenveniaIdWertPaar m_IdWert;                //Speichert das Id/wert Paar
        bool m_IdInAuftrag=false;               //ergibt wahr wenn die Id schon verpackt und verschickt wurde

        public RenveniaPoolEintrag(RenveniaIdWertPaar IdWert)
        {
            m_IdWert = new RenveniaIdWertPaar(IdWert);
        }

        /// <summary>
        /// Marks the entry as in work. TakeId skips it from now on, but it still blocks duplicates
        /// in PushId.
        /// </summary>
        public RenveniaIdWertPaar Id2Auftrag()
        {
            m_IdInAuftrag=true;
            return m_IdWert;
        }

        public bool IsId(RenveniaIdWertPaar VergleichsId)
        {
            if (m_IdWert.Id == VergleichsId.Id)
            {
                return true;
            }
            return false;
        }

        public bool IsInAuftrag()
        {
            return m_IdInAuftrag;
        }

        public override string ToString()
        {
            string strTmp;
            strTmp = m_IdWert.Id.ToString() + " ";
            if (m_IdInAuftrag)
            {
                strTmp += "[im Auftrag]";
            }
            else
            {
                strTmp += "[frei]";
            }
            return strTmp;
        }


    }
}
