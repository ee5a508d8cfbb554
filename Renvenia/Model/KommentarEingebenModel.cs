/*
 * Holds a single text reference in the text module, group 206. modulAdresse only reaches the base
 * constructor and is not used in the identifier.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
namespace Renvenia.Model
{
    public class KommentarEingebenModel : IdentifierBasedModel
    {
        public KommentarEingebenModel(int modulAdresse) : base(modulAdresse)
        {
            this.PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                { "KommentarEingabeText",            new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 206, 0, 0, 0)) },
            };

        }
        /// <summary>
        /// Returns the one entry; its key must match the constructor's key exactly.
        /// </summary>
        public RenveniaIdWertPaar KommentarEingabeText
        {
            get { return PropertyDictionary["KommentarEingabeText"]; }
        }
    }
}
