/*
 * Backs a chart view of one group by building a small identifier dictionary and driving a history
 * interface whose callbacks deliver screen contents. The constructor registers
 * NeueHistorischeDaten and HistorischeDatenInArbeit with RenveniaHistorieSchnittstelle and
 * requests the first fetch. The second callback sets the loading flag, and the first clears it and
 * stores the new content, whose setter raises change notifications. Scrolling, zoom and search
 * take a timestamp from the stored content and pass it to the history interface, which answers
 * through the same callback. Row accessors read the stored content and fall back to an empty
 * string, false or "FALSE" when no row exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Renvenia.Converter;
using Renvenia.Historie;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Extern.Zugriffsfunktionen;

namespace Renvenia.Model
{
    public class DiagramModel : IdentifierBasedModel
    {
        /// <summary>
        /// The alarm accessors return these strings rather than bool; a missing row also yields
        /// m_FalseString.
        /// </summary>
        private const string m_TrueString  = "TRUE";
        private const string m_FalseString = "FALSE";

        /// <summary>
        /// Assigned only outside the design tool, in the constructor; the navigation methods,
        /// Destroy and ZoomFaktor all dereference it.
        /// </summary>
        private RenveniaHistorieSchnittstelle    m_HistoryManager;
        /// <summary>
        /// Stays null until the history interface first calls NeueHistorischeDaten; the null checks
        /// below cover that window.
        /// </summary>
        private RenveniaSchreiberBildschirmInhalt m_AktuellerBildschirminhalt = null;
        private bool                          m_LadefensterSichtbarkeit   = false;

        /// <summary>
        /// Set from outside; SeiteRunterScrollen uses it as a row index, and ZeitstempelSuchen
        /// halves it with integer division, so 41 gives cursor position 20.
        /// </summary>
        public int LetzteSichtbareZeile { get; set; }

        /// <summary>
        /// GruppenNummer feeds both the group-specific identifiers with second argument 78 and the
        /// history interface, so one model follows exactly one group.
        /// </summary>
        public DiagramModel(int modulAdresse, int GruppenNummer)
            : base(modulAdresse)
        {
            PropertyDictionary = new Dictionary<string, RenveniaIdWertPaar>
                {
                    { "DiagrammBildText"               , new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 30, 1, 1,0))},                     // Pseudohandle für Texte
                    { "DigitalDiagrammBildText"        , new RenveniaIdWertPaar(new RenveniaIdentifier(HandleTexte.ModulAdresseTexte, 30, 2, 1,0))},                     // Pseudohandle für Texte
                    { "TextHistorieWirdGeladen"        , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 128, 0, 2, 5))},
                    { "KanalDetailAnzeigen"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 78, GruppenNummer, 0, 0))},
                    { "BinaerSpurenAnzeigen"           , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 78, GruppenNummer, 3, 0))},
                    { "DiagrammAusrichtung"            , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 78, GruppenNummer, 4, 0))},
                    { "LangtextAnzeigen"               , new RenveniaIdWertPaar(new RenveniaIdentifier(modulAdresse, 104, 12, 0, 0))},
                };

            // Goes through the setter, but the field already holds false, so no
            // LadefensterSichtbarkeit notification fires here.
            LadefensterSichtbarkeit = false;

            // In a design tool no history interface is created, so AktuellerBildschirminhalt stays
            // null and the accessors return their fallback values.
            if( !DesignerProperties.IsInDesignTool )
            {
                m_HistoryManager = new RenveniaHistorieSchnittstelle(GruppenNummer, 
                                                                 NeueHistorischeDaten, 
                                                                 HistorischeDatenInArbeit);
                // Requests the initial history data, which arrives through NeueHistorischeDaten.
                m_HistoryManager.Erstabruf();
            }
        }

        /// <summary>
        /// Closes the history interface created in the constructor; nothing else in this class
        /// releases it.
        /// </summary>
        public void Destroy()
        {
            m_HistoryManager.Close();
        }

        /// <summary>
        /// Callback for delivered data: clears the loading flag before storing the content, so
        /// listeners see the flag drop and then the new values.
        /// </summary>
        private void NeueHistorischeDaten(RenveniaSchreiberBildschirmInhalt BildschirmInhalt)
        {
            LadefensterSichtbarkeit = false;
            AktuellerBildschirminhalt = BildschirmInhalt;
        }

        /// <summary>
        /// Callback while a request is running; the setter raises a notification only if the flag
        /// was false before.
        /// </summary>
        private void HistorischeDatenInArbeit()
        {
            LadefensterSichtbarkeit = true;
        }

        #region Referenzierbare Eigenschaften

        /// <summary>
        /// Pages back in time from the timestamp of row LetzteSichtbareZeile of the current
        /// content; the new page arrives later through NeueHistorischeDaten, and with no content
        /// only an error is logged.
        /// </summary>
        public void SeiteRunterScrollen()
        {
            if (AktuellerBildschirminhalt != null)
            {
                m_HistoryManager.Rueckwaets(AktuellerBildschirminhalt[LetzteSichtbareZeile].Zeitstempel);
            }
            else
            {
                Logger.Error("SeiteRunterScrollen() - Bildschirminhalt ist null");
            }
        }

        /// <summary>
        /// Pages forward from the timestamp of the newest row, JuengsteZeile, independent of
        /// LetzteSichtbareZeile; with no content only an error is logged.
        /// </summary>
        public void SeiteHochScrollen()
        {
            if (AktuellerBildschirminhalt != null)
            {
                m_HistoryManager.Vorwaerts(AktuellerBildschirminhalt.JuengsteZeile.Zeitstempel);
            }
            else
            {
                Logger.Error("SeiteHochScrollen() - Bildschirminhalt ist null");
            }
        }

        /// <summary>
        /// Accepts levels 0 to 6 inclusive, cast directly to RenveniaZoomFaktor, and zooms around
        /// the timestamp of row TimelinePosition; a level of 7 or -1, or no content yet, is ignored
        /// without a log entry.
        /// </summary>
        public void ZoomUmschalten(int Zoomlevel, int TimelinePosition)
        {
            if (Zoomlevel >= 0 && Zoomlevel <= 6 && AktuellerBildschirminhalt != null)
            {
                RenveniaHistorieZoom Zoom = new RenveniaHistorieZoom((RenveniaHistorieZoom.RenveniaZoomFaktor)Zoomlevel);
                RenveniaDatumUhrzeit ZeitschritenZeitstempel = AktuellerBildschirminhalt.getZeile( TimelinePosition ).Zeitstempel;
                RenveniaHistorieCursorposition HistorieCursorposition = new RenveniaHistorieCursorposition(319); //nicht im GUI
                m_HistoryManager.Zoom(Zoom, ZeitschritenZeitstempel, HistorieCursorposition);
            }
        }

        /// <summary>
        /// Invalid timestamps are dropped silently; valid ones are passed with half of
        /// LetzteSichtbareZeile as cursor position, so 30 gives 15.
        /// </summary>
        public void ZeitstempelSuchen(RenveniaDatumUhrzeit datumUhrzeit)
        {
            if (datumUhrzeit.isValid)
            {
               m_HistoryManager.Suche(datumUhrzeit, 
                                      new RenveniaHistorieCursorposition(LetzteSichtbareZeile/2));
            }
        }

        public RenveniaIdWertPaar TextHistorieWirdGeladen
        {
            get
            {
                return PropertyDictionary["TextHistorieWirdGeladen"];
            }
        }

        public RenveniaIdWertPaar DiagrammBildText
        {
            get
            {
                return PropertyDictionary["DiagrammBildText"];
            }
        }

        public RenveniaIdWertPaar DigitalDiagrammBildText
        {
            get
            {
                return PropertyDictionary["DigitalDiagrammBildText"];
            }
        }

        public RenveniaIdWertPaar KanalDetailAnzeigen
        {
            get
            {
                return PropertyDictionary["KanalDetailAnzeigen"];
            }
        }

        public RenveniaIdWertPaar BinaerSpurenAnzeigen
        {
            get
            {
                return PropertyDictionary["BinaerSpurenAnzeigen"];
            }
        }

        public RenveniaIdWertPaar DiagrammAusrichtung
        {
            get
            {
                return PropertyDictionary["DiagrammAusrichtung"];
            }
        }

        public RenveniaIdWertPaar LangtextAnzeigen
        {
            get
            {
                return PropertyDictionary["LangtextAnzeigen"];
            }
        }

        /// <summary>
        /// The setter raises notifications for the content and for the names Analogwert1 to 4 and
        /// Binaerwert1 to 3, which are methods taking a row, so bound views re-query each row; it
        /// fires even when the same content is assigned again.
        /// </summary>
        public RenveniaSchreiberBildschirmInhalt AktuellerBildschirminhalt
        {
            get
            {
                return m_AktuellerBildschirminhalt;
            }
            private set
            {
                m_AktuellerBildschirminhalt = value;
                
                OnChanged("AktuellerBildschirminhalt");

                OnChanged("Analogwert1");
                OnChanged("Analogwert2");
                OnChanged("Analogwert3");
                OnChanged("Analogwert4");

                OnChanged("Binaerwert1");
                OnChanged("Binaerwert2");
                OnChanged("Binaerwert3");
            }
        }

        /// <summary>
        /// Raises LadefensterSichtbarkeit only on an actual change, so repeated
        /// HistorischeDatenInArbeit calls notify once.
        /// </summary>
        public bool LadefensterSichtbarkeit
        {
            get
            {
                return m_LadefensterSichtbarkeit;
            }
            set
            {
                if (m_LadefensterSichtbarkeit != value)
                {
                    m_LadefensterSichtbarkeit = value;
                    OnChanged("LadefensterSichtbarkeit");
                }
            }
        }

        /// <summary>
        /// Read live from the history interface and not cached; this class raises no change
        /// notification for it.
        /// </summary>
        public RenveniaHistorieZoom ZoomFaktor
        {
            get
            {
                return m_HistoryManager.AktuellerZoomfaktor;
            }
        }

        #endregion
        #region Referenzierbare Spalten

        /// <summary>
        /// Returns a new empty trace when no content is loaded, so callers need no null check; with
        /// content, index goes to GetAnalogSpur without a check here.
        /// </summary>
        public RenveniaAnalogSpur getAnalogSpurHistorie(int index)
        {
            if (AktuellerBildschirminhalt != null)
            {
                return AktuellerBildschirminhalt.GetAnalogSpur(index);
            }
            else
            {
                return new RenveniaAnalogSpur();
            }
            
        }

        /// <summary>
        /// Same fallback as getAnalogSpurHistorie, with a new empty binary trace.
        /// </summary>
        public RenveniaBinaerSpur getBinaerSpurHistorie(int index)
        {
            if (AktuellerBildschirminhalt != null)
            {
                return AktuellerBildschirminhalt.GetBinaerSpur(index);
            }
            else
            {
                return new RenveniaBinaerSpur();
            }
        }

        /// <summary>
        /// True when content is loaded and the row number is below its Count: with 50 rows, 49
        /// passes and 50 fails.
        /// </summary>
        private bool hasValueAtPosition(int iZeilenNummer)
        {
            if( AktuellerBildschirminhalt != null )
            {
                if( iZeilenNummer < AktuellerBildschirminhalt.Count )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh NumberFormatInfo with '.' as decimal separator and hands it to the
        /// converter instead of the current culture's format.
        /// </summary>
        private string ConvertDouble2RenveniaDoubleString(double value)
        {
            NumberFormatInfo NumberDecimalFormat = new NumberFormatInfo();
            NumberDecimalFormat.NumberDecimalSeparator = ".";

            return Double2FormatedStringConverter.spezifischeStringWandlung(value, NumberDecimalFormat);
        }

        /// <summary>
        /// Reads column 0 of AnalogWert for the row, while Analogwert2 to 4 read columns 1 to 3; a
        /// row beyond the content gives an empty string rather than a number.
        /// </summary>
        public string Analogwert1(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                double val = AktuellerBildschirminhalt.getZeile(valuePosition).AnalogWert[0];
                return ConvertDouble2RenveniaDoubleString(val);
            }
            else
            {
                return "";
            }
        }

        public string Analogwert2(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                double val = AktuellerBildschirminhalt.getZeile(valuePosition).AnalogWert[1];
                return ConvertDouble2RenveniaDoubleString(val);
            }
            else
            {
                return "";
            }
        }

        public string Analogwert3(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                double val = AktuellerBildschirminhalt.getZeile(valuePosition).AnalogWert[2];
                return ConvertDouble2RenveniaDoubleString(val);
            }
            else
            {
                return "";
            }
        }

        public string Analogwert4(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                double val = AktuellerBildschirminhalt.getZeile(valuePosition).AnalogWert[3];
                return ConvertDouble2RenveniaDoubleString(val);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// A missing row returns false, which callers cannot tell apart from a cleared bit 0.
        /// </summary>
        public bool Binaerwert1(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                return AktuellerBildschirminhalt.getZeile(valuePosition).BinaerWert[0];
            }
            else
            {
                return false;
            }
        }

        public bool Binaerwert2(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                return AktuellerBildschirminhalt.getZeile(valuePosition).BinaerWert[1];
            }
            else
            {
                return false;
            }
        }

        public bool Binaerwert3(int valuePosition)
        {
            if (hasValueAtPosition(valuePosition))
            {
                return AktuellerBildschirminhalt.getZeile(valuePosition).BinaerWert[2];
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The min alarm flag is AnalogAlarmEins and the max flag is AnalogAlarmZwei of
        /// AnalogAttribute[0]; the other three channels use indices 1 to 3 the same way.
        /// </summary>
        public string AlarmMinAnalogwert1(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[0].AnalogAlarmEins) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        public string AlarmMaxAnalogwert1(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[0].AnalogAlarmZwei) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        public string AlarmMinAnalogwert2(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[1].AnalogAlarmEins) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        public string AlarmMaxAnalogwert2(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[1].AnalogAlarmZwei) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        public string AlarmMinAnalogwert3(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[2].AnalogAlarmEins) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        public string AlarmMaxAnalogwert3(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[2].AnalogAlarmZwei) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        public string AlarmMinAnalogwert4(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[3].AnalogAlarmEins) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        /// <summary>
        /// Last channel, AnalogAttribute[3]; reports m_FalseString when the row is missing, the
        /// same as an inactive alarm.
        /// </summary>
        public string AlarmMaxAnalogwert4(int valuePosition)
        {
            if( hasValueAtPosition(valuePosition) )
            {
                return (AktuellerBildschirminhalt.getZeile(valuePosition).AnalogAttribute[3].AnalogAlarmZwei) ? m_TrueString : m_FalseString;
            }
            else
            {
                return m_FalseString;
            }
        }

        #endregion
    }
}
