/*
 * Reads display texts from the device data store through the RenveniaDatenWaechterSingleton. Each
 * public getter builds an identifier, wraps it in a RenveniaIdWertPaar, lets LeseId fill its Wert
 * and returns that string. Fixed operator texts and units are addressed by enum value under
 * ModulAdresseLs600. Structure texts and static texts are addressed under the module product code
 * or the short-text storage area. The static-text getters first try a specific slot and fall back
 * to the function's base slot when that yields an empty string; both paths replace each "##" with
 * a one-based channel number.
 */
using System;
using System.Windows;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Extern.KonfigSystemIO;

namespace Extern.Zugriffsfunktionen
{
    /// <summary>
    /// Behandlung von Texten
    /// </summary>
    public static class HandleTexte
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, and GetBedientext passes that
        /// value as the text number, so EXIT reads text 0 and OK reads text 1; inserting or
        /// reordering a member shifts the text read for every member after it.
        /// </summary>
        public enum KurzText
        {
            EXIT,
            OK,
            CANCEL,
            COPY_TO,
            SELEKTOR,
            MIN,
            MAX,
            DELETE,
            DATUM,
            ID_INPUT,
            PASSWORD_INPUT,
            ERROR,
            MO,
            DI,
            MI,
            DO,
            FR,
            SA,
            SO,
            HHMMSS,
            LOADING_DATA,
            BIT,
            SPEICHERN,
            WARNUNG,
            DETAILS,
            DEFAULTKONFIGURATION,
            BESCHREIBUNG_DEFAULTKONFIG,
            ERSTELLT_AM,
            DEFAULTKONFIG_LADEN,
            DEFAULTKONFIG_SPEICHERN,
            CURRENT,
            COMPLETED,
            TIME,
            ROT,
            GRUEN,
            BLAU,
            HAUPTMENUE,
            GERAETEINFO,
            SERVICE,
            FLASH_MANAGER,
            SCHREIBGESCHUETZT,
            ZOOM,
            KURVENAUSWAHL,
            SUCHEN,
            ANMELDEN,
            ABMELDEN,
            DATEINAME,
            ZEILE,
            LOG,
            ALLGEMEIN,
            ALARM_EREIGNISLISTE,
            AKTIV,
            INAKTIV,
            KONFIGURATION,
            PCC,
            EIN_AUSGAENGE,
            EXT_IO_MODULE,
            FUNKTIONEN,
            PARAMETEREBEN,
            TOUCHSCREEN_KALIBRIEREN,
            SYSTEMMELDUNG,
            INBETRIEBNAHME,
            HIGHSPEED_COUNTER,
            MONTAG,
            DIENSTAG,
            MITTWOCH,
            DONNERSTAG,
            FREITAG,
            SAMSTAG,
            SONNTAG,
            SONDERZEICHEN
        }

