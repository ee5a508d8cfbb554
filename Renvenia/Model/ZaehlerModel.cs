/*
 * Maps every counter and integrator setting of the device to a named RenveniaIdWertPaar. The
 * constructor computes all identifiers from three static tables and stores them in
 * PropertyDictionary under generated names, and each property below only looks its own name up
 * there. Per-counter entries address the module passed in, with instance n-1 and the attribute's
 * position in m_Attribute as object id. Type names and column header texts are addressed on the
 * text module taken from HandleTexte instead. The table order therefore fixes the device object
 * ids, and every property name must match a generated key character for character.
 */
using System;
using System.Collections.Generic;
using Renvenia.RenveniaBasics;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    /// <summary>
    /// Zähler und Integratoren des LS600 (Teil mit Konstruktor und Identifiern).
    /// Zähler n (1-30) ist die Instanz n-1 der Gerätefunktion 70, jedes seiner Attribute ein Objekt dieser Instanz.
    /// Objekt 3 ist die Zählfunktion (TZaehlFktArt, 0 = abgeschaltet), wie NavigationModel.Zaehler{n}Typ.
    /// </summary>
    public partial class ZaehlerModel : IdentifierBasedModel
    {
        /// <summary>Gerätefunktion der Zähler/Integratoren</summary>
        public const int FunktionsIdZaehler = 70;

        /// <summary>Anzahl der Zähler/Integratoren</summary>
        public const int AnzahlZaehler = 30;

        /// <summary>Attribute eines Zählers, Index = Objekt-Id</summary>
        private static readonly string[] m_Attribute =
        {
            "Beschreibung", "Einheit", "Komma", "Funktion", "Typ", "SklAnf", "SklEnd",
            "Alarm1", "Alarm1Art", "Alarm1Typ", "Alarm2", "Alarm2Art", "Alarm2Typ",
            "Wert", "StartAkt", "StopAkt", "WertAb", "EinheitAb", "KommaAb", "StartAb", "StopAb", "Alarm1PW", "Alarm2PW"
        };

        /// <summary>Texte der Zählertypen, Index = Wert von ZaehlerIntegrator{n}Typ</summary>
        private static readonly string[] m_TypBezeichner = { "Periodisch", "Extern", "Taeglich", "Woechentlich", "Monatlich", "Jaehrlich", "Gesamt", "VonBis" };

        /// <summary>Spaltenbezeichner der Detailansicht: Name und Attribut, dessen Kopftext er ist</summary>
        private static readonly string[,] m_Bezeichner =
        {
            { "StartZeit", "StartAkt" }, { "StopZeit", "StopAkt" }, { "Abgeschlossen", "WertAb" },
            { "StartZeitAbgeschlossen", "StartAb" }, { "StopZeitAbgeschlossen", "StopAb" }
        };

        /// <summary>
        /// The base receives the device module address, and the per-counter identifiers below are
        /// built for that same address. With the current tables, 1 + 8 + 5 + 30 x 23 = 704 entries
        /// are added and no name occurs twice. Dictionary.Add would throw ArgumentException if a
        /// table change ever produced a duplicate key.
        /// </summary>
        public ZaehlerModel(int modulAdresse)
            : base(modulAdresse)
        {
            // The entries are collected in a local dictionary and handed to PropertyDictionary in
            // one step at the end.
            var properties = new Dictionary<string, RenveniaIdWertPaar>();
            // Read once, so the fixed text, the type names and the column headers all use the same
            // text module address.
            int modulAdresseTexte = HandleTexte.ModulAdresseTexte;

            // A fixed text identifier on the text module: function 30, instance 9, object 1.
            // Unlike all other entries, it is not derived from the tables.
            properties.Add("ZahlerBildText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresseTexte, 30, 9, 1, 0)));

            // Texte eines Aufzählungswertes liegen auf Instanz Wert+1, der Kopftext eines Objektes auf Instanz 0
            for (int typ = 0; typ < m_TypBezeichner.Length; typ++)
            {
                // Example: typ 2 (Taeglich) gives the key ZaehlerIntegratorTypBezeichnerTaeglich
                // with instance 3 and object 4, which is the position of Typ in m_Attribute. The
                // order of m_TypBezeichner must therefore follow the numeric type values, because
                // array position plus one becomes the instance.
                properties.Add("ZaehlerIntegratorTypBezeichner" + m_TypBezeichner[typ],
                    new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresseTexte, FunktionsIdZaehler, typ + 1, Array.IndexOf(m_Attribute, "Typ"), 0)));
            }
            // GetLength(0) counts the rows of the two-column table, 5 at present. Column 0 becomes
            // part of the key, and column 1 names the attribute whose header text is read.
            for (int b = 0; b < m_Bezeichner.GetLength(0); b++)
            {
                // Example: row 2 gives ZaehlerIntegratorBezeichnerAbgeschlossen on instance 0,
                // object 16 (WertAb). If column 1 names something not in m_Attribute,
                // Array.IndexOf returns -1 and that value becomes the object id without any error
                // being raised.
                properties.Add("ZaehlerIntegratorBezeichner" + m_Bezeichner[b, 0],
                    new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresseTexte, FunktionsIdZaehler, 0, Array.IndexOf(m_Attribute, m_Bezeichner[b, 1]), 0)));
            }

            // Counters are numbered from 1 in the key names but from 0 as device instances, hence
            // n - 1. Counter 1 reads instance 0 and counter 30 reads instance 29.
            for (int n = 1; n <= AnzahlZaehler; n++)
            {
                // Every attribute is added for every counter, so the object id is simply the array
                // position. Inserting or reordering names in m_Attribute shifts the ids of all
                // later attributes for all 30 counters.
                for (int objekt = 0; objekt < m_Attribute.Length; objekt++)
                {
                    // Example: n = 12 and objekt = 5 give the key ZaehlerIntegrator12SklAnf and
                    // the identifier (modulAdresse, 70, 11, 5, 0). Number and attribute are joined
                    // without a separator; this stays unambiguous because no attribute name starts
                    // with a digit.
                    properties.Add("ZaehlerIntegrator" + n + m_Attribute[objekt],
                        new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, FunktionsIdZaehler, n - 1, objekt, 0)));
                }
            }

            // Assigned once the set is complete, since every property below needs its key to be
            // present when it is read.
            PropertyDictionary = properties;
        }

		/// <summary>
		/// Each property returns the entry stored under its own name as key. The string must equal
		/// what the constructor built; otherwise the lookup throws KeyNotFoundException on first
		/// read, not at compile time. This one yields the fixed text identifier on the text module.
		/// </summary>
		public RenveniaIdWertPaar ZahlerBildText { get { return PropertyDictionary["ZahlerBildText"]; } }
		/// <summary>
		/// Funktion is object 3. Counter 1 maps to instance 0, so this entry is the identifier
		/// (modulAdresse, 70, 0, 3, 0).
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1Funktion { get { return PropertyDictionary["ZaehlerIntegrator1Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Funktion { get { return PropertyDictionary["ZaehlerIntegrator2Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Funktion { get { return PropertyDictionary["ZaehlerIntegrator3Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Funktion { get { return PropertyDictionary["ZaehlerIntegrator4Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5Funktion { get { return PropertyDictionary["ZaehlerIntegrator5Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6Funktion { get { return PropertyDictionary["ZaehlerIntegrator6Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Funktion { get { return PropertyDictionary["ZaehlerIntegrator7Funktion"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 3; the digit in the key is always one more than the
		/// instance.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8Funktion { get { return PropertyDictionary["ZaehlerIntegrator8Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Funktion { get { return PropertyDictionary["ZaehlerIntegrator9Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Funktion { get { return PropertyDictionary["ZaehlerIntegrator10Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11Funktion { get { return PropertyDictionary["ZaehlerIntegrator11Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Funktion { get { return PropertyDictionary["ZaehlerIntegrator12Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Funktion { get { return PropertyDictionary["ZaehlerIntegrator13Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Funktion { get { return PropertyDictionary["ZaehlerIntegrator14Funktion"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 3 on the module given to the constructor, not on
		/// the text module.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15Funktion { get { return PropertyDictionary["ZaehlerIntegrator15Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16Funktion { get { return PropertyDictionary["ZaehlerIntegrator16Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Funktion { get { return PropertyDictionary["ZaehlerIntegrator17Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Funktion { get { return PropertyDictionary["ZaehlerIntegrator18Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Funktion { get { return PropertyDictionary["ZaehlerIntegrator19Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Funktion { get { return PropertyDictionary["ZaehlerIntegrator20Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21Funktion { get { return PropertyDictionary["ZaehlerIntegrator21Funktion"]; } }
		/// <summary>
		/// Counter 22 reads instance 21, object 3. The key is ZaehlerIntegrator + 22 + Funktion,
		/// exactly as the constructor loop concatenates it.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator22Funktion { get { return PropertyDictionary["ZaehlerIntegrator22Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator23Funktion { get { return PropertyDictionary["ZaehlerIntegrator23Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24Funktion { get { return PropertyDictionary["ZaehlerIntegrator24Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25Funktion { get { return PropertyDictionary["ZaehlerIntegrator25Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26Funktion { get { return PropertyDictionary["ZaehlerIntegrator26Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27Funktion { get { return PropertyDictionary["ZaehlerIntegrator27Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28Funktion { get { return PropertyDictionary["ZaehlerIntegrator28Funktion"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29Funktion { get { return PropertyDictionary["ZaehlerIntegrator29Funktion"]; } }
		/// <summary>
		/// Counter 30, the last one under AnzahlZaehler, reads instance 29, object 3. No key with a
		/// higher number is ever added.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator30Funktion { get { return PropertyDictionary["ZaehlerIntegrator30Funktion"]; } }
		/// <summary>
		/// Wert is object 13 in m_Attribute. Counter 1 reads instance 0, object 13, addressed like
		/// every per-counter entry on modulAdresse.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1Wert { get { return PropertyDictionary["ZaehlerIntegrator1Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Wert { get { return PropertyDictionary["ZaehlerIntegrator2Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Wert { get { return PropertyDictionary["ZaehlerIntegrator3Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Wert { get { return PropertyDictionary["ZaehlerIntegrator4Wert"]; } }
		/// <summary>
		/// Counter 5 reads instance 4, object 13.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator5Wert { get { return PropertyDictionary["ZaehlerIntegrator5Wert"]; } }
		/// <summary>
		/// StartAkt is object 14, directly after Wert, so counter 17 reads instance 16, object 14.
		/// Its column header is the text entry ZaehlerIntegratorBezeichnerStartZeit at instance 0,
		/// object 14.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator17StartAkt { get { return PropertyDictionary["ZaehlerIntegrator17StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18StartAkt { get { return PropertyDictionary["ZaehlerIntegrator18StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19StartAkt { get { return PropertyDictionary["ZaehlerIntegrator19StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20StartAkt { get { return PropertyDictionary["ZaehlerIntegrator20StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21StartAkt { get { return PropertyDictionary["ZaehlerIntegrator21StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22StartAkt { get { return PropertyDictionary["ZaehlerIntegrator22StartAkt"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 14.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23StartAkt { get { return PropertyDictionary["ZaehlerIntegrator23StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24StartAkt { get { return PropertyDictionary["ZaehlerIntegrator24StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25StartAkt { get { return PropertyDictionary["ZaehlerIntegrator25StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26StartAkt { get { return PropertyDictionary["ZaehlerIntegrator26StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27StartAkt { get { return PropertyDictionary["ZaehlerIntegrator27StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28StartAkt { get { return PropertyDictionary["ZaehlerIntegrator28StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29StartAkt { get { return PropertyDictionary["ZaehlerIntegrator29StartAkt"]; } }
		/// <summary>
		/// Counter 30 reads instance 29, object 14, the last instance produced by the loop.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator30StartAkt { get { return PropertyDictionary["ZaehlerIntegrator30StartAkt"]; } }
		/// <summary>
		/// StopAkt is object 15, so counter 1 reads instance 0, object 15. Its header is
		/// ZaehlerIntegratorBezeichnerStopZeit at instance 0 of the same object on the text module.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1StopAkt { get { return PropertyDictionary["ZaehlerIntegrator1StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2StopAkt { get { return PropertyDictionary["ZaehlerIntegrator2StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3StopAkt { get { return PropertyDictionary["ZaehlerIntegrator3StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4StopAkt { get { return PropertyDictionary["ZaehlerIntegrator4StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5StopAkt { get { return PropertyDictionary["ZaehlerIntegrator5StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6StopAkt { get { return PropertyDictionary["ZaehlerIntegrator6StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7StopAkt { get { return PropertyDictionary["ZaehlerIntegrator7StopAkt"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 15, the same instance as its StartAkt one object
		/// lower.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8StopAkt { get { return PropertyDictionary["ZaehlerIntegrator8StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9StopAkt { get { return PropertyDictionary["ZaehlerIntegrator9StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10StopAkt { get { return PropertyDictionary["ZaehlerIntegrator10StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11StopAkt { get { return PropertyDictionary["ZaehlerIntegrator11StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12StopAkt { get { return PropertyDictionary["ZaehlerIntegrator12StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13StopAkt { get { return PropertyDictionary["ZaehlerIntegrator13StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14StopAkt { get { return PropertyDictionary["ZaehlerIntegrator14StopAkt"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 15.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15StopAkt { get { return PropertyDictionary["ZaehlerIntegrator15StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16StopAkt { get { return PropertyDictionary["ZaehlerIntegrator16StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17StopAkt { get { return PropertyDictionary["ZaehlerIntegrator17StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18StopAkt { get { return PropertyDictionary["ZaehlerIntegrator18StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19StopAkt { get { return PropertyDictionary["ZaehlerIntegrator19StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20StopAkt { get { return PropertyDictionary["ZaehlerIntegrator20StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21StopAkt { get { return PropertyDictionary["ZaehlerIntegrator21StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22StopAkt { get { return PropertyDictionary["ZaehlerIntegrator22StopAkt"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 15.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23StopAkt { get { return PropertyDictionary["ZaehlerIntegrator23StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24StopAkt { get { return PropertyDictionary["ZaehlerIntegrator24StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25StopAkt { get { return PropertyDictionary["ZaehlerIntegrator25StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26StopAkt { get { return PropertyDictionary["ZaehlerIntegrator26StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27StopAkt { get { return PropertyDictionary["ZaehlerIntegrator27StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28StopAkt { get { return PropertyDictionary["ZaehlerIntegrator28StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29StopAkt { get { return PropertyDictionary["ZaehlerIntegrator29StopAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30StopAkt { get { return PropertyDictionary["ZaehlerIntegrator30StopAkt"]; } }
		/// <summary>
		/// StartAb is object 19; WertAb, EinheitAb and KommaAb (16 to 18) lie between it and
		/// StopAkt. Counter 1 reads instance 0, object 19, with its header taken from
		/// ZaehlerIntegratorBezeichnerStartZeitAbgeschlossen.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1StartAb { get { return PropertyDictionary["ZaehlerIntegrator1StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2StartAb { get { return PropertyDictionary["ZaehlerIntegrator2StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3StartAb { get { return PropertyDictionary["ZaehlerIntegrator3StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4StartAb { get { return PropertyDictionary["ZaehlerIntegrator4StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5StartAb { get { return PropertyDictionary["ZaehlerIntegrator5StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6StartAb { get { return PropertyDictionary["ZaehlerIntegrator6StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7StartAb { get { return PropertyDictionary["ZaehlerIntegrator7StartAb"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 19.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8StartAb { get { return PropertyDictionary["ZaehlerIntegrator8StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9StartAb { get { return PropertyDictionary["ZaehlerIntegrator9StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10StartAb { get { return PropertyDictionary["ZaehlerIntegrator10StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11StartAb { get { return PropertyDictionary["ZaehlerIntegrator11StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12StartAb { get { return PropertyDictionary["ZaehlerIntegrator12StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13StartAb { get { return PropertyDictionary["ZaehlerIntegrator13StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14StartAb { get { return PropertyDictionary["ZaehlerIntegrator14StartAb"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 19.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15StartAb { get { return PropertyDictionary["ZaehlerIntegrator15StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16StartAb { get { return PropertyDictionary["ZaehlerIntegrator16StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17StartAb { get { return PropertyDictionary["ZaehlerIntegrator17StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18StartAb { get { return PropertyDictionary["ZaehlerIntegrator18StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19StartAb { get { return PropertyDictionary["ZaehlerIntegrator19StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20StartAb { get { return PropertyDictionary["ZaehlerIntegrator20StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21StartAb { get { return PropertyDictionary["ZaehlerIntegrator21StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22StartAb { get { return PropertyDictionary["ZaehlerIntegrator22StartAb"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 19.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23StartAb { get { return PropertyDictionary["ZaehlerIntegrator23StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24StartAb { get { return PropertyDictionary["ZaehlerIntegrator24StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25StartAb { get { return PropertyDictionary["ZaehlerIntegrator25StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26StartAb { get { return PropertyDictionary["ZaehlerIntegrator26StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27StartAb { get { return PropertyDictionary["ZaehlerIntegrator27StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28StartAb { get { return PropertyDictionary["ZaehlerIntegrator28StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29StartAb { get { return PropertyDictionary["ZaehlerIntegrator29StartAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30StartAb { get { return PropertyDictionary["ZaehlerIntegrator30StartAb"]; } }
		/// <summary>
		/// StopAb is object 20, the last attribute before Alarm1PW and Alarm2PW (21, 22). Counter 1
		/// reads instance 0, object 20, with its header from
		/// ZaehlerIntegratorBezeichnerStopZeitAbgeschlossen.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1StopAb { get { return PropertyDictionary["ZaehlerIntegrator1StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2StopAb { get { return PropertyDictionary["ZaehlerIntegrator2StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3StopAb { get { return PropertyDictionary["ZaehlerIntegrator3StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4StopAb { get { return PropertyDictionary["ZaehlerIntegrator4StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5StopAb { get { return PropertyDictionary["ZaehlerIntegrator5StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6StopAb { get { return PropertyDictionary["ZaehlerIntegrator6StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7StopAb { get { return PropertyDictionary["ZaehlerIntegrator7StopAb"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 20.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8StopAb { get { return PropertyDictionary["ZaehlerIntegrator8StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9StopAb { get { return PropertyDictionary["ZaehlerIntegrator9StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10StopAb { get { return PropertyDictionary["ZaehlerIntegrator10StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11StopAb { get { return PropertyDictionary["ZaehlerIntegrator11StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12StopAb { get { return PropertyDictionary["ZaehlerIntegrator12StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13StopAb { get { return PropertyDictionary["ZaehlerIntegrator13StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14StopAb { get { return PropertyDictionary["ZaehlerIntegrator14StopAb"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 20.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15StopAb { get { return PropertyDictionary["ZaehlerIntegrator15StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16StopAb { get { return PropertyDictionary["ZaehlerIntegrator16StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17StopAb { get { return PropertyDictionary["ZaehlerIntegrator17StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18StopAb { get { return PropertyDictionary["ZaehlerIntegrator18StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19StopAb { get { return PropertyDictionary["ZaehlerIntegrator19StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20StopAb { get { return PropertyDictionary["ZaehlerIntegrator20StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21StopAb { get { return PropertyDictionary["ZaehlerIntegrator21StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22StopAb { get { return PropertyDictionary["ZaehlerIntegrator22StopAb"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 20.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23StopAb { get { return PropertyDictionary["ZaehlerIntegrator23StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24StopAb { get { return PropertyDictionary["ZaehlerIntegrator24StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25StopAb { get { return PropertyDictionary["ZaehlerIntegrator25StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26StopAb { get { return PropertyDictionary["ZaehlerIntegrator26StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27StopAb { get { return PropertyDictionary["ZaehlerIntegrator27StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28StopAb { get { return PropertyDictionary["ZaehlerIntegrator28StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29StopAb { get { return PropertyDictionary["ZaehlerIntegrator29StopAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30StopAb { get { return PropertyDictionary["ZaehlerIntegrator30StopAb"]; } }
		/// <summary>
		/// Alarm1Typ is object 9, after Alarm1 (7) and Alarm1Art (8). Counter 1 reads instance 0,
		/// object 9 on modulAdresse.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator1Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator2Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator3Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator4Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator5Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator6Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator7Alarm1Typ"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 9.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator8Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator9Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator10Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator11Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator12Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator13Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator14Alarm1Typ"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 9.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator15Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator16Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator17Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator18Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator19Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator20Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator21Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator22Alarm1Typ"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 9.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator23Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator24Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator25Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator26Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator27Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator28Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator29Alarm1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30Alarm1Typ { get { return PropertyDictionary["ZaehlerIntegrator30Alarm1Typ"]; } }
		/// <summary>
		/// Beschreibung is object 0, the first entry of m_Attribute, so counter 1 gives
		/// (modulAdresse, 70, 0, 0, 0). Moving another name to the front of the table would change
		/// which device object this returns.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator1Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator2Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator3Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator4Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator5Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator6Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator7Beschreibung"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 0.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator8Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator9Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator10Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator11Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator12Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator13Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator14Beschreibung"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 0.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator15Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator16Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator17Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator18Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator19Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator20Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator21Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator22Beschreibung"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 0.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator23Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator24Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator25Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator26Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator27Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator28Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator29Beschreibung"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30Beschreibung { get { return PropertyDictionary["ZaehlerIntegrator30Beschreibung"]; } }
		/// <summary>
		/// SklAnf is object 5 and SklEnd is object 6, so both ends of one counter's range lie on
		/// the same instance. Counter 1 reads instance 0, object 5.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1SklAnf { get { return PropertyDictionary["ZaehlerIntegrator1SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2SklAnf { get { return PropertyDictionary["ZaehlerIntegrator2SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3SklAnf { get { return PropertyDictionary["ZaehlerIntegrator3SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4SklAnf { get { return PropertyDictionary["ZaehlerIntegrator4SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5SklAnf { get { return PropertyDictionary["ZaehlerIntegrator5SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6SklAnf { get { return PropertyDictionary["ZaehlerIntegrator6SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7SklAnf { get { return PropertyDictionary["ZaehlerIntegrator7SklAnf"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 5.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8SklAnf { get { return PropertyDictionary["ZaehlerIntegrator8SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9SklAnf { get { return PropertyDictionary["ZaehlerIntegrator9SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10SklAnf { get { return PropertyDictionary["ZaehlerIntegrator10SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11SklAnf { get { return PropertyDictionary["ZaehlerIntegrator11SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12SklAnf { get { return PropertyDictionary["ZaehlerIntegrator12SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13SklAnf { get { return PropertyDictionary["ZaehlerIntegrator13SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14SklAnf { get { return PropertyDictionary["ZaehlerIntegrator14SklAnf"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 5.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15SklAnf { get { return PropertyDictionary["ZaehlerIntegrator15SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16SklAnf { get { return PropertyDictionary["ZaehlerIntegrator16SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17SklAnf { get { return PropertyDictionary["ZaehlerIntegrator17SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18SklAnf { get { return PropertyDictionary["ZaehlerIntegrator18SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19SklAnf { get { return PropertyDictionary["ZaehlerIntegrator19SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20SklAnf { get { return PropertyDictionary["ZaehlerIntegrator20SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21SklAnf { get { return PropertyDictionary["ZaehlerIntegrator21SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22SklAnf { get { return PropertyDictionary["ZaehlerIntegrator22SklAnf"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 5.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23SklAnf { get { return PropertyDictionary["ZaehlerIntegrator23SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24SklAnf { get { return PropertyDictionary["ZaehlerIntegrator24SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25SklAnf { get { return PropertyDictionary["ZaehlerIntegrator25SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26SklAnf { get { return PropertyDictionary["ZaehlerIntegrator26SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27SklAnf { get { return PropertyDictionary["ZaehlerIntegrator27SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28SklAnf { get { return PropertyDictionary["ZaehlerIntegrator28SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29SklAnf { get { return PropertyDictionary["ZaehlerIntegrator29SklAnf"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30SklAnf { get { return PropertyDictionary["ZaehlerIntegrator30SklAnf"]; } }
		/// <summary>
		/// SklEnd is object 6. Counter 1 reads instance 0, object 6, next to its SklAnf on the same
		/// instance.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1SklEnd { get { return PropertyDictionary["ZaehlerIntegrator1SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2SklEnd { get { return PropertyDictionary["ZaehlerIntegrator2SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3SklEnd { get { return PropertyDictionary["ZaehlerIntegrator3SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4SklEnd { get { return PropertyDictionary["ZaehlerIntegrator4SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5SklEnd { get { return PropertyDictionary["ZaehlerIntegrator5SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6SklEnd { get { return PropertyDictionary["ZaehlerIntegrator6SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7SklEnd { get { return PropertyDictionary["ZaehlerIntegrator7SklEnd"]; } }
		/// <summary>
		/// Counter 8 reads instance 7, object 6.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator8SklEnd { get { return PropertyDictionary["ZaehlerIntegrator8SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9SklEnd { get { return PropertyDictionary["ZaehlerIntegrator9SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10SklEnd { get { return PropertyDictionary["ZaehlerIntegrator10SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11SklEnd { get { return PropertyDictionary["ZaehlerIntegrator11SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12SklEnd { get { return PropertyDictionary["ZaehlerIntegrator12SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13SklEnd { get { return PropertyDictionary["ZaehlerIntegrator13SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14SklEnd { get { return PropertyDictionary["ZaehlerIntegrator14SklEnd"]; } }
		/// <summary>
		/// Counter 15 reads instance 14, object 6.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator15SklEnd { get { return PropertyDictionary["ZaehlerIntegrator15SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16SklEnd { get { return PropertyDictionary["ZaehlerIntegrator16SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17SklEnd { get { return PropertyDictionary["ZaehlerIntegrator17SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18SklEnd { get { return PropertyDictionary["ZaehlerIntegrator18SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19SklEnd { get { return PropertyDictionary["ZaehlerIntegrator19SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20SklEnd { get { return PropertyDictionary["ZaehlerIntegrator20SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21SklEnd { get { return PropertyDictionary["ZaehlerIntegrator21SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22SklEnd { get { return PropertyDictionary["ZaehlerIntegrator22SklEnd"]; } }
		/// <summary>
		/// Counter 23 reads instance 22, object 6.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator23SklEnd { get { return PropertyDictionary["ZaehlerIntegrator23SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24SklEnd { get { return PropertyDictionary["ZaehlerIntegrator24SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25SklEnd { get { return PropertyDictionary["ZaehlerIntegrator25SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26SklEnd { get { return PropertyDictionary["ZaehlerIntegrator26SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27SklEnd { get { return PropertyDictionary["ZaehlerIntegrator27SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28SklEnd { get { return PropertyDictionary["ZaehlerIntegrator28SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29SklEnd { get { return PropertyDictionary["ZaehlerIntegrator29SklEnd"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30SklEnd { get { return PropertyDictionary["ZaehlerIntegrator30SklEnd"]; } }
		/// <summary>
		/// Alarm2Typ is object 12, three places after Alarm1Typ because Alarm2 and Alarm2Art (10,
		/// 11) come between them. Counter 1 reads instance 0, object 12.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator1Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator1Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator2Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator3Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator4Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator5Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator6Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator7Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator8Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator9Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator10Alarm2Typ"]; } }
		/// <summary>
		/// Counter 11 reads instance 10, object 12.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator11Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator11Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator12Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator13Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator14Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator15Alarm2Typ"]; } }
		/// <summary>
		/// Counter 16 reads instance 15, object 12.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator16Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator16Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator17Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator18Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator19Alarm2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator20Alarm2Typ"]; } }
		/// <summary>
		/// Counter 21 reads instance 20, object 12. This key exists because the constructor adds
		/// Alarm2Typ for all 30 counters.
		/// </summary>
		public RenveniaIdWertPaar ZaehlerIntegrator21Alarm2Typ { get { return PropertyDictionary["ZaehlerIntegrator21Alarm2Typ"]; } }
	}
}
