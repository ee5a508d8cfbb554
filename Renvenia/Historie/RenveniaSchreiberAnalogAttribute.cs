using Renvenia.RenveniaBasics;

namespace Renvenia.Historie
{
    /// <summary>
    /// Beinhaltet die Attribute eines Analogkanals.
    /// Attribut: Alarm 1 aktiv                                                      1
    /// Attribut: Alarm 2 aktiv                                                      2
    /// </summary>
    public class RenveniaSchreiberAnalogAttribute : RenveniaBitfeld
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public RenveniaSchreiberAnalogAttribute() : base() { }

        /// <summary>
        /// Konstruktor mit ulong-Wert
        /// </summary>
        /// <param name="bitfeld"></param>
        public RenveniaSchreiberAnalogAttribute(ulong bitfeld) : base(bitfeld) { }

        public bool AnalogAlarmEins
        {
            get
            {
                // Tested through the decimal value 1 listed in the class summary.
                return this.GetBitAtDezimalwert(1);
            }
        }

        public bool AnalogAlarmZwei
        {
            get
            {
                // Tested through the decimal value 2 listed in the class summary.
                return this.GetBitAtDezimalwert(2);
            }
        }
    }
}