        /// <summary>
        /// Numbered implicitly from 0 like KurzText and read through the LangText overload of
        /// GetBedientext, so the member order fixes which text each member gets.
        /// </summary>
        public enum LangText
        {
            DATUM_UNGUELTIG,
            UNGUELTIGE_EINSTELLUNG,
            WERT_OUT_OF_RANGE,
            FLASHMAN_COMMAND_NOT_POSSIBLE,
            FLASHMAN_INTCF_BROKEN,
            FLASHMAN_INTCF_NO_CONFIGURATION,
            FLASHMAN_COMMAND_ABORTED,
            FLASHMAN_SW_UPDATE_FAILED,
            FLASHMAN_EXTCF_NO_KONFIG,
            FLASHMAN_NO_USERLIST,
            HARDWAREKENNUNG,
            FLASHMAN_USB_NOT_APPLIED,
            FLASHMAN_USB_NO_MEMORY,
            FLASHMAN_USB_TAKEN_AWAY,
            FLASHMAN_USB_BROKEN,
            FLASHMAN_USB_MISSING,
            USB_NOT_SUPPORTED,
            GUELTIGER_DNS_NAME,
            KEINE_HISTORISCHEN_CHARGENDATEN_VORHANDEN,
            DEFAULTKONFIG_PASST_NICHT_ZU_MODULKONFIG,
            DEFAULTKONFIG_LOESCHEN,
            SPEICHERPLATZ_BELEGT_UEBERSCHREIBEN,
            ACHTUNG_AKTUELLE_KONFIG_WIRD_UEBERSCHRIEBEN,
            PASSWORT_AENDERN,
            USB_STICK_ABMELDEN,
            SCHREIBERDATEN_AUF_USB_SCHREIBEN,
            ALLES_ABSPEICHERN,
            KONFIGURATION_AUF_USB_SCHREIBEN,
            KONFIGURATION_VON_USB_LESEN,
            HARDWAREKONFIGURATION_UEBERPRUEFEN,
            ZAEHLER_ABSCHLIESSSEN_UND_DATEN_SPEICHERN,
            SERVICEDATEN_AUF_USB_SCHREIBEN,
            SOFTWARE_UPDATE,
            HARDWARE_KANN_ENTFERNT_WERDEN,
            DATENUEBERNAHME,
            AUFTRAG_BESTAETIGEN,
            FILESYSTEMFEHLER,
            SETUPUEBERTRAGUNG_AKTIV,
            TEST_UND_KALIBBETRIEB_AKTIV,
            FALSCHE_CHECKSUMME,
            LISTE_LOESCHEN,
            KONFIGURIERTES_FENSTER_KONNTE_NICHT_GEOEFFNET_WERDEN,
            USB_STICK_ENTFERNEN_UND_BESTAETIGEN,
            TOUCHKALIBRIERUNG_LINKS_OBEN,
            TOUCHKALIBRIERUNG_RECHTS_OBEN,
            TOUCHKALIBRIERUNG_LINKS_UNTEN,
            TOUCHKALIBRIERUNG_RECHTS_UNTEN,
            KONFIGURATION_ABGEBROCHEN,
            EBENE_FUER_BEARBEITEN_GESPERRT,
            KEINE_BERECHTIGUNG_FUER_EBENE,
            FLASHMAN_EXTCF_NO_FIRMWARE,
            FLASHMAN_JOB_BUSY,
            FLASHMAN_RESET_AFTER_SW_UPDATE,
            LOGGING_OUT_USER,
            AUTHENTIFICATION_EXPIRED
        }

        /// <summary>
        /// Read through its own GetBedientext overload; a member's position is its text number,
        /// e.g. HISTORY is 9.
        /// </summary>
        public enum OnlineVisualisierungText
        {
            COMMUNICATION_ERROR_GET_NO_DATA_FROM_DEVICE,
            COMMUNICATION_ERROR_GET_NO_DATA_FROM_CENTRAL_UNIT,
            APPLICATION_LOADING_PLEASE_WAIT,
            READING_CONTROLLER_CONFIGURATION_FROM_DEVICE,
            READING_CONFIG_FROM_DEVICE,
            READING_HISTORY_FROM_DEVICE,
            READING_EVENTLIST_FROM_DEVICE,
            READING_ALARMLIST_FROM_DEVICE,
            READING_GENERATOR_CONFIGURATION_FROM_DEVICE,
            HISTORY,
            CURRENT_GROUP,
            CURRENT_COUNTER,
            CURRENT_PROCESS_PICTURE,
            CURRENT_BATCH,
            ADDON,
            INFO,
            QUAD_VIEW,
            START,
            SETUP,
            ADRESS_1,
            ADRESS_2,
            ADRESS_3,
            ADRESS_4,
            SAVE_CONFIG,
            START_VISUALISATION,
            BENUTZERNAME_ODER_PASSWORT_FALSCH,
            VERSIONSKONFLIKT_ZWISCHEN_ONLINE_APPLIKATION_UND_GERAET,
            UNGUELTIGE_EINGABE
        }


        /// <summary>
        /// Module address used as the first identifier field for every enum-based text read and for
        /// unit reads in this class.
        /// </summary>
        static int ModulAdresseLs600
        {
            get
            {
                return RenveniaDeviceModultabelle.ModulAdresseLs600;
            }
        }

        static public int ModulAdresseTexte
        {
            get
            {
                return (int)RenveniaKompatibilitaetsindex.KompatibleGeraeteGrundVersion;
            }
        }

