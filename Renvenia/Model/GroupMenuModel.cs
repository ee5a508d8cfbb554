/*
 * Exposes one group-menu text entry whose identifier is built from the text module address and
 * HandleTexte.ObjektIdFunktionsHeader, so modulAdresse reaches only the base class.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    public class GroupMenuModel : IdentifierBasedModel
    {
        public GroupMenuModel(int modulAdresse)
            : base(modulAdresse)
        {
            // GruppenText is the same for every instance; its key must match the lookup in the
            // property below.
            PropertyDictionary = new Dictionary<string,RenveniaIdWertPaar>
                {
                    { "GruppenText"                    , new RenveniaIdWertPaar(
                        new RenveniaIdentifier(
                            HandleTexte.ModulAdresseTexte, 
                            76, 
                            0, 
                            HandleTexte.ObjektIdFunktionsHeader,
                            0
                            )
                        )
                    },                     // Pseudohandle für Texte
                };
        }

        public RenveniaIdWertPaar GruppenText
        {
            get
            {
                return PropertyDictionary["GruppenText"];
            }
        }
    }
}
