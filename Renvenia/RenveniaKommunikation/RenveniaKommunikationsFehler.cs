/*
 * Records one failed communication job as the job object, the transfer's completion arguments and
 * the local time this record was built; the watchdog timeout path in the transfer unit passes null
 * for the arguments.
 */
using System;
using System.ComponentModel;


using Renvenia.RenveniaBasics;

namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Klasse, um einen Fehler im RenveniaKommunikationsAuftrag abzuspeichern.
    /// </summary>
    public class RenveniaKommunikationsFehler
    {
        #region member

        private RenveniaKommunikationsAuftrag m_FehlerhafterAuftrag;
        public RenveniaKommunikationsAuftrag FehlerhafterAuftrag
        {
            get { return m_FehlerhafterAuftrag; }
            private set { m_FehlerhafterAuftrag = value; }
        }

        /// <summary>
        /// Typed as the base AsyncCompletedEventArgs, so results from both string and stream
        /// downloads fit here; it is null after a timeout.
        /// </summary>
        private AsyncCompletedEventArgs m_WebClientFehler;
        public AsyncCompletedEventArgs Uebertragungsfehler
        {
            get { return m_WebClientFehler; }
            private set { m_WebClientFehler = value; }
        }

        private RenveniaDatumUhrzeit m_AuftrittVomFehlerDatumZeit;
        public RenveniaDatumUhrzeit AuftrittsZeitpunkt
        {
            get { return m_AuftrittVomFehlerDatumZeit; }
            private set { m_AuftrittVomFehlerDatumZeit = value; }
        }

        #endregion

        /// <param name="KommAuftrag">Speichert den fehlerhaften Auftrag ab.</param>
        public RenveniaKommunikationsFehler(RenveniaKommunikationsAuftrag KommAuftrag, AsyncCompletedEventArgs e)
        {
            FehlerhafterAuftrag = KommAuftrag;
            Uebertragungsfehler = e;
            // DateTime.Now gives local time at construction, i.e. when the failure was detected.
            AuftrittsZeitpunkt = new RenveniaDatumUhrzeit( DateTime.Now );
        }
    }
}
