using System;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaKommunikation;

namespace Renvenia.RenveniaDatenbank
{
    /// <summary>
    /// Zugang der Modelle zur Datenbank: liest Werte sofort aus der Datenbank und lässt fehlende Werte
    /// und Prozesswerte über den Identifier-Pool vom Gerät nachladen.
    /// </summary>
    public class RenveniaDatenWaechterSingleton
    {
        /// <summary>
        /// Single shared instance, created when the class is first used; the private constructor
        /// keeps it the only one.
        /// </summary>
        public static readonly RenveniaDatenWaechterSingleton Instance = new RenveniaDatenWaechterSingleton();

        private readonly RenveniaDatenbankSchnittstelle m_Datenbank = new RenveniaDatenbankSchnittstelle();
        private RenveniaIdentifierPool m_IdentifierPool;

        private RenveniaDatenWaechterSingleton()
        {
        }

        public RenveniaDatenbankSchnittstelle GetDatenbankInstanz()
        {
            return m_Datenbank;
        }

        /// <summary>
        /// Füllt das Paar aus der Datenbank. Fehlt der Wert oder ist er ein Prozesswert, wird er beim Gerät
        /// angefordert, sofern dessen Modul bekannt ist; ebenso ein Wert, der vor der letzten Konfigurationsänderung
        /// geladen wurde. Ein fehlender Wert ist ungültig.
        /// </summary>
        public void LeseId(RenveniaIdWertPaar paar)
        {
            // The database fills Wert, validity and stamp only when the Id exists; otherwise the
            // pair keeps its Wert and is only marked invalid below.
            bool vorhanden = m_Datenbank.LeseId(paar);
            if (!vorhanden)
            {
                paar.WertIstGueltig = false;
            }

            // Three reasons to ask the device: the value is missing, it is a process value, or it
            // is a configuration value stamped before the last configuration change. Ids whose
            // module is not in the module table are never requested and simply stay invalid.
            if ((!vorhanden || paar.Id.IsProzesswert() || paar.Stempel.Stempel < m_Datenbank.KonfigurationGueltigAb) && RenveniaModultabelle.Instance.getModul(paar.Id.ModulAdresse) != null)
            {
                // The pool starts its worker thread in its constructor, so it is created lazily
                // under the lock to get exactly one pool and one thread.
                lock (this)
                {
                    if (m_IdentifierPool == null)
                    {
                        m_IdentifierPool = new RenveniaIdentifierPool();
                    }
                }
                // Only the Id matters for the request, so an empty, invalid pair is queued. The
                // pool ignores an Id that is already queued, so repeated reads do not pile up
                // requests.
                m_IdentifierPool.PushId(new RenveniaIdWertPaar(paar.Id, "", null, false));
            }
        }

        /// <summary>
        /// Die Konfiguration des Gerätes hat sich geändert: alle bis jetzt geladenen Werte werden beim nächsten Lesen neu angefordert
        /// </summary>
        public void KonfigurationGeaendert()
        {
            // Values stamped before this moment count as stale. Until the first call the property
            // is DateTime.MinValue, so no value is stale.
            m_Datenbank.KonfigurationGueltigAb = DateTime.Now;
        }

        /// <summary>
        /// Schreibt den Wert nur in die lokale Datenbank
        /// </summary>
        public void SchreibeId(RenveniaIdWertPaar paar)
        {
            SchreibeId(paar, false);
        }

        /// <summary>
        /// Schreibt den Wert in die Datenbank und, wenn anGeraet, auch an das Gerät: jedes Schreiben mit eigenem
        /// RenveniaHttpPost, denn dieser nimmt nur einen Post zur Zeit an
        /// </summary>
        public void SchreibeId(RenveniaIdWertPaar paar, bool anGeraet)
        {
            // The local value is written before the device post, so readers see it even while the
            // post is still running.
            m_Datenbank.SchreibeId(paar);
            if (anGeraet)
            {
                new RenveniaHttpPost().postToDevice(paar);
            }
        }
    }
}
