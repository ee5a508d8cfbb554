/*
 * Builds the status-bar model: the constructor fills the inherited PropertyDictionary with one
 * id/value pair per status-bar item, keyed by name, and each read-only property returns the pair
 * stored under its key. Most identifiers are formed from the module address passed in. The three
 * label entries (Bezeichner…) use the text module address from HandleTexte instead. The alarm line
 * entry can be pointed at another function instance with setFunktionsInstanzAktuellerAlarm before
 * it is read. The constructor also sets the refresh interval to 500 ms.
 */
using System;
using System.Collections.Generic;

using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    /// <summary>Mapping-Klasse zwischen dem Identifier (Id) des Gerätes und der Inhalte des Models (View-Model-Controller).</summary>
    /// <remarks>Die zugeordneten Id-Werte müssen in der GeräteDLL entweder immer oder im Event NameDesProzessbild vorliegen</remarks>
    /// <seealso cref="ProzessbildProxy"></seealso> 
    public class StatusleisteModel : IdentifierBasedModel
    {
        /// <summary>
        /// The module address goes to the base constructor and is reused as the first identifier
        /// argument for every entry that is not a label text.
        /// </summary>
        public StatusleisteModel(int modulAdresse)
            : base(modulAdresse)
        {
            // This dictionary replaces whatever the base constructor assigned. Each key string
            // here must match the one used by its property getter, because the Dictionary indexer
            // throws KeyNotFoundException for an unknown key.
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>()
            {
                { "DatumUhrzeit", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 150, 0, 5, 0)) },
                { "BezeichnerSpeicherauslastung", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 227, 0, 1, 0)) },
                { "Speicherauslastung", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 227, 0, 1, 0)) },
                { "MontagString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 63)) },
                { "DienstagString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 64)) },
                { "MittwochString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 65)) },
                { "DonnerstagString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 66)) },
                { "FreitagString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 67)) },
                { "SamstagString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 68)) },
                { "SonntagString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 69)) },
                { "BezeichnerBenutzer", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 245, 0, Extern.Zugriffsfunktionen.HandleTexte.ObjektIdFunktionsHeader, 0)) },
                { "Benutzername", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 10, 0, 1, 0)) },
                { "IndexAktuellerAlarm", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 234, 0, 0, 0)) },
                { "AnzahlAlarmlistenEintraege", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 234, 0, 1, 0)) },
                { "AlarmZeilenText", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 235, 0, 5, 0)) },
                { "BezeichnerCharge", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 86, 0, Extern.Zugriffsfunktionen.HandleTexte.ObjektIdFunktionsHeader, 0)) },
                { "AktivString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 51)) },
                { "InaktivString", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 0, 52)) },
                { "ChargeAktiv", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 173, 0, 3, 0)) },

            };

            // TimeSpan(0,0,0,0,500) means 0 days, hours, minutes and seconds plus 500
            // milliseconds, so the interval is half a second.
            this.RefreshInterval = new TimeSpan(0,0,0,0,500);
        }

        /// <summary>
        /// Each getter looks up the dictionary under its own key on every call and caches nothing,
        /// so a later change to the stored entry is seen on the next read.
        /// </summary>
        public RenveniaIdWertPaar DatumUhrzeit { get { return PropertyDictionary["DatumUhrzeit"]; } }
        public RenveniaIdWertPaar BezeichnerSpeicherauslastung { get { return PropertyDictionary["BezeichnerSpeicherauslastung"]; } }
        public RenveniaIdWertPaar BezeichnerProzent { get { return PropertyDictionary["BezeichnerProzent"]; } }
        public RenveniaIdWertPaar Speicherauslastung { get { return PropertyDictionary["Speicherauslastung"]; } }
        public RenveniaIdWertPaar MontagString { get { return PropertyDictionary["MontagString"]; } }
        public RenveniaIdWertPaar DienstagString { get { return PropertyDictionary["DienstagString"]; } }
        public RenveniaIdWertPaar MittwochString { get { return PropertyDictionary["MittwochString"]; } }
        public RenveniaIdWertPaar DonnerstagString { get { return PropertyDictionary["DonnerstagString"]; } }
        public RenveniaIdWertPaar FreitagString { get { return PropertyDictionary["FreitagString"]; } }
        public RenveniaIdWertPaar SamstagString { get { return PropertyDictionary["SamstagString"]; } }
        public RenveniaIdWertPaar SonntagString { get { return PropertyDictionary["SonntagString"]; } }
        public RenveniaIdWertPaar BezeichnerBenutzer { get { return PropertyDictionary["BezeichnerBenutzer"]; } }
        public RenveniaIdWertPaar Benutzername { get { return PropertyDictionary["Benutzername"]; } }
        public RenveniaIdWertPaar BezeichnerCharge { get { return PropertyDictionary["BezeichnerCharge"]; } }
        public RenveniaIdWertPaar AktivString { get { return PropertyDictionary["AktivString"]; } }
        public RenveniaIdWertPaar InaktivString { get { return PropertyDictionary["InaktivString"]; } }
        public RenveniaIdWertPaar ChargeAktiv { get { return PropertyDictionary["ChargeAktiv"]; } }
        public RenveniaIdWertPaar IndexAktuellerAlarm { get { return PropertyDictionary["IndexAktuellerAlarm"]; } }
        public RenveniaIdWertPaar AnzahlAlarmlistenEintraege { get { return PropertyDictionary["AnzahlAlarmlistenEintraege"]; } }
        public RenveniaIdWertPaar AlarmZeilenText { get { return PropertyDictionary["AlarmZeilenText"]; } }


        /// <summary>
        /// Sets the function instance the alarm line text is read from. Call it before
        /// AlarmZeilenText is read so that read uses the new instance; no other entry is affected.
        /// </summary>
        public void setFunktionsInstanzAktuellerAlarm(int instanz)
        {
            // The instance is written into the Id of the entry held in the dictionary itself, so
            // it stays in force for all later reads until it is set again.
            PropertyDictionary["AlarmZeilenText"].Id.FunktionsInstanz = instanz;
        }
    }
}
