/*
 * Binds one entry, SchreiberBildDarstellung, whose identifier depends on the group index given at
 * construction.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class DiagrammAusrichtungAuswahlModel : IdentifierBasedModel
    {
        /// <summary>
        /// Set only in the constructor, so it always matches the index used in the identifier
        /// below.
        /// </summary>
        public int GruppenIndex { get; private set; }

        public DiagrammAusrichtungAuswahlModel(int modulAdresse, int gruppenIndex)
            : base(modulAdresse)
        {
            GruppenIndex = gruppenIndex;

            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                {  "SchreiberBildDarstellung", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 78, gruppenIndex, 4, 0)) },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public RenveniaIdWertPaar SchreiberBildDarstellung { get { return PropertyDictionary["SchreiberBildDarstellung"]; } }

        #endregion
    }
}