        /// <summary>
        /// Storage area used in place of the product code when short static texts are read, both in
        /// GetStatischenTextBasic and in the GetStatischenKurzText fallback.
        /// </summary>
        public const int SpeicherBereichKurztexte = 716520;

        /// <summary>
        /// Shared reader for every lookup in this class; LeseId fills the Wert of the pair passed
        /// to it, and the getters return that Wert.
        /// </summary>
        static private RenveniaDatenWaechterSingleton DatenWaechter
        {
            get
            {
                return RenveniaDatenWaechterSingleton.Instance;
            }
        }

        /// <summary>
        /// Structure texts and long static texts are addressed under this product code rather than
        /// under the caller's module address.
        /// </summary>
        static private int GetModulProduktCode()
        {
            return RenveniaDeviceModul.DeviceProduktcode;
        }

        /// <summary>
        /// Builds the identifier from ModulAdresseLs600, 128, 0, 0 and the enum value, so
        /// KurzText.OK reads (ModulAdresseLs600, 128, 0, 0, 1); the three overloads differ only in
        /// the fourth field (0, 1 or 2), which keeps the three enum sets apart.
        /// </summary>
        public static string GetBedientext(HandleTexte.KurzText textNr)
        {
            string Bedientext = "";

            uint iTextNr = (uint)textNr;

            RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(ModulAdresseLs600, 128, 0, 0, (int)iTextNr);

            DatenWaechter.LeseId(IdWertPaar);

            Bedientext = IdWertPaar.Wert;

            return Bedientext;
        }

        /// <summary>
        /// Same lookup as the KurzText overload with 1 in the fourth field, so
        /// LangText.WERT_OUT_OF_RANGE reads text number 2 of this set.
        /// </summary>
        public static string GetBedientext(HandleTexte.LangText textNr)
        {
            string Bedientext = "";

            uint iTextNr = (uint)textNr;

            RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(ModulAdresseLs600, 128, 0, 1, (int)iTextNr);

            DatenWaechter.LeseId(IdWertPaar);

            Bedientext = IdWertPaar.Wert;

            return Bedientext;
        }

        /// <summary>
        /// Same lookup with 2 in the fourth field.
        /// </summary>
        public static string GetBedientext(HandleTexte.OnlineVisualisierungText textNr)
        {
            string Bedientext = "";

            uint iTextNr = (uint)textNr;

            RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(ModulAdresseLs600, 128, 0, 2, (int)iTextNr);

            DatenWaechter.LeseId(IdWertPaar);

            Bedientext = IdWertPaar.Wert;

            return Bedientext;
        }

        /// <summary>
        /// Always returns false; the id is not examined.
        /// </summary>
        public static bool isTextProzesswert(RenveniaIdentifier id)
        {
            return false;
        }

        /// <summary>
        /// Object id reserved for function headers; GetFunktionsHeader writes it into the
        /// identifier so the header is read from its own object slot.
        /// </summary>
        private const int m_ObjektIdFunktionsHeader = 0xFFFF;

        public static int ObjektIdFunktionsHeader
        {
            get { return m_ObjektIdFunktionsHeader; }
        }

        /// <summary>
        /// Sets both instance fields of id to 0 and its object id to 0xFFFF, then reads text index
        /// 0, so any object or instance selection passed in is ignored.
        /// </summary>
        public static string GetFunktionsHeader(RenveniaIdentifier id)
        {
            id.FunktionsInstanz = 0;
            id.ObjektInstanz = 0;
            id.ObjektId = ObjektIdFunktionsHeader;
            return GetStrukturTextBasic(id, 0);
        }

        /// <summary>
        /// Wraps the module address and function id in an identifier with every other field 0 and
        /// delegates.
        /// </summary>
        public static string GetFunktionsHeader(int modulAdr, int fId)
        {
            RenveniaIdentifier id = new RenveniaIdentifier(modulAdr, fId, 0, 0, 0);
            return GetFunktionsHeader(id);
        }

        /// <summary>
        /// Keeps the function and object ids but zeroes both instances and reads index 0, the slot
        /// GetStrukturText never reaches because of its shift by one.
        /// </summary>
        public static string GetStrukturHeader(RenveniaIdentifier id)
        {
            id.FunktionsInstanz = 0;
            id.ObjektInstanz = 0;
            return GetStrukturTextBasic(id, 0);
        }

