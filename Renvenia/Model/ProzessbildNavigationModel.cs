/*
 * Gives named access to a fixed set of addressed values for process-picture navigation: one header
 * text, plus an active value and a name value for each of ten slots. The constructor fills
 * PropertyDictionary with one RenveniaIdWertPaar per key. Each pair wraps a RenveniaIdentifier
 * built from the module address and fixed numbers. The read-only properties then fetch entries by
 * the same string keys. Nothing is read or written here; the class only hands out the pairs.
 */
using Renvenia.RenveniaBasics;
using System.Collections.Generic;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    /// <summary>
    /// Inherits from IdentifierBasedModel, which receives the module address and supplies the
    /// PropertyDictionary that the constructor assigns.
    /// </summary>
    public class ProzessbildNavigationModel : IdentifierBasedModel
    {
        /// <summary>
        /// The base constructor runs with modulAdresse before the dictionary is assigned. All slot
        /// identifiers take this address as their first number, so instances built with different
        /// addresses get slot identifiers that differ only there.
        /// </summary>
        public ProzessbildNavigationModel(int modulAdresse)
            : base(modulAdresse)
        {
            // Slot identifiers follow one pattern. The third number is the slot number minus one
            // (0 to 9), and the fourth number is 3 for Aktiv and 4 for Name; for example,
            // Prozessbild4Name becomes (modulAdresse, 90, 3, 4, 0). ProzessbildText instead takes
            // its first and fourth numbers from HandleTexte rather than from modulAdresse. A
            // duplicate key in this initializer throws ArgumentException during construction.
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                { "ProzessbildText", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte,  90, 0,  HandleTexte.ObjektIdFunktionsHeader, 0)) },
                { "Prozessbild1Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 0, 3, 0)) },
                { "Prozessbild2Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 1, 3, 0)) },
                { "Prozessbild3Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 2, 3, 0)) },
                { "Prozessbild4Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 3, 3, 0)) },
                { "Prozessbild5Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 4, 3, 0)) },
                { "Prozessbild6Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 5, 3, 0)) },
                { "Prozessbild7Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 6, 3, 0)) },
                { "Prozessbild8Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 7, 3, 0)) },
                { "Prozessbild9Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 8, 3, 0)) },
                { "Prozessbild10Aktiv", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 9, 3, 0)) },

                { "Prozessbild1Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 0, 4, 0)) },
                { "Prozessbild2Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 1, 4, 0)) },
                { "Prozessbild3Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 2, 4, 0)) },
                { "Prozessbild4Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 3, 4, 0)) },
                { "Prozessbild5Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 4, 4, 0)) },
                { "Prozessbild6Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 5, 4, 0)) },
                { "Prozessbild7Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 6, 4, 0)) },
                { "Prozessbild8Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 7, 4, 0)) },
                { "Prozessbild9Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 8, 4, 0)) },
                { "Prozessbild10Name", new RenveniaIdWertPaar(new RenveniaIdentifier( modulAdresse, 90, 9, 4, 0)) }
            };
        }

        #region properties
        /// <summary>
        /// Each getter indexes the dictionary by a literal key. Renaming a key in the constructor
        /// without changing the matching getter makes that getter throw KeyNotFoundException.
        /// </summary>
        public RenveniaIdWertPaar ProzessbildText { get { return PropertyDictionary["ProzessbildText"]; } }

        /// <summary>
        /// Slots 1 to 10 map to third numbers 0 to 9 with fourth number 3, so Prozessbild1Aktiv is
        /// (modulAdresse, 90, 0, 3, 0).
        /// </summary>
        public RenveniaIdWertPaar Prozessbild1Aktiv { get { return PropertyDictionary["Prozessbild1Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild2Aktiv { get { return PropertyDictionary["Prozessbild2Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild3Aktiv { get { return PropertyDictionary["Prozessbild3Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild4Aktiv { get { return PropertyDictionary["Prozessbild4Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild5Aktiv { get { return PropertyDictionary["Prozessbild5Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild6Aktiv { get { return PropertyDictionary["Prozessbild6Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild7Aktiv { get { return PropertyDictionary["Prozessbild7Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild8Aktiv { get { return PropertyDictionary["Prozessbild8Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild9Aktiv { get { return PropertyDictionary["Prozessbild9Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild10Aktiv { get { return PropertyDictionary["Prozessbild10Aktiv"]; } }

        /// <summary>
        /// Same slot order as the Aktiv getters but with fourth number 4, so Prozessbild10Name is
        /// (modulAdresse, 90, 9, 4, 0).
        /// </summary>
        public RenveniaIdWertPaar Prozessbild1Name { get { return PropertyDictionary["Prozessbild1Name"]; } }
        public RenveniaIdWertPaar Prozessbild2Name { get { return PropertyDictionary["Prozessbild2Name"]; } }
        public RenveniaIdWertPaar Prozessbild3Name { get { return PropertyDictionary["Prozessbild3Name"]; } }
        public RenveniaIdWertPaar Prozessbild4Name { get { return PropertyDictionary["Prozessbild4Name"]; } }
        public RenveniaIdWertPaar Prozessbild5Name { get { return PropertyDictionary["Prozessbild5Name"]; } }
        public RenveniaIdWertPaar Prozessbild6Name { get { return PropertyDictionary["Prozessbild6Name"]; } }
        public RenveniaIdWertPaar Prozessbild7Name { get { return PropertyDictionary["Prozessbild7Name"]; } }
        public RenveniaIdWertPaar Prozessbild8Name { get { return PropertyDictionary["Prozessbild8Name"]; } }
        public RenveniaIdWertPaar Prozessbild9Name { get { return PropertyDictionary["Prozessbild9Name"]; } }
        /// <summary>
        /// An eleventh slot would need both a new constructor key and a getter here, using 10 as
        /// its third number.
        /// </summary>
        public RenveniaIdWertPaar Prozessbild10Name { get { return PropertyDictionary["Prozessbild10Name"]; } }

        #endregion
    }
}
