/*
 * Supplies two labels addressed to HandleTexte.ModulAdresseTexte and, for each of five Chargenbild
 * slots, a Vorhanden entry and a Name entry addressed to the constructor's module address. The
 * slot numbers in the property names run from 1 to 5, while the third identifier argument runs
 * from 0 to 4. As a result, both entries of one slot share the same index. Every property returns
 * the pair built for its key in the constructor.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    public class ChargenBildNavigationsModel : IdentifierBasedModel
    {
        public ChargenBildNavigationsModel(int modulAdresse)
            : base(modulAdresse)
        {
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                {  "ChargenbildAktuellText", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 30, 6, 1, 0)) },
                {  "ChargenAbgeschlossenbildText", new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 30, 7, 1, 0)) },
                {  "Chargenbild1Vorhanden", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 173, 0, 4, 0)) },
                {  "Chargenbild2Vorhanden", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 173, 1, 4, 0)) },
                {  "Chargenbild3Vorhanden", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 173, 2, 4, 0)) },
                {  "Chargenbild4Vorhanden", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 173, 3, 4, 0)) },
                {  "Chargenbild5Vorhanden", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 173, 4, 4, 0)) },
                {  "Chargenbild1Name", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 86, 0, 1, 0)) },
                {  "Chargenbild2Name", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 86, 1, 1, 0)) },
                {  "Chargenbild3Name", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 86, 2, 1, 0)) },
                {  "Chargenbild4Name", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 86, 3, 1, 0)) },
                {  "Chargenbild5Name", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 86, 4, 1, 0)) },
            };
        }

        #region Schnittstellen Properties -> müssen vom Control verwendet werden

        public RenveniaIdWertPaar ChargenbildAktuellText { get { return PropertyDictionary["ChargenbildAktuellText"]; } }

        public RenveniaIdWertPaar ChargenAbgeschlossenbildText { get { return PropertyDictionary["ChargenAbgeschlossenbildText"]; } }

        /// <summary>
        /// Getters look up literal keys, so each string must equal its constructor key exactly, or
        /// the read throws KeyNotFoundException.
        /// </summary>
        public RenveniaIdWertPaar Chargenbild1Vorhanden { get { return PropertyDictionary["Chargenbild1Vorhanden"]; } }
        public RenveniaIdWertPaar Chargenbild2Vorhanden { get { return PropertyDictionary["Chargenbild2Vorhanden"]; } }
        public RenveniaIdWertPaar Chargenbild3Vorhanden { get { return PropertyDictionary["Chargenbild3Vorhanden"]; } }
        public RenveniaIdWertPaar Chargenbild4Vorhanden { get { return PropertyDictionary["Chargenbild4Vorhanden"]; } }
        public RenveniaIdWertPaar Chargenbild5Vorhanden { get { return PropertyDictionary["Chargenbild5Vorhanden"]; } }

        public RenveniaIdWertPaar Chargenbild1Name { get { return PropertyDictionary["Chargenbild1Name"]; } }
        public RenveniaIdWertPaar Chargenbild2Name { get { return PropertyDictionary["Chargenbild2Name"]; } }
        public RenveniaIdWertPaar Chargenbild3Name { get { return PropertyDictionary["Chargenbild3Name"]; } }
        public RenveniaIdWertPaar Chargenbild4Name { get { return PropertyDictionary["Chargenbild4Name"]; } }
        public RenveniaIdWertPaar Chargenbild5Name { get { return PropertyDictionary["Chargenbild5Name"]; } }

        #endregion

    }
}
