/*
 * Maps named settings of one module to fixed identifiers and exposes each one as a read-only
 * property. The constructor fills a string-keyed dictionary once. It builds every identifier from
 * a module address plus four integers. After that, each property only looks up its own key. Most
 * entries use the module address passed in, while the text entries use
 * HandleTexte.ModulAdresseTexte, so those stay the same whatever address the model is built with.
 * No property reads or writes a device value itself; each hands back the identifier-value pair for
 * the caller to work with.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Renvenia.SoltaLor;
using Extern.Zugriffsfunktionen;


namespace Renvenia.Model
{
   /// <summary>
   /// Declares no fields of its own; the class body is a fixed key table assigned to the inherited
   /// PropertyDictionary plus one accessor per key.
   /// </summary>
   public class NavigationModel : IdentifierBasedModel
   {
        /// <summary>
        /// The module address goes to the base constructor first and is then reused for every
        /// non-text identifier below, so two instances built with different addresses differ in
        /// exactly those entries. Because the dictionary is assigned after base(modulAdresse)
        /// returns, any value the base constructor stored in PropertyDictionary is replaced.
        /// </summary>
        public NavigationModel(int modulAdresse)
            : base( modulAdresse )
        {
            // The collection initializer calls Add for each pair, so a repeated key throws
            // ArgumentException while the model is being built rather than later. Every property
            // below indexes this dictionary with a string literal, so a key renamed here without
            // renaming its lookup fails only when that property is read, with
            // KeyNotFoundException. Each RenveniaIdentifier takes a module address followed by
            // four integers; related entries share the second value and differ in the later ones.
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
               { "DiagrammAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 0, 0)) },
               { "DigitalDiagrammAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 1, 0)) },
               { "BargraphBildAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 2, 0)) },
               { "TextbildAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 3, 0)) },
               { "ProzessbildAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 4, 0)) },
               { "ZaehlerIntegratorbildAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 7, 0)) },
               { "ChargenbildAnzeigen", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 29, 0, 6, 0)) },
               { "DiagrammText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 1, 1, 0)) },
               { "DigitalDiagrammText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 2, 1, 0)) },
               { "BargraphBildText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 5, 1, 0)) },
               { "TextbildText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 3, 1, 0)) },
               { "ProzessbildText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 4, 1, 0)) },
               { "ZaehlerIntegratorbildText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 9, 1, 0)) },
               { "ChargenbildText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 6, 1, 0)) },
               { "ChargenAbgeschlossenbildText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 30, 7, 1, 0)) },
               { "KommentareingabeText", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 206, 0, 0, 0)) },
               { "RegistrierungOptionVorhanden", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 0, 0, 11, 2)) },
               
               { "Zaehler1Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 0, 3, 0)) },
               { "Zaehler2Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 1, 3, 0)) },
               { "Zaehler3Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 2, 3, 0)) },
               { "Zaehler4Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 3, 3, 0)) },
               { "Zaehler5Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 4, 3, 0)) },
               { "Zaehler6Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 5, 3, 0)) },
               { "Zaehler7Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 6, 3, 0)) },
               { "Zaehler8Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 7, 3, 0)) },
               { "Zaehler9Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 8, 3, 0)) },
               { "Zaehler10Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 9, 3, 0)) },
               { "Zaehler11Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 10, 3, 0)) },
               { "Zaehler12Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 11, 3, 0)) },
               { "Zaehler13Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 12, 3, 0)) },
               { "Zaehler14Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 13, 3, 0)) },
               { "Zaehler15Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 14, 3, 0)) },
               { "Zaehler16Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 15, 3, 0)) },
               { "Zaehler17Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 16, 3, 0)) },
               { "Zaehler18Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 17, 3, 0)) },
               { "Zaehler19Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 18, 3, 0)) },
               { "Zaehler20Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 19, 3, 0)) },
               { "Zaehler21Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 20, 3, 0)) },
               { "Zaehler22Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 21, 3, 0)) },
               { "Zaehler23Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 22, 3, 0)) },
               { "Zaehler24Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 23, 3, 0)) },
               { "Zaehler25Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 24, 3, 0)) },
               { "Zaehler26Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 25, 3, 0)) },
               { "Zaehler27Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 26, 3, 0)) },
               { "Zaehler28Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 27, 3, 0)) },
               { "Zaehler29Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 28, 3, 0)) },
               { "Zaehler30Typ", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, ZaehlerModel.FunktionsIdZaehler, 29, 3, 0)) },

               { "Prozessbild1Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 90, 0, 3, 0)) },
               { "Prozessbild2Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 90, 1, 3, 0)) },
               { "Prozessbild3Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 90, 2, 3, 0)) },
               { "Prozessbild4Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 90, 3, 3, 0)) },
               { "Prozessbild5Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 90, 4, 3, 0)) },
               { "Prozessbild6Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 90, 5, 3, 0)) },

               { "Charge1Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 173, 0, 4, 0)) },
               { "Charge2Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 173, 1, 4, 0)) },
               { "Charge3Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 173, 2, 4, 0)) },
               { "Charge4Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 173, 3, 4, 0)) },
               { "Charge5Aktiv", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 173, 4, 4, 0)) },
               
               { "LetzteAnzeigeNachNeustart", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 30, 0, 0, 0)) },
               { "AnzeigeNachNeustart", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 30, 0, 1, 0)) },
               { "AnzeigeIndexNachNeustart", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 30, 0, 2, 0)) },
               { "AnzeigeMenueTitel", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 26, 0, HandleTexte.ObjektIdFunktionsHeader, 0)) },
               { "AlarmEreignisMenueTitel", new RenveniaIdWertPaar( new RenveniaIdentifier( HandleTexte.ModulAdresseTexte, 38, 0, 1, 0)) },
               { "FensterNichtVorhandenText", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse , 128, 0, 1, 41)) },
               { "FDAOptionVorhanden", new RenveniaIdWertPaar( new RenveniaIdentifier( modulAdresse, 0, 0, 11, 8)) }
            };
        }

        /// <summary>
        /// The seven display entries share (modulAdresse, 29, 0, x, 0) and differ only in the
        /// fourth value x. It runs 0 to 4 in table order, then ZaehlerIntegratorbildAnzeigen takes
        /// 7 and ChargenbildAnzeigen takes 6, so table order is not value order and no entry here
        /// uses 5.
        /// </summary>
        public RenveniaIdWertPaar DiagrammAnzeigen { get { return PropertyDictionary["DiagrammAnzeigen"]; } }
        public RenveniaIdWertPaar DigitalDiagrammAnzeigen { get { return PropertyDictionary["DigitalDiagrammAnzeigen"]; } }
        public RenveniaIdWertPaar BargraphBildAnzeigen { get { return PropertyDictionary["BargraphBildAnzeigen"]; } }
        public RenveniaIdWertPaar TextbildAnzeigen { get { return PropertyDictionary["TextbildAnzeigen"]; } }
        public RenveniaIdWertPaar ProzessbildAnzeigen { get { return PropertyDictionary["ProzessbildAnzeigen"]; } }
        public RenveniaIdWertPaar ZaehlerIntegratorbildAnzeigen { get { return PropertyDictionary["ZaehlerIntegratorbildAnzeigen"]; } }
        public RenveniaIdWertPaar ChargenbildAnzeigen { get { return PropertyDictionary["ChargenbildAnzeigen"]; } }
        /// <summary>
        /// The text entries use HandleTexte.ModulAdresseTexte with second value 30 and fourth value
        /// 1, and the third value selects the text: 1 Diagramm, 2 DigitalDiagramm, 5 BargraphBild,
        /// 3 Textbild, 4 Prozessbild, 9 ZaehlerIntegratorbild, 6 Chargenbild, 7
        /// ChargenAbgeschlossenbild.
        /// </summary>
        public RenveniaIdWertPaar DiagrammText { get { return PropertyDictionary["DiagrammText"]; } }
        public RenveniaIdWertPaar DigitalDiagrammText { get { return PropertyDictionary["DigitalDiagrammText"]; } }
        public RenveniaIdWertPaar BargraphBildText { get { return PropertyDictionary["BargraphBildText"]; } }
        public RenveniaIdWertPaar TextbildText { get { return PropertyDictionary["TextbildText"]; } }
        public RenveniaIdWertPaar ProzessbildText { get { return PropertyDictionary["ProzessbildText"]; } }
        /// <summary>
        /// Keyed with third value 9; no text entry in this group uses 8.
        /// </summary>
        public RenveniaIdWertPaar ZaehlerIntegratorbildText { get { return PropertyDictionary["ZaehlerIntegratorbildText"]; } }
        public RenveniaIdWertPaar ChargenbildText { get { return PropertyDictionary["ChargenbildText"]; } }
        public RenveniaIdWertPaar ChargenAbgeschlossenbildText { get { return PropertyDictionary["ChargenAbgeschlossenbildText"]; } }
        /// <summary>
        /// Also on the text module address, but with second value 206 and zeros after it, so it
        /// lies outside the group that uses 30.
        /// </summary>
        public RenveniaIdWertPaar KommentareingabeText { get { return PropertyDictionary["KommentareingabeText"]; } }
        /// <summary>
        /// Shares (modulAdresse, 0, 0, 11) with FDAOptionVorhanden; the two are told apart only by
        /// the fifth value, 2 here and 8 there.
        /// </summary>
        public RenveniaIdWertPaar RegistrierungOptionVorhanden { get { return PropertyDictionary["RegistrierungOptionVorhanden"]; } }

        /// <summary>
        /// The thirty counter entries use ZaehlerModel.FunktionsIdZaehler as second value, 3 as
        /// fourth value and a zero-based third value, so ZaehlerNTyp maps to index N-1. For
        /// example, Zaehler12Typ resolves to (modulAdresse, FunktionsIdZaehler, 11, 3, 0). A
        /// thirty-first counter would need both a dictionary entry with index 30 and a property
        /// using the same key.
        /// </summary>
        public RenveniaIdWertPaar Zaehler1Typ { get { return PropertyDictionary["Zaehler1Typ"]; } }
        public RenveniaIdWertPaar Zaehler2Typ { get { return PropertyDictionary["Zaehler2Typ"]; } }
        public RenveniaIdWertPaar Zaehler3Typ { get { return PropertyDictionary["Zaehler3Typ"]; } }
        public RenveniaIdWertPaar Zaehler4Typ { get { return PropertyDictionary["Zaehler4Typ"]; } }
        public RenveniaIdWertPaar Zaehler5Typ { get { return PropertyDictionary["Zaehler5Typ"]; } }
        public RenveniaIdWertPaar Zaehler6Typ { get { return PropertyDictionary["Zaehler6Typ"]; } }
        public RenveniaIdWertPaar Zaehler7Typ { get { return PropertyDictionary["Zaehler7Typ"]; } }
        public RenveniaIdWertPaar Zaehler8Typ { get { return PropertyDictionary["Zaehler8Typ"]; } }
        public RenveniaIdWertPaar Zaehler9Typ { get { return PropertyDictionary["Zaehler9Typ"]; } }
        public RenveniaIdWertPaar Zaehler10Typ { get { return PropertyDictionary["Zaehler10Typ"]; } }
        public RenveniaIdWertPaar Zaehler11Typ { get { return PropertyDictionary["Zaehler11Typ"]; } }
        public RenveniaIdWertPaar Zaehler12Typ { get { return PropertyDictionary["Zaehler12Typ"]; } }
        public RenveniaIdWertPaar Zaehler13Typ { get { return PropertyDictionary["Zaehler13Typ"]; } }
        public RenveniaIdWertPaar Zaehler14Typ { get { return PropertyDictionary["Zaehler14Typ"]; } }
        public RenveniaIdWertPaar Zaehler15Typ { get { return PropertyDictionary["Zaehler15Typ"]; } }
        public RenveniaIdWertPaar Zaehler16Typ { get { return PropertyDictionary["Zaehler16Typ"]; } }
        public RenveniaIdWertPaar Zaehler17Typ { get { return PropertyDictionary["Zaehler17Typ"]; } }
        public RenveniaIdWertPaar Zaehler18Typ { get { return PropertyDictionary["Zaehler18Typ"]; } }
        public RenveniaIdWertPaar Zaehler19Typ { get { return PropertyDictionary["Zaehler19Typ"]; } }
        public RenveniaIdWertPaar Zaehler20Typ { get { return PropertyDictionary["Zaehler20Typ"]; } }
        public RenveniaIdWertPaar Zaehler21Typ { get { return PropertyDictionary["Zaehler21Typ"]; } }
        public RenveniaIdWertPaar Zaehler22Typ { get { return PropertyDictionary["Zaehler22Typ"]; } }
        public RenveniaIdWertPaar Zaehler23Typ { get { return PropertyDictionary["Zaehler23Typ"]; } }
        public RenveniaIdWertPaar Zaehler24Typ { get { return PropertyDictionary["Zaehler24Typ"]; } }
        public RenveniaIdWertPaar Zaehler25Typ { get { return PropertyDictionary["Zaehler25Typ"]; } }
        public RenveniaIdWertPaar Zaehler26Typ { get { return PropertyDictionary["Zaehler26Typ"]; } }
        public RenveniaIdWertPaar Zaehler27Typ { get { return PropertyDictionary["Zaehler27Typ"]; } }
        public RenveniaIdWertPaar Zaehler28Typ { get { return PropertyDictionary["Zaehler28Typ"]; } }
        public RenveniaIdWertPaar Zaehler29Typ { get { return PropertyDictionary["Zaehler29Typ"]; } }
        /// <summary>
        /// Index 29 is the highest counter index in the table.
        /// </summary>
        public RenveniaIdWertPaar Zaehler30Typ { get { return PropertyDictionary["Zaehler30Typ"]; } }

        /// <summary>
        /// The six Prozessbild entries use second value 90, fourth value 3 and a zero-based third
        /// value, so Prozessbild6Aktiv resolves to (modulAdresse, 90, 5, 3, 0).
        /// </summary>
        public RenveniaIdWertPaar Prozessbild1Aktiv { get { return PropertyDictionary["Prozessbild1Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild2Aktiv { get { return PropertyDictionary["Prozessbild2Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild3Aktiv { get { return PropertyDictionary["Prozessbild3Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild4Aktiv { get { return PropertyDictionary["Prozessbild4Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild5Aktiv { get { return PropertyDictionary["Prozessbild5Aktiv"]; } }
        public RenveniaIdWertPaar Prozessbild6Aktiv { get { return PropertyDictionary["Prozessbild6Aktiv"]; } }

        /// <summary>
        /// The five Charge entries have the same shape with second value 173 but fourth value 4
        /// instead of 3. For example, Charge3Aktiv resolves to (modulAdresse, 173, 2, 4, 0).
        /// </summary>
        public RenveniaIdWertPaar Charge1Aktiv { get { return PropertyDictionary["Charge1Aktiv"]; } }
        public RenveniaIdWertPaar Charge2Aktiv { get { return PropertyDictionary["Charge2Aktiv"]; } }
        public RenveniaIdWertPaar Charge3Aktiv { get { return PropertyDictionary["Charge3Aktiv"]; } }
        public RenveniaIdWertPaar Charge4Aktiv { get { return PropertyDictionary["Charge4Aktiv"]; } }
        public RenveniaIdWertPaar Charge5Aktiv { get { return PropertyDictionary["Charge5Aktiv"]; } }

        /// <summary>
        /// These three restart entries use (modulAdresse, 30, 0) with fourth value 0, 1 and 2. The
        /// text entries also have second value 30, but their third value is never 0, so the
        /// identifiers stay distinct whatever the two module addresses are.
        /// </summary>
        public RenveniaIdWertPaar LetzteAnzeigeNachNeustart { get { return PropertyDictionary["LetzteAnzeigeNachNeustart"]; } }
        public RenveniaIdWertPaar AnzeigeNachNeustart { get { return PropertyDictionary["AnzeigeNachNeustart"]; } }
        public RenveniaIdWertPaar AnzeigeIndexNachNeustart { get { return PropertyDictionary["AnzeigeIndexNachNeustart"]; } }
        /// <summary>
        /// The only entry whose fourth value comes from a named constant,
        /// HandleTexte.ObjektIdFunktionsHeader; it sits on the text module address with second
        /// value 26.
        /// </summary>
        public RenveniaIdWertPaar AnzeigeMenueTitel { get { return PropertyDictionary["AnzeigeMenueTitel"]; } }
        /// <summary>
        /// Text module address, second value 38, fourth value 1.
        /// </summary>
        public RenveniaIdWertPaar AlarmEreignisMenueTitel { get { return PropertyDictionary["AlarmEreignisMenueTitel"]; } }
        /// <summary>
        /// Although its key ends in Text, this entry is built on modulAdresse rather than
        /// HandleTexte.ModulAdresseTexte, so it follows the constructor argument. Its fifth value,
        /// 41, is the only non-zero fifth value outside the two option entries.
        /// </summary>
        public RenveniaIdWertPaar FensterNichtVorhandenText { get { return PropertyDictionary["FensterNichtVorhandenText"]; } }
        /// <summary>
        /// Last key of the table. Like every accessor here, it returns whatever entry the
        /// constructor stored under its key and checks nothing about the pair it hands back.
        /// </summary>
        public RenveniaIdWertPaar FDAOptionVorhanden { get { return PropertyDictionary["FDAOptionVorhanden"]; } }
     }
}
