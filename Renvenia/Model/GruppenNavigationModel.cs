/*
 * Exposes one navigation group: the constructor stores the group index and derives all identifiers
 * from the module address and that index, and each property returns the pair stored under its key.
 * Status and name address the group slot itself, while the six analog and six binary channel
 * selectors each use a six-wide block of slots per group.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class GruppenNavigationModel : IdentifierBasedModel
    {
        /// <summary>
        /// Has a private setter and is set only in the constructor, so it always matches the index
        /// the identifiers were built from.
        /// </summary>
        public int GruppenIndex { get; private set; }

        public GruppenNavigationModel(int modulAdresse, int gruppenIndex)
            : base(modulAdresse)
        {
            GruppenIndex = gruppenIndex;

            // Channel k of group g uses slot g * 6 + (k - 1): group 3 gives slots 18 to 23 and
            // group 4 starts at 24, so groups do not overlap. Analog and binary selectors share
            // these slot numbers and differ in the second argument, 83 versus 84.
            PropertyDictionary = new Dictionary<string,RenveniaIdWertPaar>
                {
                    { "GruppenStatus"                  , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 77, gruppenIndex, 0,0 ))},
                    { "GruppenBezeichnung"             , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 77, gruppenIndex, 1,0 ))},
                    { "Analogkanal1Selektor"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, gruppenIndex * 6+0, 0,0 ))},
                    { "Analogkanal2Selektor"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, gruppenIndex * 6+1, 0,0 ))},
                    { "Analogkanal3Selektor"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, gruppenIndex * 6+2, 0,0 ))},
                    { "Analogkanal4Selektor"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, gruppenIndex * 6+3, 0,0 ))},
                    { "Analogkanal5Selektor"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, gruppenIndex * 6+4, 0,0 ))},
                    { "Analogkanal6Selektor"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, gruppenIndex * 6+5, 0,0 ))},
                    { "Binerkanal1Selektor"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, gruppenIndex * 6+0, 0,0 ))},
                    { "Binerkanal2Selektor"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, gruppenIndex * 6+1, 0,0 ))},
                    { "Binerkanal3Selektor"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, gruppenIndex * 6+2, 0,0 ))},
                    { "Binerkanal4Selektor"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, gruppenIndex * 6+3, 0,0 ))},
                    { "Binerkanal5Selektor"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, gruppenIndex * 6+4, 0,0 ))},
                    { "Binerkanal6Selektor"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, gruppenIndex * 6+5, 0,0 ))},
                };
        }

        #region Referenzierbare Eigenschaften

        /// <summary>
        /// GruppenStatus and GruppenBezeichnung both use the unscaled group index with second
        /// argument 77 and differ in the fourth argument, 0 versus 1.
        /// </summary>
        public RenveniaIdWertPaar GruppenStatus
        {
            get
            {
                return PropertyDictionary["GruppenStatus"];
            }
        }

        public RenveniaIdWertPaar GruppenBezeichnung
        {
            get
            {
                return PropertyDictionary["GruppenBezeichnung"];
            }
        }

        /// <summary>
        /// Slot gruppenIndex * 6 + 0 with second argument 83; for group 0 this is slot 0, for group
        /// 2 slot 12.
        /// </summary>
        public RenveniaIdWertPaar Analogkanal1Selektor
        {
            get
            {
                return PropertyDictionary["Analogkanal1Selektor"];
            }
        }

        public RenveniaIdWertPaar Analogkanal2Selektor
        {
            get
            {
                return PropertyDictionary["Analogkanal2Selektor"];
            }
        }

        public RenveniaIdWertPaar Analogkanal3Selektor
        {
            get
            {
                return PropertyDictionary["Analogkanal3Selektor"];
            }
        }

        public RenveniaIdWertPaar Analogkanal4Selektor
        {
            get
            {
                return PropertyDictionary["Analogkanal4Selektor"];
            }
        }

        public RenveniaIdWertPaar Analogkanal5Selektor
        {
            get
            {
                return PropertyDictionary["Analogkanal5Selektor"];
            }
        }

        /// <summary>
        /// Last analog slot, gruppenIndex * 6 + 5; a seventh channel at offset 6 would fall on the
        /// next group's first slot.
        /// </summary>
        public RenveniaIdWertPaar Analogkanal6Selektor
        {
            get
            {
                return PropertyDictionary["Analogkanal6Selektor"];
            }
        }
        
        /// <summary>
        /// Same slot as Analogkanal1Selektor but with second argument 84; the key spelling
        /// Binerkanal must match the initializer exactly, or the getter throws
        /// KeyNotFoundException.
        /// </summary>
        public RenveniaIdWertPaar Binerkanal1Selektor
        {
            get
            {
                return PropertyDictionary["Binerkanal1Selektor"];
            }
        }

        public RenveniaIdWertPaar Binerkanal2Selektor
        {
            get
            {
                return PropertyDictionary["Binerkanal2Selektor"];
            }
        }

        public RenveniaIdWertPaar Binerkanal3Selektor
        {
            get
            {
                return PropertyDictionary["Binerkanal3Selektor"];
            }
        }

        public RenveniaIdWertPaar Binerkanal4Selektor
        {
            get
            {
                return PropertyDictionary["Binerkanal4Selektor"];
            }
        }

        public RenveniaIdWertPaar Binerkanal5Selektor
        {
            get
            {
                return PropertyDictionary["Binerkanal5Selektor"];
            }
        }

        /// <summary>
        /// Slot gruppenIndex * 6 + 5 with second argument 84, for example slot 17 for group 2.
        /// </summary>
        public RenveniaIdWertPaar Binerkanal6Selektor
        {
            get
            {
                return PropertyDictionary["Binerkanal6Selektor"];
            }
        }

        #endregion
    }
}
