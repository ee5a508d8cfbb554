using System;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Zeitpunkt, zu dem ein Wert gültig geworden ist
    /// </summary>
    public class RenveniaZeitstempel
    {
        public enum Status
        {
            Gueltig,
            Ungueltig,
            NO_INIT
        }

        private readonly Status m_Status;
        private readonly DateTime m_Stempel;

        /// <summary>
        /// Stempel mit der aktuellen Zeit
        /// </summary>
        public RenveniaZeitstempel()
            : this(Status.Gueltig)
        {
        }

        public RenveniaZeitstempel(Status status)
        {
            m_Status = status;
            // Only Gueltig stamps the current local time. Ungueltig and NO_INIT both get MinValue.
            m_Stempel = (status == Status.Gueltig) ? DateTime.Now : DateTime.MinValue;
        }

        public DateTime Stempel
        {
            get { return m_Stempel; }
        }

        public bool isValid
        {
            get { return m_Status == Status.Gueltig; }
        }

        /// <summary>
        /// Alter des Stempels; ein ungültiger Stempel ist unendlich alt
        /// </summary>
        public TimeSpan Alter
        {
            // An invalid stamp reports TimeSpan.MaxValue rather than Now − MinValue, so it
            // compares as older than any threshold.
            get { return isValid ? DateTime.Now - m_Stempel : TimeSpan.MaxValue; }
        }

        public bool isVeraltet
        {
            // Uses the same threshold as RenveniaTimeComponentBase.Veraltet, but has no exemption
            // for configuration values.
            get { return Alter > RenveniaIdWertPaar.WertVeraltetZeitspanne; }
        }
    }
}
