/*
 * Exposes one batch entry as a fixed set of named identifier-value pairs. The constructor derives
 * every RenveniaIdentifier from the module address and the entry index and stores it in
 * PropertyDictionary, and each property looks its pair up by a key string. The twenty column
 * entries sit in a block of ten consecutive slots per index, where a left column and its right
 * column share a slot and differ in one argument. The picture text entry does not depend on the
 * index at all.
 */
using System.Collections.Generic;

using Renvenia.RenveniaBasics;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    /// <summary>
    /// Dieer Ansicht liegt ein Ereignisbasiertes System zugrunde,
    /// bei der die disjunkte Vereinigung verschiedener Charge-Einträge separat aufgerufen wird.
    /// </summary>
    public class ChargenModel : IdentifierBasedModel
    {
        /// <summary>
        /// modulAdresse is passed to the base and reused in every identifier except the picture
        /// text one; index selects which entry's slots are addressed, directly for the name and
        /// through index * 10 + k for the columns.
        /// </summary>
        public ChargenModel(int modulAdresse, int index)
            : base(modulAdresse)
        {
            #region Ereignisbasiert
            // The keys here are the strings the properties below look up, so renaming a key
            // without renaming its lookup makes that property throw KeyNotFoundException on first
            // access rather than at construction.
            PropertyDictionary = new Dictionary<string,RenveniaIdWertPaar>

                {
                    { "ChargenBildText"                , new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 30, 6, 1,0))},           // Pseudohandle für Texte
                    { "ChargenName"                    , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 86, index, 1,0))},
                    { "LinkeSpalte1"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 0, 0,0))},
                    { "LinkeSpalte2"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 1, 0,0))},
                    { "LinkeSpalte3"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 2, 0,0))},
                    { "LinkeSpalte4"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 3, 0,0))},
                    { "LinkeSpalte5"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 4, 0,0))},
                    { "LinkeSpalte6"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 5, 0,0))},
                    { "LinkeSpalte7"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 6, 0,0))},
                    { "LinkeSpalte8"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 7, 0,0))},
                    { "LinkeSpalte9"                   , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 8, 0,0))},
                    { "LinkeSpalte10"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 9, 0,0))},
                    
                    { "RechteSpalte1"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 0, 1,0))},
                    { "RechteSpalte2"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 1, 1,0))},
                    { "RechteSpalte3"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 2, 1,0))},
                    { "RechteSpalte4"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 3, 1,0))},
                    { "RechteSpalte5"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 4, 1,0))},
                    { "RechteSpalte6"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 5, 1,0))},
                    { "RechteSpalte7"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 6, 1,0))},
                    { "RechteSpalte8"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 7, 1,0))},
                    { "RechteSpalte9"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 8, 1,0))},
                    { "RechteSpalte10"                 , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 175, index * 10 + 9, 1,0))},
                  
                };  // PropertyDictionary, ENDE
            #endregion
        }

        /// <summary>
        /// Built from HandleTexte.ModulAdresseTexte and fixed arguments, so every ChargenModel
        /// returns an equal identifier here, whatever modulAdresse and index it was given.
        /// </summary>
        public RenveniaIdWertPaar ChargenBildText
        {
            get
            {
                return PropertyDictionary["ChargenBildText"];
            }
        }

        /// <summary>
        /// Uses index unscaled as its third argument, unlike the columns: index 3 addresses slot 3
        /// here but slots 30 to 39 for the columns.
        /// </summary>
        public RenveniaIdWertPaar ChargenName
        {
            get
            {
                return PropertyDictionary["ChargenName"];
            }
        }

        /// <summary>
        /// Left column k maps to slot index * 10 + (k - 1) with fourth argument 0; for index 2,
        /// LinkeSpalte1 is slot 20 and LinkeSpalte10 is slot 29, so the blocks of neighbouring
        /// indices do not overlap.
        /// </summary>
        public RenveniaIdWertPaar LinkeSpalte1
        {
            get
            {
                return PropertyDictionary["LinkeSpalte1"];
            }
        }

        /// <summary>
        /// Offset 1 in the block; the getters differ only in the key string, which must equal the
        /// one used in the constructor's initializer.
        /// </summary>
        public RenveniaIdWertPaar LinkeSpalte2
        {
            get
            {
                return PropertyDictionary["LinkeSpalte2"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte3
        {
            get
            {
                return PropertyDictionary["LinkeSpalte3"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte4
        {
            get
            {
                return PropertyDictionary["LinkeSpalte4"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte5
        {
            get
            {
                return PropertyDictionary["LinkeSpalte5"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte6
        {
            get
            {
                return PropertyDictionary["LinkeSpalte6"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte7
        {
            get
            {
                return PropertyDictionary["LinkeSpalte7"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte8
        {
            get
            {
                return PropertyDictionary["LinkeSpalte8"];
            }
        }

        public RenveniaIdWertPaar LinkeSpalte9
        {
            get
            {
                return PropertyDictionary["LinkeSpalte9"];
            }
        }

        /// <summary>
        /// Last slot of the block, index * 10 + 9; an offset of 10 would land on the first slot of
        /// index + 1.
        /// </summary>
        public RenveniaIdWertPaar LinkeSpalte10
        {
            get
            {
                return PropertyDictionary["LinkeSpalte10"];
            }
        }
        
        
        /// <summary>
        /// Right column k uses the same slot as left column k and sets the fourth argument to 1
        /// instead of 0; for index 2, RechteSpalte1 and LinkeSpalte1 both address slot 20.
        /// </summary>
        public RenveniaIdWertPaar RechteSpalte1
        {
            get
            {
                return PropertyDictionary["RechteSpalte1"];
            }
        }

        /// <summary>
        /// Slot index * 10 + 1 with fourth argument 1; for example, index 0 gives slot 1 and index
        /// 5 gives slot 51.
        /// </summary>
        public RenveniaIdWertPaar RechteSpalte2
        {
            get
            {
                return PropertyDictionary["RechteSpalte2"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte3
        {
            get
            {
                return PropertyDictionary["RechteSpalte3"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte4
        {
            get
            {
                return PropertyDictionary["RechteSpalte4"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte5
        {
            get
            {
                return PropertyDictionary["RechteSpalte5"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte6
        {
            get
            {
                return PropertyDictionary["RechteSpalte6"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte7
        {
            get
            {
                return PropertyDictionary["RechteSpalte7"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte8
        {
            get
            {
                return PropertyDictionary["RechteSpalte8"];
            }
        }

        public RenveniaIdWertPaar RechteSpalte9
        {
            get
            {
                return PropertyDictionary["RechteSpalte9"];
            }
        }

        /// <summary>
        /// Like every getter here, returns the pair stored under its key at construction; index is
        /// not kept as a field, so nothing recomputes an identifier afterwards.
        /// </summary>
        public RenveniaIdWertPaar RechteSpalte10
        {
            get
            {
                return PropertyDictionary["RechteSpalte10"];
            }
        }
    }
}
