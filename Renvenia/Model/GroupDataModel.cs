/*
 * Builds, for one group of a module, a string-keyed table of identifier-value pairs and exposes
 * each entry through a read-only property. The constructor is the only place entries are created.
 * Some pairs get a five-part RenveniaIdentifier built from the module address, the group instance
 * or a fixed text module address; others start with no identifier. The finished table goes to the
 * inherited PropertyDictionary in one assignment. Every getter then indexes that table by a
 * literal key, so the keys used in the constructor and in the getters must match character for
 * character. The Descriptor properties bypass the table and return fixed labels.
 */
using System.Collections.Generic;
using Renvenia.RenveniaBasics;

namespace Renvenia.Model
{
    /// <summary>
    /// Holds one group's entries for analog slots 1 to 6 and binary contact slots 1 to 6, plus
    /// group-wide mode, storage rate, text and separator entries. The module address is passed to
    /// the IdentifierBasedModel constructor. The instance number is used only inside this
    /// constructor, to shape identifiers, and is kept in no field here.
    /// </summary>
    public class GroupDataModel : IdentifierBasedModel
    {
        /// <summary>
        /// Hinweis: Neben der Identifier-Basierten Grundstruktur, werden hier teilweise künstliche Texte
        /// augfebaut und mit diesen Identifieren benutzt. Diese Dummy-Identifier tauchen natürlich nicht
        /// in der realen RENVENIA-Messstelle auf. Sie dienen lediglich dazu, die Datenstruktur trotzdem zu
        /// halten und eventuell auch funktionell zu belegen. Dadurch ist sichergestellt, dass die Visualisierung
        /// ein durchgängiges Konzept hat und flexibel mit den Daten umgehen kann.
        /// </summary>
        /// <param name="modulAdresse"></param>
        /// <param name="funktionsInstanz"></param>
        #region Ctors
        public GroupDataModel(int modulAdresse, int funktionsInstanz)
            : base(modulAdresse)
        {
            // Im Header steht die Funktionsinstanz weder auf 1- noch 0-basiert, sondern mit "irgendwelchen anderen Offset-Werten beliebig. Meistens aber einfach auch 0, oder 1.
            if (funktionsInstanz >= 10)
                throw new System.OverflowException("Anzahl der Gruppen ist auf " + 10 + " beschraenkt!");

            // By this point the base constructor has already received modulAdresse and the check
            // above has passed. Instance 9 is the highest accepted value, and 10 or more throws
            // OverflowException. Negative values are not rejected and go straight into the index
            // arithmetic below.
            var properties = new Dictionary<string, RenveniaIdWertPaar>();
            
            #region Texte
            // Uses ModulAdresseTexte instead of modulAdresse and only fixed numbers. Every group
            // on any module therefore builds an identifier with the same numbers for this entry,
            // and changing modulAdresse does not move it.
            properties.Add("TextbildText", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 30, 3, 1, 0))); 
            // Group-specific entries put funktionsInstanz in the third field. For instance 3 on
            // module address 5 this reads (5, 77, 3, 1, 0), so two groups on the same module
            // differ only in that field.
            properties.Add("GruppenBezeichnung", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 77, funktionsInstanz, 1, 0)));
            // Shares the second field 172 and the fourth field 5 with the three mode text entries
            // below. Those use the text module address and a fixed third field instead of
            // modulAdresse and the instance.
            properties.Add("GruppenBetriebsart", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 172, funktionsInstanz, 5, 0)));
            // The third field is 1 here, 3 for ZeitbetriebText and 2 for EreignisbetriebText, so
            // it does not follow the order of declaration. When rearranging these lines, keep each
            // number with its key.
            properties.Add("NormalbetriebText", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 172, 1, 5, 0)));
            // Third field 3 belongs to the time-mode text, not to the event-mode text that
            // follows.
            properties.Add("ZeitbetriebText", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 172, 3, 5, 0)));
            properties.Add("EreignisbetriebText", new RenveniaIdWertPaar(new RenveniaIdentifier(Extern.Zugriffsfunktionen.HandleTexte.ModulAdresseTexte, 172, 2, 5, 0)));

            // The storage rate entries use second fields 79, 81 and 80 for normal, time and event
            // mode, with fourth fields 2, 3 and 2. These are again not in declaration order, and
            // each pairs with the getter of the same key name further down.
            properties.Add("GruppenSpeicherrateNormalbetrieb", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 79, funktionsInstanz, 2, 0)));
            // Only this storage rate entry uses 3 in the fourth field; its siblings use 2.
            properties.Add("GruppenSpeicherrateZeitbetrieb", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 81, funktionsInstanz, 3, 0)));
            // The event-mode rate sits at 80, between the normal (79) and time (81) numbers.
            properties.Add("GruppenSpeicherrateEreignisbetrieb", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 80, funktionsInstanz, 2, 0)));
            
            // Auswahl Textbild BarSet-Werte (int)
            properties.Add("Analogwert1Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, funktionsInstanz * 6, 0, 0)));
            // Each group claims a block of six consecutive third-field indices under number 83, at
            // funktionsInstanz * 6 + (slot - 1). Slot 1 above uses the product with no offset. For
            // instance 2 the slots map to 12 through 17. For instance 9 they map to 54 through 59,
            // so ten groups cover 0 to 59 without overlap.
            properties.Add("Analogwert2Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, funktionsInstanz * 6 + 1, 0, 0)));
            // Slot 3 of instance 0 resolves to index 2, and slot 3 of instance 1 resolves to index
            // 8.
            properties.Add("Analogwert3Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, funktionsInstanz * 6 + 2, 0, 0)));
            properties.Add("Analogwert4Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, funktionsInstanz * 6 + 3, 0, 0)));
            properties.Add("Analogwert5Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, funktionsInstanz * 6 + 4, 0, 0)));
            // The +5 offset is the last in the block; a seventh slot would reach into the next
            // group's first index.
            properties.Add("Analogwert6Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 83, funktionsInstanz * 6 + 5, 0, 0)));

            // The values for the six analog slots start with no identifier. The selector entries
            // above are the only per-slot identifiers this constructor builds, and nothing in this
            // class assigns these pairs later.
            properties.Add("Analogwert1", new RenveniaIdWertPaar());
            properties.Add("Analogwert2", new RenveniaIdWertPaar());
            properties.Add("Analogwert3", new RenveniaIdWertPaar());
            properties.Add("Analogwert4", new RenveniaIdWertPaar());
            properties.Add("Analogwert5", new RenveniaIdWertPaar());
            properties.Add("Analogwert6", new RenveniaIdWertPaar());

            
            properties.Add("AnzeigebereichAnfangAnalogwert1", new RenveniaIdWertPaar()); // Die "Generischen Texte" haben keine fixen Indizes für Anzeigebereiche. Erst nach dem refresh sind diese zu sehen.
            // The remaining display range start entries follow the same empty pattern as slot 1.
            properties.Add("AnzeigebereichAnfangAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichAnfangAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichAnfangAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichAnfangAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichAnfangAnalogwert6", new RenveniaIdWertPaar());
            
            // The display range end, decimal format and unit entries for each slot are likewise
            // created empty. Each key must be added exactly once, because Dictionary.Add throws
            // ArgumentException on a duplicate key, and the constructor would then fail before
            // PropertyDictionary is assigned.
            properties.Add("AnzeigebereichEndeAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichEndeAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichEndeAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichEndeAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichEndeAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("AnzeigebereichEndeAnalogwert6", new RenveniaIdWertPaar());
            
            // Decimal format entries, one per analog slot, keyed with the slot number 1 to 6.
            properties.Add("KommaformatAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("KommaformatAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("KommaformatAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("KommaformatAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("KommaformatAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("KommaformatAnalogwert6", new RenveniaIdWertPaar());

            // Unit entries, one per analog slot.
            properties.Add("EinheitAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("EinheitAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("EinheitAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("EinheitAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("EinheitAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("EinheitAnalogwert6", new RenveniaIdWertPaar());

            // Texte für die Analogwert Art
            properties.Add("Alarm1TypAnalogwert1", new RenveniaIdWertPaar());
            // Type, limit, process value and kind entries exist twice per slot, once with prefix
            // Alarm1 and once with Alarm2, giving the same six-slot pattern for each alarm. All of
            // them are created here without an identifier.
            properties.Add("Alarm1TypAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm1TypAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm1TypAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm1TypAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm1TypAnalogwert6", new RenveniaIdWertPaar());

            // Alarm 2 type entries mirror the alarm 1 block above slot for slot.
            properties.Add("Alarm2TypAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("Alarm2TypAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm2TypAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm2TypAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm2TypAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm2TypAnalogwert6", new RenveniaIdWertPaar());
            
            // Grenzwert 1
            properties.Add("Alarm1GrenzwertAnalogwert1", new RenveniaIdWertPaar());
            // Limit entries for alarm 1. Like all alarm entries, these are created empty.
            properties.Add("Alarm1GrenzwertAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm1GrenzwertAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm1GrenzwertAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm1GrenzwertAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm1GrenzwertAnalogwert6", new RenveniaIdWertPaar());

            // Grenzwert 2
            properties.Add("Alarm2GrenzwertAnalogwert1", new RenveniaIdWertPaar());
            // Limit entries for alarm 2. Their keys differ from alarm 1 only in the digit after
            // Alarm.
            properties.Add("Alarm2GrenzwertAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm2GrenzwertAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm2GrenzwertAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm2GrenzwertAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm2GrenzwertAnalogwert6", new RenveniaIdWertPaar());
            
            // Alarm 1 Proudukt
            properties.Add("Alarm1ProzesswertAnalogwert1", new RenveniaIdWertPaar());
            // Process value entries for alarm 1, one per analog slot.
            properties.Add("Alarm1ProzesswertAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm1ProzesswertAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm1ProzesswertAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm1ProzesswertAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm1ProzesswertAnalogwert6", new RenveniaIdWertPaar());

            // Alarm 2 Proudukt
            properties.Add("Alarm2ProzesswertAnalogwert1", new RenveniaIdWertPaar());
            // Process value entries for alarm 2, one per analog slot.
            properties.Add("Alarm2ProzesswertAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm2ProzesswertAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm2ProzesswertAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm2ProzesswertAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm2ProzesswertAnalogwert6", new RenveniaIdWertPaar());            
            

            // Kind entries for alarm 1, created empty like the rest of the alarm data.
            properties.Add("Alarm1ArtAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("Alarm1ArtAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm1ArtAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm1ArtAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm1ArtAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm1ArtAnalogwert6", new RenveniaIdWertPaar());

            // Kind entries for alarm 2.
            properties.Add("Alarm2ArtAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("Alarm2ArtAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("Alarm2ArtAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm2ArtAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm2ArtAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm2ArtAnalogwert6", new RenveniaIdWertPaar());
            

            // Alarm 1 Sammelmeldungstexte
            properties.Add("Alarm1TextAnalogwert1", new RenveniaIdWertPaar());
            // The alarm text entries are added slot by slot, alarm 1 then alarm 2, while the other
            // alarm blocks are added alarm by alarm. The order of Add calls does not affect
            // lookup, since the getters find entries by key.
            properties.Add("Alarm2TextAnalogwert1", new RenveniaIdWertPaar());

            properties.Add("Alarm1TextAnalogwert2", new RenveniaIdWertPaar());
            // Slot 2 pair of alarm texts; the same interleaving continues through slot 6.
            properties.Add("Alarm2TextAnalogwert2", new RenveniaIdWertPaar());

            properties.Add("Alarm1TextAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("Alarm2TextAnalogwert3", new RenveniaIdWertPaar());

            properties.Add("Alarm1TextAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("Alarm2TextAnalogwert4", new RenveniaIdWertPaar());

            properties.Add("Alarm1TextAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("Alarm2TextAnalogwert5", new RenveniaIdWertPaar());

            properties.Add("Alarm1TextAnalogwert6", new RenveniaIdWertPaar());
            properties.Add("Alarm2TextAnalogwert6", new RenveniaIdWertPaar());
            
            // Designation entries for the six analog slots, created empty.
            properties.Add("BezeichnerAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("BezeichnerAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("BezeichnerAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("BezeichnerAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("BezeichnerAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("BezeichnerAnalogwert6", new RenveniaIdWertPaar());

            // Description entries for the six analog slots, also created empty.
            properties.Add("BeschreibungAnalogwert1", new RenveniaIdWertPaar());
            properties.Add("BeschreibungAnalogwert2", new RenveniaIdWertPaar());
            properties.Add("BeschreibungAnalogwert3", new RenveniaIdWertPaar());
            properties.Add("BeschreibungAnalogwert4", new RenveniaIdWertPaar());
            properties.Add("BeschreibungAnalogwert5", new RenveniaIdWertPaar());
            properties.Add("BeschreibungAnalogwert6", new RenveniaIdWertPaar());

            //***************
            // New Dummy Texts to store - Layout Properties. Colors, etc
            //***************
            properties.Add("FarbeAnalogwert1", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 0, 0)));
            // The color identifiers use neither funktionsInstanz nor any group offset. The third
            // field is fixed at 0, the fourth separates analog (0) from binary (1), and the fifth
            // is the slot counted from 0, so this slot-2 entry gets 1. Two instances on the same
            // module address carry identifiers with equal numbers for any given color key.
            properties.Add("FarbeAnalogwert2", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 0, 1)));
            properties.Add("FarbeAnalogwert3", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 0, 2)));
            properties.Add("FarbeAnalogwert4", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 0, 3)));
            properties.Add("FarbeAnalogwert5", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 0, 4)));
            properties.Add("FarbeAnalogwert6", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 0, 5)));
            // Binary contact colors switch the fourth field to 1 and restart the fifth field at 0.
            // FarbeBinaerkontakt1 is therefore (modulAdresse, 28, 0, 1, 0), distinct from
            // FarbeAnalogwert1 at (modulAdresse, 28, 0, 0, 0).
            properties.Add("FarbeBinaerkontakt1", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 1, 0)));
            properties.Add("FarbeBinaerkontakt2", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 1, 1)));
            properties.Add("FarbeBinaerkontakt3", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 1, 2)));
            properties.Add("FarbeBinaerkontakt4", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 1, 3)));
            properties.Add("FarbeBinaerkontakt5", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 1, 4)));
            // The last binary color ends at fifth field 5, matching the last analog color.
            properties.Add("FarbeBinaerkontakt6", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 28, 0, 1, 5)));

            //*****
            // Binärkontakte
            //*****

            properties.Add("Binaerkontakte1Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, funktionsInstanz * 6, 0, 0)));
            // Binary contact selectors use the same six-per-group block as the analog selectors,
            // but under number 84 instead of 83. For instance 1, the six slots map to third fields
            // 6 through 11.
            properties.Add("Binaerkontakte2Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, funktionsInstanz * 6 + 1, 0, 0)));
            properties.Add("Binaerkontakte3Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, funktionsInstanz * 6 + 2, 0, 0)));
            properties.Add("Binaerkontakte4Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, funktionsInstanz * 6 + 3, 0, 0)));
            properties.Add("Binaerkontakte5Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, funktionsInstanz * 6 + 4, 0, 0)));
            // The highest binary selector index is 59 for instance 9, the same ceiling as the
            // analog selectors.
            properties.Add("Binaerkontakte6Selektor", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 84, funktionsInstanz * 6 + 5, 0, 0)));
               
            // The values for the six binary slots start with no identifier, like the analog
            // values.
            properties.Add("Binaerkontakte1", new RenveniaIdWertPaar());
            properties.Add("Binaerkontakte2", new RenveniaIdWertPaar());
            properties.Add("Binaerkontakte3", new RenveniaIdWertPaar());
            properties.Add("Binaerkontakte4", new RenveniaIdWertPaar());
            properties.Add("Binaerkontakte5", new RenveniaIdWertPaar());
            properties.Add("Binaerkontakte6", new RenveniaIdWertPaar());

            // Designation entries for the binary slots. Their keys use the plural form
            // Binaerkontakte, which the getters must repeat exactly.
            properties.Add("BezeichnerBinaerkontakte1", new RenveniaIdWertPaar());
            properties.Add("BezeichnerBinaerkontakte2", new RenveniaIdWertPaar());
            properties.Add("BezeichnerBinaerkontakte3", new RenveniaIdWertPaar());
            properties.Add("BezeichnerBinaerkontakte4", new RenveniaIdWertPaar());
            properties.Add("BezeichnerBinaerkontakte5", new RenveniaIdWertPaar());
            properties.Add("BezeichnerBinaerkontakte6", new RenveniaIdWertPaar());

            // Description entries for the binary slots, keyed in the same plural form.
            properties.Add("BeschreibungBinaerkontakte1", new RenveniaIdWertPaar());
            properties.Add("BeschreibungBinaerkontakte2", new RenveniaIdWertPaar());
            properties.Add("BeschreibungBinaerkontakte3", new RenveniaIdWertPaar());
            properties.Add("BeschreibungBinaerkontakte4", new RenveniaIdWertPaar());
            properties.Add("BeschreibungBinaerkontakte5", new RenveniaIdWertPaar());
            properties.Add("BeschreibungBinaerkontakte6", new RenveniaIdWertPaar());

            // The window title entry is created empty and read through its own getter.
            properties.Add("UeberschriftFenster", new RenveniaIdWertPaar());
            // The background entry is also created empty.
            properties.Add("Hintergrund", new RenveniaIdWertPaar());

            // Trennzeichen fix. 
            properties.Add("DezimalTrennzeichen", new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 2, 0, 3, 0)));
            #endregion Texte

            // The local table is assigned only after every Add has succeeded, so an exception from
            // any Add leaves this assignment unreached. This object then never receives a partly
            // filled table from this constructor.
            PropertyDictionary = properties;
        }
        #endregion Ctors

        #region public props
        /// <summary>
        /// Each getter returns whatever the table holds under its literal key at the moment of the
        /// call. If a key is renamed in the constructor without updating the matching string here,
        /// the error shows only at run time, as a KeyNotFoundException on first access.
        /// </summary>
        public RenveniaIdWertPaar GruppenBezeichnung
        {
            get { return PropertyDictionary["GruppenBezeichnung"]; }
        }

        /// <summary>
        /// Returns the instance-specific mode entry. The three text getters that follow return the
        /// fixed entries sharing its numbers 172 and 5.
        /// </summary>
        public RenveniaIdWertPaar GruppenBetriebsart
        {
            get { return PropertyDictionary["GruppenBetriebsart"]; }
        }

        /// <summary>
        /// Returns the shared text entry with third field 1, which does not depend on the group
        /// instance.
        /// </summary>
        public RenveniaIdWertPaar NormalbetriebText
        {
            get { return PropertyDictionary["NormalbetriebText"]; }
        }

        /// <summary>
        /// Returns the shared text entry with third field 3.
        /// </summary>
        public RenveniaIdWertPaar ZeitbetriebText
        {
            get { return PropertyDictionary["ZeitbetriebText"]; }
        }

        /// <summary>
        /// Returns the shared text entry with third field 2.
        /// </summary>
        public RenveniaIdWertPaar EreignisbetriebText
        {
            get { return PropertyDictionary["EreignisbetriebText"]; }
        }

        /// <summary>
        /// The three storage rate getters read the instance-specific entries with second fields 79,
        /// 81 and 80. The getter names, not the numbers, decide which mode each one belongs to.
        /// </summary>
        public RenveniaIdWertPaar GruppenSpeicherrateNormalbetrieb
        {
            get { return PropertyDictionary["GruppenSpeicherrateNormalbetrieb"]; }
        }

        public RenveniaIdWertPaar GruppenSpeicherrateZeitbetrieb
        {
            get { return PropertyDictionary["GruppenSpeicherrateZeitbetrieb"]; }
        }

        public RenveniaIdWertPaar GruppenSpeicherrateEreignisbetrieb
        {
            get { return PropertyDictionary["GruppenSpeicherrateEreignisbetrieb"]; }
        }

        /// <summary>
        /// Returns the entry built on the text module address, which has the same numbers for every
        /// group.
        /// </summary>
        public RenveniaIdWertPaar TextbildText
        {
            get { return PropertyDictionary["TextbildText"]; }
        }

        // Analogwerte selektieren (Über Binärwerte)
        #region Analogwerte
        public RenveniaIdWertPaar Analogwert1
        {
            // None of the analog value getters has an identifier set by the constructor. Reading
            // one before anything fills it returns the pair as the constructor left it.
            get { return PropertyDictionary["Analogwert1"]; }
        }

        public RenveniaIdWertPaar Analogwert2
        {
            // Slot 2; the selector that points at it is the entry at funktionsInstanz * 6 + 1.
            get { return PropertyDictionary["Analogwert2"]; }
        }

        public RenveniaIdWertPaar Analogwert3
        {
            get { return PropertyDictionary["Analogwert3"]; }
        }

        public RenveniaIdWertPaar Analogwert4
        {
            get { return PropertyDictionary["Analogwert4"]; }
        }

        public RenveniaIdWertPaar Analogwert5
        {
            get { return PropertyDictionary["Analogwert5"]; }
        }

        public RenveniaIdWertPaar Analogwert6
        {
            // Slot 6; its selector is the last one in the group's block of six.
            get { return PropertyDictionary["Analogwert6"]; }
        }
        #endregion

        #region Analogwert Konfigurationen
        // Lese-Identifier der zur erst gespeicherten Werte, die in den Einstellungen gesetzt wurden.
        public RenveniaIdWertPaar AnzeigebereichAnfangAnalogwert1
        {
            get { return PropertyDictionary["AnzeigebereichAnfangAnalogwert1"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichAnfangAnalogwert2
        {
            get { return PropertyDictionary["AnzeigebereichAnfangAnalogwert2"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichAnfangAnalogwert3
        {
            get { return PropertyDictionary["AnzeigebereichAnfangAnalogwert3"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichAnfangAnalogwert4
        {
            get { return PropertyDictionary["AnzeigebereichAnfangAnalogwert4"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichAnfangAnalogwert5
        {
            get { return PropertyDictionary["AnzeigebereichAnfangAnalogwert5"]; }
        }


        public RenveniaIdWertPaar AnzeigebereichAnfangAnalogwert6
        {
            get { return PropertyDictionary["AnzeigebereichAnfangAnalogwert6"]; }
        }

        // Anzeigebereich Ende
        public RenveniaIdWertPaar AnzeigebereichEndeAnalogwert1
        {
            // Start and end of a slot's range are separate keys. A caller that needs a slot's
            // range reads both, for example AnzeigebereichAnfangAnalogwert2 and
            // AnzeigebereichEndeAnalogwert2. Nothing here checks that start lies below end.
            get { return PropertyDictionary["AnzeigebereichEndeAnalogwert1"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichEndeAnalogwert2
        {
            get { return PropertyDictionary["AnzeigebereichEndeAnalogwert2"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichEndeAnalogwert3
        {
            get { return PropertyDictionary["AnzeigebereichEndeAnalogwert3"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichEndeAnalogwert4
        {
            get { return PropertyDictionary["AnzeigebereichEndeAnalogwert4"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichEndeAnalogwert5
        {
            get { return PropertyDictionary["AnzeigebereichEndeAnalogwert5"]; }
        }

        public RenveniaIdWertPaar AnzeigebereichEndeAnalogwert6
        {
            get { return PropertyDictionary["AnzeigebereichEndeAnalogwert6"]; }
        }


        // Kommaformat
        public RenveniaIdWertPaar KommaformatAnalogwert1
        {
            // The slot numbers in getter names run from 1 to 6, matching the keys. Only the color
            // identifiers count their slot from 0.
            get { return PropertyDictionary["KommaformatAnalogwert1"]; }
        }

        public RenveniaIdWertPaar KommaformatAnalogwert2
        {
            get { return PropertyDictionary["KommaformatAnalogwert2"]; }
        }

        public RenveniaIdWertPaar KommaformatAnalogwert3
        {
            get { return PropertyDictionary["KommaformatAnalogwert3"]; }
        }

        public RenveniaIdWertPaar KommaformatAnalogwert4
        {
            get { return PropertyDictionary["KommaformatAnalogwert4"]; }
        }

        public RenveniaIdWertPaar KommaformatAnalogwert5
        {
            get { return PropertyDictionary["KommaformatAnalogwert5"]; }
        }

        public RenveniaIdWertPaar KommaformatAnalogwert6
        {
            get { return PropertyDictionary["KommaformatAnalogwert6"]; }
        }

        // Einheit
        public RenveniaIdWertPaar EinheitAnalogwert1
        {
            // The unit getters follow the same one-key-per-slot pattern. A seventh slot would need
            // a new Add in the constructor and a new getter here, because nothing is generated by
            // a loop.
            get { return PropertyDictionary["EinheitAnalogwert1"]; }
        }

        public RenveniaIdWertPaar EinheitAnalogwert2
        {
            get { return PropertyDictionary["EinheitAnalogwert2"]; }
        }

        public RenveniaIdWertPaar EinheitAnalogwert3
        {
            get { return PropertyDictionary["EinheitAnalogwert3"]; }
        }

        public RenveniaIdWertPaar EinheitAnalogwert4
        {
            get { return PropertyDictionary["EinheitAnalogwert4"]; }
        }

        public RenveniaIdWertPaar EinheitAnalogwert5
        {
            get { return PropertyDictionary["EinheitAnalogwert5"]; }
        }

        public RenveniaIdWertPaar EinheitAnalogwert6
        {
            get { return PropertyDictionary["EinheitAnalogwert6"]; }
        }
        
        #region Alarm 1
        // Typ
        public RenveniaIdWertPaar Alarm1TypAnalogwert1
        {
            // Alarm 1 type entries, created empty in the constructor under the comment about texts
            // for the analog value kind.
            get { return PropertyDictionary["Alarm1TypAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm1TypAnalogwert2
        {
            get { return PropertyDictionary["Alarm1TypAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm1TypAnalogwert3
        {
            get { return PropertyDictionary["Alarm1TypAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm1TypAnalogwert4
        {
            get { return PropertyDictionary["Alarm1TypAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm1TypAnalogwert5
        {
            get { return PropertyDictionary["Alarm1TypAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm1TypAnalogwert6
        {
            get { return PropertyDictionary["Alarm1TypAnalogwert6"]; }
        }

        // Grenzwert
        public RenveniaIdWertPaar Alarm1GrenzwertAnalogwert1
        {
            // Limit entries for alarm 1. The class stores them as pairs like every other entry and
            // applies no comparison between a limit and the slot's analog value.
            get { return PropertyDictionary["Alarm1GrenzwertAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm1GrenzwertAnalogwert2
        {
            get { return PropertyDictionary["Alarm1GrenzwertAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm1GrenzwertAnalogwert3
        {
            get { return PropertyDictionary["Alarm1GrenzwertAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm1GrenzwertAnalogwert4
        {
            get { return PropertyDictionary["Alarm1GrenzwertAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm1GrenzwertAnalogwert5
        {
            get { return PropertyDictionary["Alarm1GrenzwertAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm1GrenzwertAnalogwert6
        {
            get { return PropertyDictionary["Alarm1GrenzwertAnalogwert6"]; }
        }

        // Product
        public RenveniaIdWertPaar Alarm1ProzesswertAnalogwert1
        {
            // Process value entries for alarm 1, one getter per slot.
            get { return PropertyDictionary["Alarm1ProzesswertAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm1ProzesswertAnalogwert2
        {
            get { return PropertyDictionary["Alarm1ProzesswertAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm1ProzesswertAnalogwert3
        {
            get { return PropertyDictionary["Alarm1ProzesswertAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm1ProzesswertAnalogwert4
        {
            get { return PropertyDictionary["Alarm1ProzesswertAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm1ProzesswertAnalogwert5
        {
            get { return PropertyDictionary["Alarm1ProzesswertAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm1ProzesswertAnalogwert6
        {
            get { return PropertyDictionary["Alarm1ProzesswertAnalogwert6"]; }
        }

        // Grenzwertüberschreitung
        public RenveniaIdWertPaar Alarm1ArtAnalogwert1
        {
            // Kind entries for alarm 1. Their keys use Art, while the type getters above use Typ,
            // and the two must not be swapped.
            get { return PropertyDictionary["Alarm1ArtAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm1ArtAnalogwert2
        {
            get { return PropertyDictionary["Alarm1ArtAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm1ArtAnalogwert3
        {
            get { return PropertyDictionary["Alarm1ArtAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm1ArtAnalogwert4
        {
            get { return PropertyDictionary["Alarm1ArtAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm1ArtAnalogwert5
        {
            get { return PropertyDictionary["Alarm1ArtAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm1ArtAnalogwert6
        {
            get { return PropertyDictionary["Alarm1ArtAnalogwert6"]; }
        }

        /// <summary>
        /// The Alarm2Art getters sit here, inside the Alarm 1 region. The Alarm 2 region below
        /// holds type, limit and process value only, and regions have no effect on behavior.
        /// </summary>
        public RenveniaIdWertPaar Alarm2ArtAnalogwert1
        {
            get { return PropertyDictionary["Alarm2ArtAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm2ArtAnalogwert2
        {
            get { return PropertyDictionary["Alarm2ArtAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm2ArtAnalogwert3
        {
            get { return PropertyDictionary["Alarm2ArtAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm2ArtAnalogwert4
        {
            get { return PropertyDictionary["Alarm2ArtAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm2ArtAnalogwert5
        {
            get { return PropertyDictionary["Alarm2ArtAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm2ArtAnalogwert6
        {
            get { return PropertyDictionary["Alarm2ArtAnalogwert6"]; }
        }
        #endregion

        #region Alarm 2
        // Typ
        public RenveniaIdWertPaar Alarm2TypAnalogwert1
        {
            // Alarm 2 type getters, parallel to the alarm 1 type getters.
            get { return PropertyDictionary["Alarm2TypAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm2TypAnalogwert2
        {
            get { return PropertyDictionary["Alarm2TypAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm2TypAnalogwert3
        {
            get { return PropertyDictionary["Alarm2TypAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm2TypAnalogwert4
        {
            get { return PropertyDictionary["Alarm2TypAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm2TypAnalogwert5
        {
            get { return PropertyDictionary["Alarm2TypAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm2TypAnalogwert6
        {
            get { return PropertyDictionary["Alarm2TypAnalogwert6"]; }
        }

        // Grenzwert
        public RenveniaIdWertPaar Alarm2GrenzwertAnalogwert1
        {
            // Alarm 2 limit getters. Like alarm 1, they only return the stored pairs.
            get { return PropertyDictionary["Alarm2GrenzwertAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm2GrenzwertAnalogwert2
        {
            get { return PropertyDictionary["Alarm2GrenzwertAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm2GrenzwertAnalogwert3
        {
            get { return PropertyDictionary["Alarm2GrenzwertAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm2GrenzwertAnalogwert4
        {
            get { return PropertyDictionary["Alarm2GrenzwertAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm2GrenzwertAnalogwert5
        {
            get { return PropertyDictionary["Alarm2GrenzwertAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm2GrenzwertAnalogwert6
        {
            get { return PropertyDictionary["Alarm2GrenzwertAnalogwert6"]; }
        }

        // Product
        public RenveniaIdWertPaar Alarm2ProzesswertAnalogwert1
        {
            // Alarm 2 process value getters, one per slot.
            get { return PropertyDictionary["Alarm2ProzesswertAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm2ProzesswertAnalogwert2
        {
            get { return PropertyDictionary["Alarm2ProzesswertAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm2ProzesswertAnalogwert3
        {
            get { return PropertyDictionary["Alarm2ProzesswertAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm2ProzesswertAnalogwert4
        {
            get { return PropertyDictionary["Alarm2ProzesswertAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm2ProzesswertAnalogwert5
        {
            get { return PropertyDictionary["Alarm2ProzesswertAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm2ProzesswertAnalogwert6
        {
            get { return PropertyDictionary["Alarm2ProzesswertAnalogwert6"]; }
        }
        #endregion    

        // Grenzwertüberschreitung ArtAlarmSammelmeldungstext
        // Alarm 1 Texte
        public RenveniaIdWertPaar Alarm1TextAnalogwert1
        {
            // Alarm texts are grouped by alarm number here, although the constructor adds them
            // slot by slot. The lookup by key makes the two orders independent.
            get { return PropertyDictionary["Alarm1TextAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm1TextAnalogwert2
        {
            get { return PropertyDictionary["Alarm1TextAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm1TextAnalogwert3
        {
            get { return PropertyDictionary["Alarm1TextAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm1TextAnalogwert4
        {
            get { return PropertyDictionary["Alarm1TextAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm1TextAnalogwert5
        {
            get { return PropertyDictionary["Alarm1TextAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm1TextAnalogwert6
        {
            get { return PropertyDictionary["Alarm1TextAnalogwert6"]; }
        }

        // Alarm 2 Texte
        public RenveniaIdWertPaar Alarm2TextAnalogwert1
        {
            // Alarm 2 text getters, one per analog slot.
            get { return PropertyDictionary["Alarm2TextAnalogwert1"]; }
        }

        public RenveniaIdWertPaar Alarm2TextAnalogwert2
        {
            get { return PropertyDictionary["Alarm2TextAnalogwert2"]; }
        }

        public RenveniaIdWertPaar Alarm2TextAnalogwert3
        {
            get { return PropertyDictionary["Alarm2TextAnalogwert3"]; }
        }

        public RenveniaIdWertPaar Alarm2TextAnalogwert4
        {
            get { return PropertyDictionary["Alarm2TextAnalogwert4"]; }
        }

        public RenveniaIdWertPaar Alarm2TextAnalogwert5
        {
            get { return PropertyDictionary["Alarm2TextAnalogwert5"]; }
        }

        public RenveniaIdWertPaar Alarm2TextAnalogwert6
        {
            get { return PropertyDictionary["Alarm2TextAnalogwert6"]; }
        }
        
        // Texte für die Analogwertkanäle
        public RenveniaIdWertPaar BezeichnerAnalogwert1
        {
            // Designation getters for the analog slots, returning the entries the constructor
            // created empty.
            get { return PropertyDictionary["BezeichnerAnalogwert1"]; }
        }

        public RenveniaIdWertPaar BezeichnerAnalogwert2
        {
            get { return PropertyDictionary["BezeichnerAnalogwert2"]; }
        }

        public RenveniaIdWertPaar BezeichnerAnalogwert3
        {
            get { return PropertyDictionary["BezeichnerAnalogwert3"]; }
        }

        public RenveniaIdWertPaar BezeichnerAnalogwert4
        {
            get { return PropertyDictionary["BezeichnerAnalogwert4"]; }
        }

        public RenveniaIdWertPaar BezeichnerAnalogwert5
        {
            get { return PropertyDictionary["BezeichnerAnalogwert5"]; }
        }

        public RenveniaIdWertPaar BezeichnerAnalogwert6
        {
            get { return PropertyDictionary["BezeichnerAnalogwert6"]; }
        }

        public RenveniaIdWertPaar BeschreibungAnalogwert1
        {
            // Description getters for the analog slots.
            get { return PropertyDictionary["BeschreibungAnalogwert1"]; }
        }

        public RenveniaIdWertPaar BeschreibungAnalogwert2
        {
            get { return PropertyDictionary["BeschreibungAnalogwert2"]; }
        }

        public RenveniaIdWertPaar BeschreibungAnalogwert3
        {
            get { return PropertyDictionary["BeschreibungAnalogwert3"]; }
        }

        public RenveniaIdWertPaar BeschreibungAnalogwert4
        {
            get { return PropertyDictionary["BeschreibungAnalogwert4"]; }
        }

        public RenveniaIdWertPaar BeschreibungAnalogwert5
        {
            get { return PropertyDictionary["BeschreibungAnalogwert5"]; }
        }

        public RenveniaIdWertPaar BeschreibungAnalogwert6
        {
            get { return PropertyDictionary["BeschreibungAnalogwert6"]; }
        }


        public RenveniaIdWertPaar UeberschriftFenster
        {
            // Returns the window title entry, which has no identifier from the constructor.
            get { return PropertyDictionary["UeberschriftFenster"]; }
        }

        public RenveniaIdWertPaar Hintergrund
        {
            // Returns the background entry, which also has no identifier from the constructor.
            get { return PropertyDictionary["Hintergrund"]; }
        }

        /**************
         * Farbdefinitionen Analogwert
         **************/
        public RenveniaIdWertPaar FarbeAnalogwert1
        {
            // The color getters return entries whose identifiers do not depend on the group. For
            // the same module address, every group sees identifiers with the same numbers here.
            get { return PropertyDictionary["FarbeAnalogwert1"]; }
        }

        public RenveniaIdWertPaar FarbeAnalogwert2
        {
            get { return PropertyDictionary["FarbeAnalogwert2"]; }
        }

        public RenveniaIdWertPaar FarbeAnalogwert3
        {
            get { return PropertyDictionary["FarbeAnalogwert3"]; }
        }

        public RenveniaIdWertPaar FarbeAnalogwert4
        {
            get { return PropertyDictionary["FarbeAnalogwert4"]; }
        }

        public RenveniaIdWertPaar FarbeAnalogwert5
        {
            get { return PropertyDictionary["FarbeAnalogwert5"]; }
        }

        public RenveniaIdWertPaar FarbeAnalogwert6
        {
            get { return PropertyDictionary["FarbeAnalogwert6"]; }
        }

        public string Descriptor1
        {
            // The descriptor properties do not touch the table. They return constant labels, A
            // followed by the slot number, so they never throw and need no constructor entry.
            get { return "A1"; }
        }

        public string Descriptor2
        {
            get { return "A2"; }
        }

        public string Descriptor3
        {
            get { return "A3"; }
        }

        public string Descriptor4
        {
            get { return "A4"; }
        }

        public string Descriptor5
        {
            get { return "A5"; }
        }

        public string Descriptor6
        {
            // The last analog label, A6, matches the six analog slots.
            get { return "A6"; }
        }

        #endregion
        
        /**************
         * Farbdefinitionen Binärwert
         **************/
        public RenveniaIdWertPaar FarbeBinaerkontakt1
        {
            // Binary color getters return the entries whose fourth identifier field is 1.
            get { return PropertyDictionary["FarbeBinaerkontakt1"]; }
        }

        public RenveniaIdWertPaar FarbeBinaerkontakt2
        {
            get { return PropertyDictionary["FarbeBinaerkontakt2"]; }
        }

        public RenveniaIdWertPaar FarbeBinaerkontakt3
        {
            get { return PropertyDictionary["FarbeBinaerkontakt3"]; }
        }

        public RenveniaIdWertPaar FarbeBinaerkontakt4
        {
            get { return PropertyDictionary["FarbeBinaerkontakt4"]; }
        }

        public RenveniaIdWertPaar FarbeBinaerkontakt5
        {
            get { return PropertyDictionary["FarbeBinaerkontakt5"]; }
        }

        public RenveniaIdWertPaar FarbeBinaerkontakt6
        {
            // Returns the binary color with fifth field 5, the last slot.
            get { return PropertyDictionary["FarbeBinaerkontakt6"]; }
        }

        #region Binärkontakte
        // Binärkontakte auswählen
        public RenveniaIdWertPaar Binaerkontakte1
        {
            // Binary contact value getters. Each returns the pair the constructor created without
            // an identifier, with the selectors under 84 beside them.
            get { return PropertyDictionary["Binaerkontakte1"]; }
        }

        public RenveniaIdWertPaar Binaerkontakte2
        {
            get { return PropertyDictionary["Binaerkontakte2"]; }
        }

        public RenveniaIdWertPaar Binaerkontakte3
        {
            get { return PropertyDictionary["Binaerkontakte3"]; }
        }

        public RenveniaIdWertPaar Binaerkontakte4
        {
            get { return PropertyDictionary["Binaerkontakte4"]; }
        }

        public RenveniaIdWertPaar Binaerkontakte5
        {
            get { return PropertyDictionary["Binaerkontakte5"]; }
        }

        public RenveniaIdWertPaar Binaerkontakte6
        {
            get { return PropertyDictionary["Binaerkontakte6"]; }
        }        
        #endregion

        // Texte für die Binärkontakte
        public RenveniaIdWertPaar BezeichnerBinaerkontakte1
        {
            // Designation getters for the binary slots, keyed in the plural form Binaerkontakte.
            get { return PropertyDictionary["BezeichnerBinaerkontakte1"]; }
        }

        public RenveniaIdWertPaar BezeichnerBinaerkontakte2
        {
            get { return PropertyDictionary["BezeichnerBinaerkontakte2"]; }
        }

        public RenveniaIdWertPaar BezeichnerBinaerkontakte3
        {
            get { return PropertyDictionary["BezeichnerBinaerkontakte3"]; }
        }

        public RenveniaIdWertPaar BezeichnerBinaerkontakte4
        {
            get { return PropertyDictionary["BezeichnerBinaerkontakte4"]; }
        }

        public RenveniaIdWertPaar BezeichnerBinaerkontakte5
        {
            get { return PropertyDictionary["BezeichnerBinaerkontakte5"]; }
        }

        public RenveniaIdWertPaar BezeichnerBinaerkontakte6
        {
            get { return PropertyDictionary["BezeichnerBinaerkontakte6"]; }
        }

        public RenveniaIdWertPaar BeschreibungBinaerkontakte1
        {
            // Description getters for the binary slots.
            get { return PropertyDictionary["BeschreibungBinaerkontakte1"]; }
        }

        public RenveniaIdWertPaar BeschreibungBinaerkontakte2
        {
            get { return PropertyDictionary["BeschreibungBinaerkontakte2"]; }
        }

        public RenveniaIdWertPaar BeschreibungBinaerkontakte3
        {
            get { return PropertyDictionary["BeschreibungBinaerkontakte3"]; }
        }

        public RenveniaIdWertPaar BeschreibungBinaerkontakte4
        {
            get { return PropertyDictionary["BeschreibungBinaerkontakte4"]; }
        }

        public RenveniaIdWertPaar BeschreibungBinaerkontakte5
        {
            get { return PropertyDictionary["BeschreibungBinaerkontakte5"]; }
        }

        public RenveniaIdWertPaar BeschreibungBinaerkontakte6
        {
            get { return PropertyDictionary["BeschreibungBinaerkontakte6"]; }
        }

        public string DescriptorBinaer1
        {
            // Binary labels are B followed by the slot number and, like the analog labels, are
            // constant strings outside the table.
            get { return "B1"; }
        }

        public string DescriptorBinaer2
        {
            get { return "B2"; }
        }

        public string DescriptorBinaer3
        {
            get { return "B3"; }
        }

        public string DescriptorBinaer4
        {
            get { return "B4"; }
        }

        public string DescriptorBinaer5
        {
            get { return "B5"; }
        }

        public string DescriptorBinaer6
        {
            // The last binary label, B6, matches the six binary slots.
            get { return "B6"; }
        }

        // Dezimaltrennzeichen
        public RenveniaIdWertPaar DezimalTrennzeichen
        {
            // Returns the separator entry, whose identifier (modulAdresse, 2, 0, 3, 0) is built
            // without the instance. All groups on one module therefore read identifiers with the
            // same numbers for it.
            get { return PropertyDictionary["DezimalTrennzeichen"]; }
        
        }
        #endregion
    }
}
