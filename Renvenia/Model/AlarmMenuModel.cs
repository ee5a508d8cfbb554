/*
 * Maps three fixed names to identifier/value pairs and exposes each pair through a read-only
 * property for the bound control. All three pairs are addressed to HandleTexte.ModulAdresseTexte
 * rather than to the module address passed in.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    public class AlarmMenuModel : IdentifierBasedModel
    {
        public AlarmMenuModel(int modulAdresse)
            : base(modulAdresse)
        {
            // Keys here must match the strings used by the getters below exactly; a mismatch shows
            // up as a KeyNotFoundException on the first read.
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                {  "AlarmMenuTitel", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 38, 0, 1, 0)) },
                {  "Alarmliste", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 234, 0, HandleTexte.ObjektIdFunktionsHeader, 0)) },
                {  "Ereignisliste", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 236, 0, HandleTexte.ObjektIdFunktionsHeader, 0)) },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public RenveniaIdWertPaar AlarmMenuTitel { get { return PropertyDictionary["AlarmMenuTitel"]; } }

        public RenveniaIdWertPaar Alarmliste { get { return PropertyDictionary["Alarmliste"]; } }

        public RenveniaIdWertPaar Ereignisliste { get { return PropertyDictionary["Ereignisliste"]; } }

        #endregion
    }
}