        public static string GetStrukturHeader(int modulAdr, int fId, int oId)
        {
            RenveniaIdentifier id = new RenveniaIdentifier(modulAdr, fId, 0, oId, 0);
            return GetStrukturHeader(id);
        }

        /// <summary>
        /// The caller's index is raised by one before reading, so index 0 maps to slot 1 and slot 0
        /// stays the header slot; e.g. iText 2 reads slot 3.
        /// </summary>
        public static string GetStrukturText(RenveniaIdentifier id, int iText)
        {
            // TextIndex 0 von TextLib einmalig auf 1 umpolen wegen Kompatibilität
            iText++;
            return GetStrukturTextBasic(id, iText);
        }

        /// <summary>
        /// Builds an identifier with both instances 0 and delegates, so the shift by one still
        /// applies.
        /// </summary>
        public static string GetStrukturText(int modulAdr, int fId, int oId, int iText)
        {
            RenveniaIdentifier id = new RenveniaIdentifier(modulAdr, fId, 0, oId, 0);
            return GetStrukturText(id, iText);
        }

        /// <summary>
        /// Returns an empty string for an invalid id without reading. Otherwise only FunktionsId
        /// and ObjektId are taken from id: the product code replaces the module address, index goes
        /// into the third field and the last field is 0.
        /// </summary>
        private static string GetStrukturTextBasic(RenveniaIdentifier id, int index)
        {
            string rString = "";

            if (!id.IsInvalid())
            {
                int modAdr = GetModulProduktCode();

                RenveniaIdentifier tempId = new RenveniaIdentifier(modAdr, id.FunktionsId, index, id.ObjektId, 0);
                RenveniaIdWertPaar renveniaIdWertPaar = new RenveniaIdWertPaar(tempId);
                DatenWaechter.LeseId(renveniaIdWertPaar);

                rString = renveniaIdWertPaar.Wert;
            }

            return rString;
        }

        /// <summary>
        /// Shared first lookup for both static-text getters; bKurztext only picks the storage area,
        /// while the identifier layout and the channel replacement are the same.
        /// </summary>
        private static string GetStatischenTextBasic(RenveniaSelektor SelektorId, bool bKurztext)
        {
            //Rückgabetext initialisieren
            string RText = "";

            //Texttabellenspeicherbereich abhängig von der Textart wählen
            int SpeicherAdr;

            if (bKurztext == true)
            {
                SpeicherAdr = SpeicherBereichKurztexte;
            }

            else
            {
                SpeicherAdr = GetModulProduktCode();
            }

            //Textgruppe und Textnummer aus Id ermitteln und zu Id zusammensetzen

            RenveniaIdentifier Id;
            // With no object instance the object id selects the text; otherwise ObjektInstanz - 1
            // goes into the third field and the object id is dropped, so ObjektInstanz 3 reads
            // index 2. In both cases the channel number for "##" is FunktionsInstanz + 1.
            if(SelektorId.ObjektInstanz == 0)
            {
                Id = new RenveniaIdentifier(SpeicherAdr, SelektorId.FunktionsId, 0, SelektorId.ObjektId, 0);
            }
            else
            {
                Id = new RenveniaIdentifier(SpeicherAdr, SelektorId.FunktionsId, SelektorId.ObjektInstanz-1, 0, 0);
            }
            
            //RenveniaIdWertPaar mit Id anlegen zum lesen
            RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(Id);

            //IdWert einlesen
            DatenWaechter.LeseId(IdWertPaar);

            //Text holen
            RText = IdWertPaar.Wert;

            //Ersetze alle Vorkommen von ## durch die Kanalnummer

            RText = DoppelRauteToKanalnummer(RText, SelektorId.FunktionsInstanz);

            return RText;
        }

