using Renvenia.RenveniaBasics;

namespace Renvenia.Historie
{
    /// <summary>
    /// Beinhaltet die Attribute einer Binaergaruppe.
    /// Attribut: Alarmsignalisierung, 1 = zu signalisieren                          1
    /// </summary>
    public class RenveniaSchreiberBinaerAttribute : RenveniaBitfeld
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public RenveniaSchreiberBinaerAttribute() : base() { }
        
        /// <summary>
        /// Konstruktor mit ulong-Wert
        /// </summary>
        /// <param name="bitfeld"></param>
        public RenveniaSchreiberBinaerAttribute(ulong bitfeld) : base(bitfeld) { }

        /// <summary>
        /// True as soon as any bit is set; a value of zero means the group has no attributes.
        /// </summary>
        public bool hasAttributs
        { 
            get
            {
                return (this.Dezimalwert != 0);
            }
        }

        /// <summary>
        /// Alarm signalling attribute, read at position 1; set means the alarm is to be signalled.
        /// </summary>
        public bool BinaerAlarm
        {
            get
            {
                return this.GetBitAtDezimalwert(1);
            }
        }
    }
}
