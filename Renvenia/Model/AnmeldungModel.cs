/*
 * Holds eight identifier/value pairs for the bound control. Three label texts are addressed to
 * HandleTexte.ModulAdresseTexte, and five entries are addressed to the module address given to the
 * constructor. Each pair is created once in the constructor and handed out by the read-only
 * property of the same name.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    public class AnmeldungModel : IdentifierBasedModel
    {
        public AnmeldungModel(int modulAdresse)
            : base(modulAdresse)
        {
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                {  "AnmeldungText", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 211, 0, 5, 0)) },
                {  "BenutzernameText", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 10, 0, 1, 0)) },
                {  "PasswortText", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 10, 0, 2, 0)) },
                {  "PasswortAktiv", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 10, 0, 0, 0)) },
                {  "Benutzername", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 10, 0, 1, 0)) },
                {  "Passwort", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 10, 0, 2, 0)) },
                {  "Timeout", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 10, 0, 3, 0)) },
                {  "BenutzernamePasswortFalschText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 2, 25)) },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public RenveniaIdWertPaar AnmeldungText { get { return PropertyDictionary["AnmeldungText"]; } }

        public RenveniaIdWertPaar BenutzernameText { get { return PropertyDictionary["BenutzernameText"]; } }

        public RenveniaIdWertPaar PasswortText { get { return PropertyDictionary["PasswortText"]; } }

        /// <summary>
        /// Each getter indexes the dictionary with a literal key, so renaming a key in the
        /// constructor without changing its getter throws KeyNotFoundException when the control
        /// reads it.
        /// </summary>
        public RenveniaIdWertPaar PasswortAktiv { get { return PropertyDictionary["PasswortAktiv"]; } }
        public RenveniaIdWertPaar Benutzername { get { return PropertyDictionary["Benutzername"]; } }

        public RenveniaIdWertPaar Passwort { get { return PropertyDictionary["Passwort"]; } }

        public RenveniaIdWertPaar Timeout { get { return PropertyDictionary["Timeout"]; } }

        public RenveniaIdWertPaar BenutzernamePasswortFalschText { get { return PropertyDictionary["BenutzernamePasswortFalschText"]; } }

        #endregion
    }
}