        //Altes Statisches Text hol methode
        public static string GetStatischenText(RenveniaSelektor SelektorId)
        {
            // First tries the slot chosen by GetStatischenTextBasic under the product code; an
            // empty result triggers the fallback below.
            string RString = GetStatischenTextBasic(SelektorId, false);

            //Falls Text unter der alten Adresse der Textnummer nicht vorhanden ist, hole ihn in der Tabelle der "Default Sprache"
            if (RString.Length == 0)
            {
                // The fallback reads the function's base slot under the product code, with only
                // the function id set and all other fields 0.
                int iModFkt = GetModulProduktCode();

                //Textgruppe und Textnummer aus Id ermitteln und zu Id zusammensetzen
                RenveniaIdentifier Identifier = new RenveniaIdentifier(iModFkt, SelektorId.FunktionsId, 0, 0, 0);

                //RenveniaIdWertPaar mit Id anlegen zum lesen
                RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(Identifier);

                //IdWert einlesen
                DatenWaechter.LeseId(IdWertPaar);

                //Text holen
                if (SelektorId.ObjektInstanz == 0)
                {
                    // Without an object instance the channel number is FunktionsInstanz + 1.
                    RString = DoppelRauteToKanalnummer(IdWertPaar.Wert, SelektorId.FunktionsInstanz);
                }
                else
                {
                    // ObjektInstanz - 1 is incremented back inside DoppelRauteToKanalnummer, so
                    // ObjektInstanz 3 turns "##" into "3".
                    RString = DoppelRauteToKanalnummer(IdWertPaar.Wert, SelektorId.ObjektInstanz-1);
                }
            }

            return RString;
        }

        //Neue Statische kurztextabruf Methode
        public static string GetStatischenKurzText(RenveniaSelektor SelektorId)
        {
            // Same two-step lookup as GetStatischenText, but both the first try and the fallback
            // read from SpeicherBereichKurztexte.
            string RString = GetStatischenTextBasic(SelektorId, true);

            //Falls Text unter der alten Adresse der Textnummer nicht vorhanden ist, hole ihn in der Tabelle der "Default Sprache"
            if (RString.Length == 0)
            {
                int iModFkt = HandleTexte.SpeicherBereichKurztexte;

                //Textgruppe und Textnummer aus Id ermitteln und zu Id zusammensetzen
                RenveniaIdentifier Identifier = new RenveniaIdentifier(iModFkt, SelektorId.FunktionsId, 0, 0, 0);

                //RenveniaIdWertPaar mit Id anlegen zum lesen
                RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(Identifier);

                //IdWert einlesen
                DatenWaechter.LeseId(IdWertPaar);

                //Text holen
                if (SelektorId.ObjektInstanz == 0)
                {
                    RString = DoppelRauteToKanalnummer(IdWertPaar.Wert, SelektorId.FunktionsInstanz);
                }
                else
                {
                    RString = DoppelRauteToKanalnummer(IdWertPaar.Wert, SelektorId.ObjektInstanz-1);
                }
            }

            return RString;
        }

        /// <summary>
        /// Ersetze in uebergebenen Text alle Vorkommen alle ##
        /// durch das Vorkomen der Kanalnummer startend bei 1
        /// </summary>
        /// <param Name="inText">String welcher ersetzt werden soll</param>
        /// <param Name="kNummer">Index Kanal - 1</param>
        private static string DoppelRauteToKanalnummer(string inText, int kNummer)
        {
            //Da der übergebene Index bei 0 anfangt, muss
            //noch einmal +1 gerechnet werden
            kNummer++;
            // Every "##" is replaced, so kNummer 0 turns "Kanal ##" into "Kanal 1"; a text without
            // "##" comes back unchanged.
            return inText.Replace("##", kNummer.ToString());
        }

        /// <summary>
        /// The numeric value of the EINHEIT member becomes the last identifier field under
        /// ModulAdresseLs600, with 0x8C as the second field, and selects the unit string read.
        /// </summary>
        public static string GetStringEinheit(SystemIO.EINHEIT EinheitEnum)
        {
            string Einheit = "";

            int iEinheit = (int)EinheitEnum;

            RenveniaIdWertPaar IdWertPaar = new RenveniaIdWertPaar(HandleTexte.ModulAdresseLs600, 0x8C, 0, 0, iEinheit);

            DatenWaechter.LeseId(IdWertPaar);

            Einheit = IdWertPaar.Wert;

            return Einheit;
        }
    }
}
