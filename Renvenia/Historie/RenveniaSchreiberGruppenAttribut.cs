using System.Windows.Controls;
using System.Windows;
using static Extern.KonfigSystemIO.SystemIO;

using Renvenia.RenveniaBasics;

namespace Renvenia.Historie
{
    /// <summary>
    /// Beinhaltet die Attribute einer Gruppe für einen Zeitstempel
    /// 
    ///GP0 : Betriebsart: 000=normalbetrieb  
    ///                   010=ereignisbetrieb  
    ///                   100=zeitbetrieb  
    ///                   001=ecoart.   
    ///GP1 : undefinierte Zeitstempel-Attribute.
    ///GP1 : undefinierte Erstwert-Attribute.   
    /// </summary>
    public class RenveniaSchreiberGruppenAttribute : RenveniaBitfeld
    {        
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public RenveniaSchreiberGruppenAttribute() : base() { }
        
        /// <summary>
        /// Konstruktor mit ulong-Wert
        /// </summary>
        /// <param name="bitfeld"></param>
        public RenveniaSchreiberGruppenAttribute(ulong bitfeld) : base (bitfeld) { }

        /// <summary>
        /// True as soon as any bit of the value is set.
        /// </summary>
        public bool hasAttributs
        {
            get
            {
                return (this.Dezimalwert != 0);
            }
        }

        /// <summary>
        /// Gibt ein leeres StackPanel für die Icons zurück, bezogen auf den Zeitstempel
        /// </summary>
        public StackPanel getIcons()
        {
            // The panel is returned without children; callers fill it.
            StackPanel pnl = new StackPanel();
            pnl.Orientation = Orientation.Vertical;

            Thickness th = new Thickness();
            th.Bottom = 0;
            th.Left = -2;
            th.Right = 0;
            th.Top = 0;
            
            return pnl;
        }

        /// <summary>
        /// Bit 128 selects eco mode and wins over all other bits. Of 0x20 and 0x40 exactly one must
        /// be set: only 0x40 gives time mode, only 0x20 event mode. Both set or neither set falls
        /// back to normal mode.
        /// </summary>
        public TBetrArt Betriebsart
        {
            get
            {
                TBetrArt tBetriebsart = TBetrArt._normalbtr;
                if (GetBitAtDezimalwert(128))
                {
                    tBetriebsart = TBetrArt._ecoart;
                }
                else
                {
                    if (GetBitAtDezimalwert(0x20) == false && GetBitAtDezimalwert(0x40))
                    {
                        tBetriebsart = TBetrArt._zeitbtr;
                    }
                    else
                    {
                        if (GetBitAtDezimalwert(0x20) && GetBitAtDezimalwert(0x40) == false)
                        {
                            tBetriebsart = TBetrArt._ereignisbtr;
                        }
                    }
                }
                return tBetriebsart;
            }
        }

        /// <summary>
        /// gibt true wenn undefinierte Zeitstempel-Attribute vorliegen
        /// </summary>
        public bool UnbekanntesAttributZeitstempel
        {
            get
            {
                // Bit 512 (0x200) flags unknown timestamp attributes.
                return GetBitAtDezimalwert(512);
            }
        }

        /// <summary>
        /// gibt true wenn undefinierte Erstwert-Attribute vorliegen
        /// </summary>
        public bool UnbekanntesAttributFirstValue
        {
            get
            {
                // Bit 1024 (0x400) flags unknown first-value attributes.
                return GetBitAtDezimalwert(1024);
            }
        }
    }
}
