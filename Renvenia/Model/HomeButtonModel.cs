/*
 * Exposes three home-button entries for a module as identifier-value pairs looked up by key.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class HomeButtonModel : IdentifierBasedModel
    {
        public HomeButtonModel(int modulAdresse)
            : base(modulAdresse)
        {
            // The three entries share the module address, second argument 31 and slot 0, and
            // differ only in the fourth argument: 0, 1 and 2. Nothing here depends on an index, so
            // every instance for the same module builds equal identifiers.
            PropertyDictionary = new Dictionary<string,RenveniaIdWertPaar>
                {
                    { "HomeButtonAktiv"                , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 31, 0, 0,0 ))},
                    { "HomeButtonAnsicht"              , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 31, 0, 1,0 ))},
                    { "HomeButtonAnsichtIndex"         , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 31, 0, 2,0 ))},
                };
        }

        #region Referenzierbare Eigenschaften

        public RenveniaIdWertPaar HomeButtonAktiv
        {
            get
            {
                return PropertyDictionary["HomeButtonAktiv"];
            }
        }

        public RenveniaIdWertPaar HomeButtonAnsicht
        {
            get
            {
                return PropertyDictionary["HomeButtonAnsicht"];
            }
        }

        public RenveniaIdWertPaar HomeButtonAnsichtIndex
        {
            get
            {
                return PropertyDictionary["HomeButtonAnsichtIndex"];
            }
        }

        #endregion
    }
}
