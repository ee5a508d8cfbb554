// Stand-in für das Konfigurationssystem des LS600 (Extern.KonfigSystemIO.SystemIO).
// Das Original wird aus der Geräte-Firmware generiert und ist hier nicht zu haben. Diese Datei
// enthält nur die Aufzählungen, Tabellen und Funktionen, die das Programm aufruft. Die Zahlenwerte
// der Aufzählungen sind hier festgelegt; die Daten des Geräte-Stand-ins (stubs/Ls600Geraet) nutzen dieselben.
using System;

namespace Extern.KonfigSystemIO
{
    public static class SystemIO
    {
        #region Aufzählungen

        public enum TBedienStatus { INITIALISIERUNGSPHASE = 0 }

        public enum TFktJaNein { _nein = 0, _ja = 1 }

        public enum TAlarmArt { _alarm_off = 0, _alarm_list = 2 }

        public enum TAlarmTyp { _alarmtyp_OFF = 0, _alarmtyp_MIN = 1, _alarmtyp_MAX = 2 }

        public enum TPFEIL_EREIGNIS
        {
            _EREIGNISPFEIL_KEIN = 0, _EREIGNISPFEIL_AUS = 1, _EREIGNISPFEIL_EIN = 2, _ALARM_GEHEN = 3, _ALARM_KOMMEN = 4,
            _NETZ_AUS = 5, _NETZ_EIN = 6, _KOMMENTAR = 7, _STOERUNG = 8
        }

        public enum TBetrArt { _keinbtr = 0, _normalbtr = 1, _zeitbtr = 2, _ereignisbtr = 3, _ecoart = 4 }

        public enum TGruppeStatus { _grabgeschaltet = 0, _granzeigespeichern = 1 }

        /// <summary>Bildtyp der Einstellungen "Anzeige nach Neustart" und "Home-Bild"</summary>
        public enum TBedienBild
        {
            _DiagrammBild = 0, _digiDiagrammBild = 1, _TextBedienBild = 2, _ProzesBedienBild = 3, _BargBedienBild = 4,
            _ChargeAktBedienBild = 5, _ChargeAbgBedienBild = 6, _StatistikBedienBild = 7, _ZaehlerIntegratorenBedienBild = 8
        }

        public enum TBedienBildReset
        {
            _letztesBild = 0, _VertDiagramm = 1, _HorDiagramm = 2, _DigVertDiagramm = 3, _DigHorDiagramm = 4, _BragraphBild = 5,
            _TextBild = 6, _ProzessBild = 7, _StatistikBild = 8, _ZaehlerIntBild = 9, _ChargenBild = 10
        }

        public enum TZaehlFktArt { _zi_abgeschaltet = 0 }

        /// <summary>Darstellung eines Schreiberbildes (Einstellung 78/g/4/0)</summary>
        public enum TDiagrammTyp { _vertikal = 0, _horizontal = 1 }

        public enum TForm_Datum { _TTMMJJJJ = 0, _MMTTJJJJ = 1, _JJJJMMTT = 2 }

        /// <summary>Anzahl der Nachkommastellen (Zahlenwert = Stellen)</summary>
        public enum TKomma { }

        public enum EINHEIT { }

        public enum TObjektArt
        {
            OBJEKT_ART_ICON = 0, OBJEKT_ART_ANALOGSIGNAL = 1, OBJEKT_ART_FLOATEINGABE = 2, OBJEKT_ART_BINAEREINGABE = 3,
            OBJEKT_ART_BINAERSIGNAL = 4, OBJEKT_ART_TEXT = 5, OBJEKT_ART_TEXTEINGABE = 6, OBJEKT_ART_TEXTAUSWAHL_AUS_LISTE = 7,
            OBJEKT_ART_TEXTAUSWAHL_UEBER_WERT = 8, OBJEKT_ART_RAHMEN = 9, OBJEKT_ART_RECHTECK = 10, OBJEKT_ART_BARGRAPH = 11,
            OBJEKT_ART_UNIVERSELLE_ANZEIGE = 12
        }

        public enum TObjektTyp { OBJEKTTYP_VERTIKAL = 1 }

