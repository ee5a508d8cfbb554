using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    /// <summary>Mapping-Klasse zwischen dem Identifier (Id) des Gerätes und der Inhalte des Models (View-Model-Controller).</summary>
    /// <remarks>Die zugeordneten Id-Werte müssen in der GeräteDLL entweder immer oder im Event NameDesProzessbild vorliegen</remarks>
    /// <seealso cref="ProzessbildProxy"></seealso> 
    public class ZoomFaktorModel : IdentifierBasedModel
    {

        /// <summary>
        /// ZoomText reads object 128 with last argument 41. It is the same object the status bar
        /// uses for its day and state strings, differing only in that index.
        /// </summary>
        public ZoomFaktorModel(int modulAdresse)
            : base(modulAdresse)
        {
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                { "ZoomText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 41)) },

            };


        }

        public RenveniaIdWertPaar ZoomText { get { return PropertyDictionary["ZoomText"]; } }
    }
}
