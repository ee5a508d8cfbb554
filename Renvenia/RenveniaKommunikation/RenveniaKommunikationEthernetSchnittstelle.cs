using System.Windows;
using System.Windows.Controls;


namespace Renvenia.RenveniaKommunikation
{
    /// <summary>
    /// Verwaltut den Zugriff auf die Ethernet-Kommunikation
    /// </summary>
    public class RenveniaKommunikationEthernetSchnittstelle
    {
        /// <summary>
        /// The wrapper only forwards calls to this instance. The constructor does not check for
        /// null, so a null argument only shows up at the first call.
        /// </summary>
        private RenveniaKommunikationEthernet m_rKommEthernet;
        public RenveniaKommunikationEthernet InstanzKommunikationEthernet { get { return m_rKommEthernet; } }
  
        public RenveniaKommunikationEthernetSchnittstelle(RenveniaKommunikationEthernet rKommEthernet)
        {
            this.m_rKommEthernet = rKommEthernet;
        }

        /// <summary>
        /// Anzahl aktiver Übertragungseinheiten
        /// </summary>
        public int GetAnzahlEinheitenGesammt()
        {
            return this.m_rKommEthernet.GetAnzahlEinheiten();
        }


        /// <summary>
        /// Same as the parameterless overload, but the module address is passed through unchanged.
        /// </summary>
        public int GetAnzahlEinheitenGesammt(int modulAdresse)
        {
            return this.m_rKommEthernet.GetAnzahlEinheiten(modulAdresse);
        }

        /// <summary>
        /// Gibt den mittleren Datendurchsatz ab der letzten aufruf zurück
        /// </summary>
        public double GetDatendurchsatz()
        {
            return (this.m_rKommEthernet.GetDatenduchsatz());
        }


        /// <summary>
        /// Gibt den Bisher maximal gemessenen Datendurchsatz zurück
        /// </summary>
        public double GetMaximalenDatenduchsatz()
        {
            return (this.m_rKommEthernet.GetMaximalenDatendurchsatz());
        }


        /// <summary>
        /// Löscht den Maximaldurchsatz
        /// </summary>
        public void ResetMaximalenDurchsatz()
        {
            // Only the stored maximum is reset. The value from GetDatendurchsatz is not touched
            // here.
            this.m_rKommEthernet.ResetMaximalenDatendurchsatz();
        }

    }
}