        public enum TTasterAusgang { }

        public enum AuswahlMultiTypeToggleButton { }

        public enum TAnzeigeModus { ANZEIGEMODUS_BILD = 1 }

        public enum ShowKonfigApiAttribut
        {
            ANALOG_KANALBEZEICHNUNG = 0, ANALOG_KANALBESCHREIBUNG = 1, SKALIERUNG_ANFANG = 2, SKALIERUNG_ENDE = 3, EINHEIT_TXT = 4,
            ALARM1_GRENZWERT = 5, ALARM2_GRENZWERT = 6, ALARM1_FENSTER_BREITE = 7, ALARM2_FENSTER_BREITE = 8
        }

        #endregion

        #region Funktions-Index-Tabelle

        /// <summary>
        /// Funktionen, deren Werte Prozesswerte des Gerätes sind (Uhrzeit, Chargen, Speicher, Alarmzeile,
        /// Messwerte). Sie liegen in der Funktions-Index-Tabelle ab Index 180, alle übrigen Funktionen sind
        /// Konfiguration und behalten ihre Nummer als Index.
        /// </summary>
        private static readonly uint[] ProzesswertFunktionen =
        {
            150, 173, 174, 175, 180, 227, 234, 235, 304, 306, 307, 308, 309, 311, 313, 314, 321, 323, 325, 327, 328, 332, 334, 70
        };

        private const uint ErsterProzesswertIndex = 180;

        public static uint GetFktIndexLS600(uint funktionsId)
        {
            int position = Array.IndexOf(ProzesswertFunktionen, funktionsId);
            return position >= 0 ? ErsterProzesswertIndex + (uint)position : funktionsId;
        }

        public static uint GetFktIndex2IDLS600(uint funktionsIndex)
        {
            uint position = funktionsIndex - ErsterProzesswertIndex;
            return funktionsIndex >= ErsterProzesswertIndex && position < ProzesswertFunktionen.Length
                ? ProzesswertFunktionen[position] : funktionsIndex;
        }

        /// <summary>Index der Gerätefunktion in der Konfigurationsdatei-Tabelle</summary>
        public static uint GetGerFkt_IDFktLS600(uint funktionsIndex)
        {
            return GetFktIndex2IDLS600(funktionsIndex);
        }

        /// <summary>Dateiname der Konfigurationsdatei einer Gerätefunktion</summary>
        public static string GetDateiTblKonfConstLS600(uint index)
        {
            return "konfig_f" + index + ".xml";
        }

        #endregion

        #region Selektor-Tabellen

        /// <summary>
        /// Analoge Selektoren: Spalte 0 unbenutzt, Spalten 1-4 FunktionsId, FunktionsInstanz, ObjektId, ObjektInstanz.
        /// Zeile 0 ist der Platzhalter "abgeschaltet"; die Zeilengruppen folgen den Alarmtext-Gruppen.
        /// </summary>
        public static readonly int[,] AnalogSelectorIDTable = SelektorTabelle(305, new[,] { { 304, 18 }, { 306, 120 }, { 307, 10 }, { 308, 7 }, { 309, 30 } });

        /// <summary>Binäre Selektoren, Aufbau wie <see cref="AnalogSelectorIDTable"/></summary>
        public static readonly int[,] BinaerSelectorIDTable = SelektorTabelle(312, new[,] { { 311, 18 }, { 313, 60 }, { 314, 60 } });

        private static int[,] SelektorTabelle(int platzhalterFunktion, int[,] gruppen)
        {
            int zeilen = 1;
            for (int g = 0; g < gruppen.GetLength(0); g++) zeilen += gruppen[g, 1];

            int[,] tabelle = new int[zeilen, 5];
            tabelle[0, 1] = platzhalterFunktion;
            int zeile = 1;
            for (int g = 0; g < gruppen.GetLength(0); g++)
            {
                for (int instanz = 0; instanz < gruppen[g, 1]; instanz++, zeile++)
                {
                    tabelle[zeile, 1] = gruppen[g, 0];
                    tabelle[zeile, 2] = instanz;
                }
            }
            return tabelle;
        }

        #endregion
    }
}
