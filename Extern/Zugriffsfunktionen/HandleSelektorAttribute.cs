namespace Extern.Zugriffsfunktionen
{
    using System;

    using global::Extern.KonfigSystemIO;

    using Renvenia.RenveniaBasics;
    using Renvenia.RenveniaDatenbank;

    /// <summary>
    /// Maps an analog or binary selector to identifiers of its attributes, written below as (Modul,
    /// function, row, object, last), where Modul is the selector's module address. The row at which
    /// the selector stands in SystemIO.AnalogSelectorIDTable or BinaerSelectorIDTable becomes the
    /// instance. Function 146 holds analog attributes, 147 analog alarm attributes and 148 binary
    /// attributes. A selector of a type a method does not serve yields null, and a selector of the
    /// right type missing from its table throws.
    /// </summary>
    public static class HandleSelektorAttribute
    {
        public static RenveniaDatenWaechterSingleton DatenWaechter
        {
            get
            {
                return RenveniaDatenWaechterSingleton.Instance;
            }
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Selektorbezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="selektor">analoger oder binärer Selektor, zu dem die Bezeichnung gehört</param>
        /// <returns>Bezeichnung des Attributes im RenveniaIdentifier oder null wenn das Attribut nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorBezeichnerAttribut(RenveniaSelektor selektor)
        {
            // This stays null for a selector that is neither analog nor binary.
            RenveniaIdentifier identifier = null;

            int AttributTabellenIndex;
            if (selektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(selektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 0 is the name and the last component is 0. An analog selector in row
                    // 7 gives (Modul, 146, 7, 0, 0).
                    identifier = new RenveniaIdentifier(selektor.ModulAdresse, 146, AttributTabellenIndex, 0, 0);
                }
            }
            else if (selektor.Typ == RenveniaSelektor.SelektorTyp.Binaer)
            {
                AttributTabellenIndex = getSelektorAttributeBinaerTabelleIndex(selektor);
                if (AttributTabellenIndex >= 0)
                {
                    // The binary name has the same layout under function 148, with the row from
                    // the binary table.
                    identifier = new RenveniaIdentifier(selektor.ModulAdresse, 148, AttributTabellenIndex, 0, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Selektorbeschreibung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="selektor">analoger oder binärer Selektor, zu dem die Beschreibung gehört</param>
        /// <returns>Beschreibung des Attributes im RenveniaIdentifier oder null wenn das Attribut nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorBeschreibungAttribut(RenveniaSelektor selektor)
        {
            RenveniaIdentifier identifier = null;

            int AttributTabellenIndex;
            // This is the same row lookup as for the name; only the object differs.
            if (selektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(selektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 1 is the description, so row 7 gives (Modul, 146, 7, 1, 0).
                    identifier = new RenveniaIdentifier(selektor.ModulAdresse, 146, AttributTabellenIndex, 1, 0);
                }
            }
            else if (selektor.Typ == RenveniaSelektor.SelektorTyp.Binaer)
            {
                AttributTabellenIndex = getSelektorAttributeBinaerTabelleIndex(selektor);
                if (AttributTabellenIndex >= 0)
                {
                    // The binary description is (Modul, 148, row, 1, 0).
                    identifier = new RenveniaIdentifier(selektor.ModulAdresse, 148, AttributTabellenIndex, 1, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Temperatureingang-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Eingang</param>
        /// <returns>Bezeichnung des Eingangs im RenveniaIdentifier oder null wenn der Eingang nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorTemperatureingangAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            // Only analog selectors carry this attribute, so a binary selector gives null.
            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                // An analog selector missing from the table throws here instead of giving null.
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 2 of function 146.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 146, AttributTabellenIndex, 2, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Einheit-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört die Einheit</param>
        /// <returns>Einheit des Selektors im RenveniaIdentifier oder null wenn die Einheit nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorEinheitAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 4 of function 146, so row 7 gives (Modul, 146, 7, 4, 0).
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 146, AttributTabellenIndex, 4, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Nachkomma-Angabe zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört die Nachkomma-Angabe</param>
        /// <returns>Nachkomma-Angabe des Selektors im RenveniaIdentifier oder null wenn die Nachkomma-Angabe nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorKommaformatAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 5 of function 146.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 146, AttributTabellenIndex, 5, 0);
                }
            }

            return identifier;
        }


        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Anzeigebereich-Anfang-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Beginn des Anzeigebereichs</param>
        /// <returns>Beginn des Anzeigebereichs des Selektors im RenveniaIdentifier oder null wenn der Anzeigebereich-Anfang nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAnzeigebereichAnfangAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 6 holds the start of the display range.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 146, AttributTabellenIndex, 6, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Anzeigebereich-Ende-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört das Ende des Anzeigebereichs</param>
        /// <returns>Ende des Anzeigebereichs des Selektors im RenveniaIdentifier oder null wenn der Anzeigebereich-Ende nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAnzeigebereichEndeAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);
                if (AttributTabellenIndex >= 0)
                {
                    // Object 7 holds the end of the display range.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 146, AttributTabellenIndex, 7, 0);
                }
            }

            return identifier;
        }
        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm1-Typ-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm1</param>
        /// <returns>Typ des Alarm1 im RenveniaIdentifier oder null wenn der Alarm1 nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm1TypAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            // Alarm attributes live under function 147. The object picks the property (0 limit, 1
            // hysteresis, 2 type, 3 kind), and the last component picks the alarm, 0 for alarm 1
            // and 1 for alarm 2.
            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Row 12 gives (Modul, 147, 12, 2, 0).
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 2, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm2-Typ-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm2</param>
        /// <returns>Typ des Alarm2 im RenveniaIdentifier oder null wenn der Alarm2 nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm2TypAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Row 12 gives (Modul, 147, 12, 2, 1), so alarm 2 differs from alarm 1 only in
                    // the last component.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 2, 1);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm1-Art-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm1</param>
        /// <returns>Art des Alarm1 im RenveniaIdentifier oder null wenn der Alarm1 nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm1ArtAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Object 3, alarm 1.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 3, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm2-Art-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm2</param>
        /// <returns>Art des Alarm2 im RenveniaIdentifier oder null wenn der Alarm2 nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm2ArtAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Object 3, alarm 2.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 3, 1);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm1-Grenzwert-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm1-Grenzwert</param>
        /// <returns>Grenzwert des Alarm1 im RenveniaIdentifier oder null wenn der Alarm1-Grenzwert nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm1GrenzwertAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Object 0, alarm 1.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 0, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm2-Grenzwert-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm2-Grenzwert</param>
        /// <returns>Grenzwert des Alarm2 im RenveniaIdentifier oder null wenn der Alarm2-Grenzwert nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm2GrenzwertAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Object 0, alarm 2.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 0, 1);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm1-Hysterese-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm1-Hysterese</param>
        /// <returns>Hysterese des Alarm1 im RenveniaIdentifier oder null wenn der Alarm1 nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm1HystereseAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Object 1, alarm 1.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 1, 0);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt die RenveniaIdentifier der Alarm2-Hysterese-Bezeichnung zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm2-Hysterese</param>
        /// <returns>Hysterese des Alarm2 im RenveniaIdentifier oder null wenn der Selektor nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm2HystereseAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Object 1, alarm 2.
                    identifier = new RenveniaIdentifier(analogSelektor.ModulAdresse, 147, AttributTabellenIndex, 1, 1);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt den Tabellen-Index für eine analogSelektor
        /// </summary>
        /// <param name="analogSelektor">der Selektor, zu dem der Tabellen-Index ermittelt werden soll</param>
        /// <returns>Tabellen-Index zum Selektor; wird der Selektor nicht gefunden, wird eine Exception geworfen</returns>
        private static int getSelektorAttributeAnalogTabelleIndex(RenveniaSelektor analogSelektor)
        {
            // -1 marks "not found" until a row matches.
            int AttributTabellenIndex = -1;

            // Every call scans the rows linearly from the top, and with duplicate rows the first
            // one wins.
            for (int tableIndex = 0; tableIndex < SystemIO.AnalogSelectorIDTable.GetLength(0); tableIndex++)
            {
                // The packet comes from the given selector itself, so column 0 of the table is
                // never read. The module address therefore never decides which row matches.
                int Packet = analogSelektor.ModulAdresse;
                int Order = SystemIO.AnalogSelectorIDTable[tableIndex, 1];
                int Index = SystemIO.AnalogSelectorIDTable[tableIndex, 2];
                int Tab = SystemIO.AnalogSelectorIDTable[tableIndex, 3];
                int Subindex = SystemIO.AnalogSelectorIDTable[tableIndex, 4];

                RenveniaSelektor currentSelektor = new RenveniaSelektor(Packet, Order, Index, Tab, Subindex);
                if (analogSelektor == currentSelektor)
                {
                    AttributTabellenIndex = tableIndex;

                    break;
                }
            }

            // A missing selector throws here, so the public methods return null only for a
            // selector of the wrong type.
            if (AttributTabellenIndex == -1)
            {
                throw new Exception("Der Selektor " + analogSelektor.ToString() + " konnte in der AnalogSelectorIDTable nicht gefunden werden!");
            }

            return AttributTabellenIndex;
        }

        /// <summary>
        /// Ermittelt den Tabellen-Index für eine binaerSelektor
        /// </summary>
        /// <param name="binaerSelektor">der Selektor, zu dem der Tabellen-Index ermittelt werden soll</param>
        /// <returns>Tabellen-Index zum Selektor; wird der Selektor nicht gefunden, wird eine Exception geworfen</returns>
        private static int getSelektorAttributeBinaerTabelleIndex(RenveniaSelektor binaerSelektor)
        {
            int AttributTabellenIndex = -1;

            // This is the same scan over the binary table, with the same rules on module and
            // duplicates.
            for (int tableIndex = 0; tableIndex < SystemIO.BinaerSelectorIDTable.GetLength(0); tableIndex++)
            {
                int Packet = binaerSelektor.ModulAdresse;
                int Order = SystemIO.BinaerSelectorIDTable[tableIndex, 1];
                int Index = SystemIO.BinaerSelectorIDTable[tableIndex, 2];
                int Tab = SystemIO.BinaerSelectorIDTable[tableIndex, 3];
                int Subindex = SystemIO.BinaerSelectorIDTable[tableIndex, 4];

                RenveniaSelektor currentSelektor = new RenveniaSelektor(Packet, Order, Index, Tab, Subindex);
                if (binaerSelektor == currentSelektor)
                {
                    AttributTabellenIndex = tableIndex;
                    break;
                }
            }

            if (AttributTabellenIndex == -1)
            {
                throw new Exception("Der Selektor " + binaerSelektor.ToString() + " konnte in der BinaerSelectorIDTable nicht gefunden werden!");
            }

            return AttributTabellenIndex;
        }

        /// <summary>
        /// Ermittelt den Selektor des Alarm1-Textes zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm1-Text</param>
        /// <returns>Alarm1-Text im RenveniaIdentifier oder null wenn der Alarm1-Text nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm1TextAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            // This stays null for a selector that is not analog.
            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                // The row found in AnalogSelectorIDTable indexes AnalogAlarmTexteIdTable directly,
                // so both tables must stay aligned row for row. A row beyond the end of the text
                // table throws IndexOutOfRangeException.
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    // Columns of the text table: 0 order, 1 index of the alarm 1 text, 2 index of
                    // the alarm 2 text, 3 tab. The subindex is always 0.
                    int Packet = analogSelektor.ModulAdresse;
                    int Order = AnalogAlarmTexteIdTable[AttributTabellenIndex, 0];
                    int Index = AnalogAlarmTexteIdTable[AttributTabellenIndex, 1];
                    int Tab = AnalogAlarmTexteIdTable[AttributTabellenIndex, 3];
                    int Subindex = 0;

                    // A row {38, 0, 1, 4} gives (Modul, 38, 0, 4, 0) here and (Modul, 38, 1, 4, 0)
                    // for alarm 2.
                    identifier = new RenveniaSelektor(Packet, Order, Index, Tab, Subindex);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt den Selektor des Alarm2-Textes zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm2-Text</param>
        /// <returns>Alarm2-Text im RenveniaIdentifier oder null wenn der Alarm2-Text nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm2TextAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                // This uses the same row as alarm 1; only the index column differs.
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    int Packet = analogSelektor.ModulAdresse;
                    int Order = AnalogAlarmTexteIdTable[AttributTabellenIndex, 0];
                    // Column 2 holds the index of the alarm 2 text.
                    int Index = AnalogAlarmTexteIdTable[AttributTabellenIndex, 2];
                    int Tab = AnalogAlarmTexteIdTable[AttributTabellenIndex, 3];
                    int Subindex = 0;

                    identifier = new RenveniaSelektor(Packet, Order, Index, Tab, Subindex);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt den Selektor des Alarm1-Prozesswertes zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm1-Prozesswert</param>
        /// <returns>Alarm1-Prozesswert im RenveniaIdentifier oder null wenn der Alarm1-Prozesswert nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm1ProzesswertAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                // The same row indexes AnalogAlarmProzesswertIDTable, so that table must also stay
                // aligned with AnalogSelectorIDTable.
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    int Packet = analogSelektor.ModulAdresse;
                    // Columns 0, 1 and 2 give order, index and tab, with subindex 0. A row {321,
                    // 3, 0, 1} gives (Modul, 321, 3, 0, 0). Rows marked as unassigned in the table
                    // repeat row 0, so they lead to the same selector as row 0.
                    int Order = AnalogAlarmProzesswertIDTable[AttributTabellenIndex, 0];
                    int Index = AnalogAlarmProzesswertIDTable[AttributTabellenIndex, 1];
                    int Tab = AnalogAlarmProzesswertIDTable[AttributTabellenIndex, 2];
                    int Subindex = 0;

                    identifier = new RenveniaSelektor(Packet, Order, Index, Tab, Subindex);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Ermittelt den Selektor des Alarm2-Prozesswertes zu einem übergebenen Selektor
        /// </summary>
        /// <param name="analogSelektor">zum Selektor gehört der Alarm2-Prozesswert</param>
        /// <returns>Alarm2-Prozesswert im RenveniaIdentifier oder null wenn der Alarm2-Prozesswert nicht zugeordnet werden konnte</returns>
        public static RenveniaIdentifier getSelektorAlarm2ProzesswertAttribut(RenveniaSelektor analogSelektor)
        {
            RenveniaIdentifier identifier = null;

            // This stays null for a selector that is not analog.
            if (analogSelektor.Typ == RenveniaSelektor.SelektorTyp.Analog)
            {
                int AttributTabellenIndex = getSelektorAttributeAnalogTabelleIndex(analogSelektor);

                if (AttributTabellenIndex >= 0)
                {
                    int Packet = analogSelektor.ModulAdresse;
                    // Order and index come from the same columns as for alarm 1, but the tab comes
                    // from column 3. The row {321, 3, 0, 1} gives (Modul, 321, 3, 1, 0).
                    int Order = AnalogAlarmProzesswertIDTable[AttributTabellenIndex, 0];
                    int Index = AnalogAlarmProzesswertIDTable[AttributTabellenIndex, 1];
                    int Tab = AnalogAlarmProzesswertIDTable[AttributTabellenIndex, 3];
                    int Subindex = 0;

                    identifier = new RenveniaSelektor(Packet, Order, Index, Tab, Subindex);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Alarmtexte je Tabellen-Index der analogen Selektoren
        /// </summary>
        private static readonly int[,] AnalogAlarmTexteIdTable = new int[,]
        {
        {335, 0, 0, 0},
        { 38, 0, 1, 4},                                                                                                   
        { 38, 2, 3, 4},
        { 38, 4, 5, 4},
        { 38, 6, 7, 4},
        { 38, 8, 9, 4},
        { 38,10,11, 4},
        { 38,12,13, 4},
        { 38,14,15, 4},
        { 38,16,17, 4},
        { 38,18,19, 4},
        { 38,20,21, 4},
        { 38,22,23, 4},
        { 38,24,25, 4},
        { 38,26,27, 4},
        { 38,28,29, 4},
        { 38,30,31, 4},
        { 38,32,33, 4},
        { 38,34,35, 4},
        { 49, 0, 1, 4},
        { 49, 2, 3, 4},
        { 49, 4, 5, 4},
        { 49, 6, 7, 4},
        { 49, 8, 9, 4},
        { 49,10,11, 4},
        { 49,12,13, 4},
        { 49,14,15, 4},
        { 49,16,17, 4},
        { 49,18,19, 4},
        { 49,20,21, 4},
        { 49,22,23, 4},
        { 49,24,25, 4},
        { 49,26,27, 4},
        { 49,28,29, 4},
        { 49,30,31, 4},
        { 49,32,33, 4},
        { 49,34,35, 4},
        { 49,36,37, 4},
        { 49,38,39, 4},
        { 49,40,41, 4},
        { 49,42,43, 4},
        { 49,44,45, 4},
        { 49,46,47, 4},
        { 49,48,49, 4},
        { 49,50,51, 4},
        { 49,52,53, 4},
        { 49,54,55, 4},
        { 49,56,57, 4},
        { 49,58,59, 4},
        { 49,60,61, 4},
        { 49,62,63, 4},
        { 49,64,65, 4},
        { 49,66,67, 4},
        { 49,68,69, 4},
        { 49,70,71, 4},
        { 49,72,73, 4},
        { 49,74,75, 4},
        { 49,76,77, 4},
        { 49,78,79, 4},
        { 49,80,81, 4},
        { 49,82,83, 4},
        { 49,84,85, 4},
        { 49,86,87, 4},
        { 49,88,89, 4},
        { 49,90,91, 4},
        { 49,92,93, 4},
        { 49,94,95, 4},
        { 49,96,97, 4},
        { 49,98,99, 4},
        { 49,100,101, 4},
        { 49,102,103, 4},
        { 49,104,105, 4},
        { 49,106,107, 4},
        { 49,108,109, 4},
        { 49,110,111, 4},
        { 49,112,113, 4},
        { 49,114,115, 4},
        { 49,116,117, 4},
        { 49,118,119, 4},
        { 49,120,121, 4},
        { 49,122,123, 4},
        { 49,124,125, 4},
        { 49,126,127, 4},
        { 49,128,129, 4},
        { 49,130,131, 4},
        { 49,132,133, 4},
        { 49,134,135, 4},
        { 49,136,137, 4},
        { 49,138,139, 4},
        { 49,140,141, 4},
        { 49,142,143, 4},
        { 49,144,145, 4},
        { 49,146,147, 4},
        { 49,148,149, 4},
        { 49,150,151, 4},
        { 49,152,153, 4},
        { 49,154,155, 4},
        { 49,156,157, 4},
        { 49,158,159, 4},
        { 49,160,161, 4},
        { 49,162,163, 4},
        { 49,164,165, 4},
        { 49,166,167, 4},
        { 49,168,169, 4},
        { 49,170,171, 4},
        { 49,172,173, 4},
        { 49,174,175, 4},
        { 49,176,177, 4},
        { 49,178,179, 4},
        { 49,180,181, 4},
        { 49,182,183, 4},
        { 49,184,185, 4},
        { 49,186,187, 4},
        { 49,188,189, 4},
        { 49,190,191, 4},
        { 49,192,193, 4},
        { 49,194,195, 4},
        { 49,196,197, 4},
        { 49,198,199, 4},
        { 49,200,201, 4},
        { 49,202,203, 4},
        { 49,204,205, 4},
        { 49,206,207, 4},
        { 49,208,209, 4},
        { 49,210,211, 4},
        { 49,212,213, 4},
        { 49,214,215, 4},
        { 49,216,217, 4},
        { 49,218,219, 4},
        { 49,220,221, 4},
        { 49,222,223, 4},
        { 49,224,225, 4},
        { 49,226,227, 4},
        { 49,228,229, 4},
        { 49,230,231, 4},
        { 49,232,233, 4},
        { 49,234,235, 4},
        { 49,236,237, 4},
        { 49,238,239, 4},
        { 68, 0, 1, 4},
        { 68, 2, 3, 4},
        { 68, 4, 5, 4},
        { 68, 6, 7, 4},
        { 68, 8, 9, 4},
        { 68,10,11, 4},
        { 68,12,13, 4},
        { 74, 0, 1, 4},
        { 74, 2, 3, 4},
        { 74, 4, 5, 4},
        { 74, 6, 7, 4},
        { 74, 8, 9, 4},
        { 74,10,11, 4},
        { 74,12,13, 4},
        { 74,14,15, 4},
        { 74,16,17, 4},
        { 74,18,19, 4},
        { 74,20,21, 4},
        { 74,22,23, 4},
        { 74,24,25, 4},
        { 74,26,27, 4},
        { 74,28,29, 4},
        { 74,30,31, 4},
        { 74,32,33, 4},
        { 74,34,35, 4},
        { 74,36,37, 4},
        { 74,38,39, 4},
        { 74,40,41, 4},
        { 74,42,43, 4},
        { 74,44,45, 4},
        { 74,46,47, 4},
        { 74,48,49, 4},
        { 74,50,51, 4},
        { 74,52,53, 4},
        { 74,54,55, 4},
        { 74,56,57, 4},
        { 74,58,59, 4},
        { 62, 0, 1, 4},
        { 62, 2, 3, 4},
        { 62, 4, 5, 4},
        { 62, 6, 7, 4},
        { 62, 8, 9, 4},
        { 62,10,11, 4},
        { 62,12,13, 4},
        { 62,14,15, 4},
        { 62,16,17, 4},
        { 62,18,19, 4},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        {335, 0, 0, 0},
        };

        /// <summary>
        /// Alarm-Prozesswerte je Tabellen-Index der analogen Selektoren
        /// </summary>
        private static readonly int[,] AnalogAlarmProzesswertIDTable = new int[,]
        {
        {312, 0,0,0},
        {321, 0,0,1},
        {321, 1,0,1},
        {321, 2,0,1},
        {321, 3,0,1},
        {321, 4,0,1},
        {321, 5,0,1},
        {321, 6,0,1},
        {321, 7,0,1},
        {321, 8,0,1},
        {321, 9,0,1},
        {321,10,0,1},
        {321,11,0,1},
        {321,12,0,1},
        {321,13,0,1},
        {321,14,0,1},
        {321,15,0,1},
        {321,16,0,1},
        {321,17,0,1},
        {323, 0,0,1},
        {323, 1,0,1},
        {323, 2,0,1},
        {323, 3,0,1},
        {323, 4,0,1},
        {323, 5,0,1},
        {323, 6,0,1},
        {323, 7,0,1},
        {323, 8,0,1},
        {323, 9,0,1},
        {323,10,0,1},
        {323,11,0,1},
        {323,12,0,1},
        {323,13,0,1},
        {323,14,0,1},
        {323,15,0,1},
        {323,16,0,1},
        {323,17,0,1},
        {323,18,0,1},
        {323,19,0,1},
        {323,20,0,1},
        {323,21,0,1},
        {323,22,0,1},
        {323,23,0,1},
        {323,24,0,1},
        {323,25,0,1},
        {323,26,0,1},
        {323,27,0,1},
        {323,28,0,1},
        {323,29,0,1},
        {323,30,0,1},
        {323,31,0,1},
        {323,32,0,1},
        {323,33,0,1},
        {323,34,0,1},
        {323,35,0,1},
        {323,36,0,1},
        {323,37,0,1},
        {323,38,0,1},
        {323,39,0,1},
        {323,40,0,1},
        {323,41,0,1},
        {323,42,0,1},
        {323,43,0,1},
        {323,44,0,1},
        {323,45,0,1},
        {323,46,0,1},
        {323,47,0,1},
        {323,48,0,1},
        {323,49,0,1},
        {323,50,0,1},
        {323,51,0,1},
        {323,52,0,1},
        {323,53,0,1},
        {323,54,0,1},
        {323,55,0,1},
        {323,56,0,1},
        {323,57,0,1},
        {323,58,0,1},
        {323,59,0,1},
        {323,60,0,1},
        {323,61,0,1},
        {323,62,0,1},
        {323,63,0,1},
        {323,64,0,1},
        {323,65,0,1},
        {323,66,0,1},
        {323,67,0,1},
        {323,68,0,1},
        {323,69,0,1},
        {323,70,0,1},
        {323,71,0,1},
        {323,72,0,1},
        {323,73,0,1},
        {323,74,0,1},
        {323,75,0,1},
        {323,76,0,1},
        {323,77,0,1},
        {323,78,0,1},
        {323,79,0,1},
        {323,80,0,1},
        {323,81,0,1},
        {323,82,0,1},
        {323,83,0,1},
        {323,84,0,1},
        {323,85,0,1},
        {323,86,0,1},
        {323,87,0,1},
        {323,88,0,1},
        {323,89,0,1},
        {323,90,0,1},
        {323,91,0,1},
        {323,92,0,1},
        {323,93,0,1},
        {323,94,0,1},
        {323,95,0,1},
        {323,96,0,1},
        {323,97,0,1},
        {323,98,0,1},
        {323,99,0,1},
        {323,100,0,1},
        {323,101,0,1},
        {323,102,0,1},
        {323,103,0,1},
        {323,104,0,1},
        {323,105,0,1},
        {323,106,0,1},
        {323,107,0,1},
        {323,108,0,1},
        {323,109,0,1},
        {323,110,0,1},
        {323,111,0,1},
        {323,112,0,1},
        {323,113,0,1},
        {323,114,0,1},
        {323,115,0,1},
        {323,116,0,1},
        {323,117,0,1},
        {323,118,0,1},
        {323,119,0,1},
        {327, 0,0,1},
        {327, 1,0,1},
        {327, 2,0,1},
        {327, 3,0,1},
        {327, 4,0,1},
        {327, 5,0,1},
        {327, 6,0,1},
        {327, 7,0,1},
        {328, 0,0,1},
        {328, 1,0,1},
        {328, 2,0,1},
        {328, 3,0,1},
        {328, 4,0,1},
        {328, 5,0,1},
        {328, 6,0,1},
        {328, 7,0,1},
        {328, 8,0,1},
        {328, 9,0,1},
        {328,10,0,1},
        {328,11,0,1},
        {328,12,0,1},
        {328,13,0,1},
        {328,14,0,1},
        {328,15,0,1},
        {328,16,0,1},
        {328,17,0,1},
        {328,18,0,1},
        {328,19,0,1},
        {328,20,0,1},
        {328,21,0,1},
        {328,22,0,1},
        {328,23,0,1},
        {328,24,0,1},
        {328,25,0,1},
        {328,26,0,1},
        {328,27,0,1},
        {328,28,0,1},
        {328,29,0,1},
        {325, 0,0,1},
        {325, 1,0,1},
        {325, 2,0,1},
        {325, 3,0,1},
        {325, 4,0,1},
        {325, 5,0,1},
        {325, 6,0,1},
        {325, 7,0,1},
        {325, 8,0,1},
        {325, 9,0,1},
        {325,10,0,1},
        {325,11,0,1},
        {325,12,0,1},
        {325,13,0,1},
        {325,14,0,1},
        {325,15,0,1},
        {325,16,0,1},
        {325,17,0,1},
        {325,18,0,1},
        {325,19,0,1},
        {312, 0,0,0}, // keine Zuordnung wird auf den Index 0 gemappt
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        {312, 0,0,0}, // dto.
        };
    }
}
