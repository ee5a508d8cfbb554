using Renvenia.RenveniaBasics;
using System.Collections.Generic;

namespace Renvenia.Model
{
    /// <summary>Mapping-Klasse zwischen dem Identifier (Id) des Gerätes und der Inhalte des Models (View-Model-Controller).</summary>
    /// <remarks>Die zugeordneten Id-Werte müssen in der GeräteDLL entweder immer oder im Event NameDesProzessbild vorliegen</remarks>
    /// <seealso cref="ProzessbildProxy"></seealso> 
    public class SucheErstesFensterModel : IdentifierBasedModel
    {
        /// <summary>
        /// Maps a single value, DiagrammAnzeigen, to object 29 of the given module. The getter
        /// throws if this key is renamed.
        /// </summary>
        public SucheErstesFensterModel(int modulAdresse)
            : base(modulAdresse)
        {
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                { "DiagrammAnzeigen", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 29, 0, 0, 0)) },

            };
        }

        public RenveniaIdWertPaar DiagrammAnzeigen { get { return PropertyDictionary["DiagrammAnzeigen"]; } }
    }
}
