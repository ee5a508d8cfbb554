/*
 * Represents a selector as a RenveniaIdentifier with three additions: parsing from a
 * slash-separated string, classifying the selector by its FunktionsId, and a check against
 * switch-off placeholders. Typ maps fixed FunktionsId ranges onto SelektorTyp, and isAbgeschaltet
 * asks RenveniaSelektorAbgeschaltet whether the selector matches one of its placeholder selectors.
 */
using System;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Diese Klasse repräsentiert einen RENVENIA Selektor. Ein Selektor ist ein wichtiges Hilfsmittel zur
    /// Identifizierung von RENVENIA Funktionsobjekten. Der wesentliche Teil eines Selektors ist der sog.
    /// Identifier.
    /// </summary>
    public class RenveniaSelektor : RenveniaIdentifier
    {

        /// <summary>
        /// Unbekannt is 0, so a default-initialised value means no known type.
        /// </summary>
        public enum SelektorTyp
        {
            Unbekannt = 0,
            Analog = 1,
            Binaer = 2,
            Integer = 3,
            Text = 4
        } ;


#region Konstruktor
        public RenveniaSelektor()
            : base()
        { }
        public RenveniaSelektor(int modulAdr, int fId, int fInst, int oId, int oInst)
            : base(modulAdr, fId, fInst, oId, oInst)
        { }
        /// <summary>
        /// Parsing fills the fields after the base default constructor has run; input with no
        /// usable part leaves the selector marked invalid through SetInvalid.
        /// </summary>
        public RenveniaSelektor(string wert)
        {
            ToRenveniaSelektor(wert);
        }
        public RenveniaSelektor(RenveniaIdentifier id)
            : base(id)
        { }
#endregion

#region Methoden
        public RenveniaSelektor ToRenveniaSelektor(string wert)
        {
            char[] split = { '/' };
            // Only the first non-empty part is parsed and the rest is dropped. Example: "A/B" and
            // "/A/B" both use "A", because empty entries are removed; "" or "///" yields no parts
            // and so an invalid selector.
            string[] parts = wert.Split(split, StringSplitOptions.RemoveEmptyEntries);

            if ((parts.Length > 0) && (!string.IsNullOrEmpty(parts[0])))
            {
                RenveniaIdentifier tmpId = RenveniaIdentifier.ConvertFromString(parts[0]);
                this.ModulAdresse = tmpId.ModulAdresse;
                this.FunktionsId = tmpId.FunktionsId;
                this.FunktionsInstanz = tmpId.FunktionsInstanz;
                this.ObjektId = tmpId.ObjektId;
                this.ObjektInstanz = tmpId.ObjektInstanz;
            }
            else
            {
                // Default: nichts angegeben -> ungültiger Wert
                SetInvalid();
            }

            // Returns this so the call can be chained; the constructor ignores the result.
            return this;
        }


        /// <summary>
        /// The placeholder match compares FunktionsId, FunktionsInstanz, ObjektId and ObjektInstanz
        /// only, so the module address plays no part: a selector with FunktionsId 305 and all other
        /// fields zero counts as switched off on any module.
        /// </summary>
        public bool isAbgeschaltet
        { get {

            //Prüfen, ob der Selektor einem Abschalt-Platzhalter entspricht
            if (RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(this) == true) {
                return true;
            } else {
                return false;
            }

            }
        }


        /// <summary>
        /// Gibt den Selektortyp zurück. 
        /// </summary>
        /// <returns>SelektorTyp</returns>
        public SelektorTyp Typ
        {
            get {
                SelektorTyp tmpTyp = SelektorTyp.Unbekannt;
                bool tmpTypDefekt = true;

                // The ranges are checked one after another and do not overlap, so at most one
                // branch sets the type. Example: 320 gives Binaer, 358 gives Text, and 336 falls
                // in no range and stays Unbekannt. The placeholder FunktionsIds from 337 upward
                // also fall in no range.
                if ((FunktionsId >= 304) && (FunktionsId <= 310))   //analog
                {
                    tmpTyp = SelektorTyp.Analog;
                    tmpTypDefekt = false;
                }
                if ((FunktionsId >= 311) && (FunktionsId <= 331)) //binär
                {
                    tmpTyp = SelektorTyp.Binaer;
                    tmpTypDefekt = false;
                }
                if ((FunktionsId >= 332) && (FunktionsId <= 333)) //integer
                {
                    tmpTyp = SelektorTyp.Integer;
                    tmpTypDefekt = false;
                }
                if (((FunktionsId >= 334) && (FunktionsId <= 335)) || (FunktionsId == 358)) //Text
                {
                    tmpTyp = SelektorTyp.Text;
                    tmpTypDefekt = false;
                }

                if ((FunktionsId >= 452) && (FunktionsId <= 454)) //weitere Felder als Typ Analog
                {
                    tmpTyp = SelektorTyp.Analog;
                    tmpTypDefekt = false;
                }

                if ((FunktionsId >= 455) && (FunktionsId <= 457)) //weitere Felder als Typ Binär
                {
                    tmpTyp = SelektorTyp.Binaer;
                    tmpTypDefekt = false;
                }



                if (tmpTypDefekt)
                {
                    tmpTyp = SelektorTyp.Unbekannt;
                }

                return tmpTyp;
            }
        }


#endregion
    }//class Selektor
}
