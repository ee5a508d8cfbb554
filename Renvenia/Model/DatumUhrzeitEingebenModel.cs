/*
 * Supplies three text entries, SuchenText, UhrzeitText and DatumText, for the bound control. All
 * come from the constructor's module address with the same first four identifier arguments and
 * differ only in the last: 43, 32 and 8.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    public class DatumUhrzeitEingebenModel : IdentifierBasedModel
    {
        public DatumUhrzeitEingebenModel(int modulAdresse)
            : base(modulAdresse)
        {
            // Unlike the label texts in the other models, these are not addressed to
            // HandleTexte.ModulAdresseTexte.
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                {  "SuchenText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 43)) },
                {  "UhrzeitText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 32)) },
                {  "DatumText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 8)) },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public RenveniaIdWertPaar SuchenText { get { return PropertyDictionary["SuchenText"]; } }

        public RenveniaIdWertPaar UhrzeitText { get { return PropertyDictionary["UhrzeitText"]; } }

        public RenveniaIdWertPaar DatumText { get { return PropertyDictionary["DatumText"]; } }

        #endregion
    }
}
