using System;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Basisklasse für RenveniaTimeComponents
    /// </summary>
    public abstract class RenveniaTimeComponentBase
    {
        /// <summary>
        /// The threshold is read once from RenveniaIdWertPaar when the type is initialised.
        /// </summary>
        private static readonly TimeSpan VeraltetZeitspanne = RenveniaIdWertPaar.WertVeraltetZeitspanne;

        public RenveniaZeitstempel Zeitstempel { get; protected set; }

        protected bool isKonfigWert { get; set; }

        protected RenveniaTimeComponentBase(RenveniaZeitstempel stempel, bool konfigWert)
        {
            Zeitstempel = stempel;
            isKonfigWert = konfigWert;
        }

        public bool Veraltet
        {
            get
            {
                // im Falle von Konfigurationswerten gibt es keinen Zeitstempel, also handelt es sich
                // in diesem Fall definitiv nicht um einen veralteten Wert
                if (isKonfigWert)
                    return false;

                // An invalid stamp reports TimeSpan.MaxValue as its age. A non-configuration value
                // with an invalid stamp therefore always counts as stale.
                return (Zeitstempel.Alter > VeraltetZeitspanne);
            }
        }
    }

    /// <summary>
    /// Generischer Renvenia-Zeit-Wert: T...type
    /// </summary>
    public class RenveniaTimeComponentT<T> : RenveniaTimeComponentBase
    {
        public T Inhalt { get; private set; }

        /// <summary>
        /// Always marks the value as non-configuration, so it is subject to the staleness check.
        /// </summary>
        public RenveniaTimeComponentT(T tInhalt, RenveniaZeitstempel stempel)
            : base(stempel, false)
        {
            Inhalt = tInhalt;
        }

        public RenveniaTimeComponentT(T tInhalt, RenveniaZeitstempel stempel, bool konfigWert)
            : base(stempel, konfigWert)
        {
            Inhalt = tInhalt;
        }
    }
}
