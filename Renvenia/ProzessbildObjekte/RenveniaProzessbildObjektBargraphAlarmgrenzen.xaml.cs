/*
 * Shows one analog value as a bar with alarm limits. The constructor sets size and position for
 * object ObjNr and leaves the element collapsed, transparent and without border. Refresh reads
 * colours and border from the shared RenveniaProzessbildObjekt and formats the scale ends with the
 * decimal places configured for the signal. It then turns the configured min and max alarms into
 * one alarm setting, either a single limit or a window, and finally sets the value with its stale
 * flag. convertAlarmttypGeraetToAlarmtypBargraph maps the device alarm type onto the bar's own
 * alarm type.
 */
using Extern.KonfigSystemIO;
using Extern.Zugriffsfunktionen;
using Renvenia.Converter;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.SoltaLor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.ProzessbildObjekte
{
    /// <summary>
    /// Klasse zur Verwaltung von ProzessbildObjekttyp BargraphAlarmgrenzen.
    /// </summary>
    public class RenveniaProzessbildObjektBargraphAlarmgrenzen : RenveniaBargraphAlarmgrenzenElement, IProzessbildObjekt
    {
        /// <summary>
        /// Referenz auf Datenstruktur im PM.
        /// </summary>
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz = null;
        /// <summary>
        /// Index des ProzessbildObjekts im PM
        /// </summary>
        private int m_ObjektNummer = 0;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="ProzessbildObjektReferenz"></param>
        /// <param name="ObjNr"></param>
        public RenveniaProzessbildObjektBargraphAlarmgrenzen(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr)
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // The bar stays collapsed, with transparent colours and no border, until Refresh
            // supplies the real state.
            Visibility = Visibility.Collapsed;

            //-----------------------

            Width =  m_ProzessbildObjektReferenz.Breite(m_ObjektNummer);
            Height = m_ProzessbildObjektReferenz.Hoehe( m_ObjektNummer);

            //-----------------------

            Foreground = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            Fill =       new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            Rahmen = RenveniaRahmenElement.RenveniaBorderStyle.NONE;

            //-----------------------

            Width =  m_ProzessbildObjektReferenz.Breite(m_ObjektNummer);
            Height = m_ProzessbildObjektReferenz.Hoehe( m_ObjektNummer);

            Canvas.SetTop(  this, m_ProzessbildObjektReferenz.PositionY(m_ObjektNummer)); 
            Canvas.SetLeft( this, m_ProzessbildObjektReferenz.PositionX(m_ObjektNummer)); 
        }

        /// <summary>
        /// Aktualisiert die Daten im Zeichenbereich des Objekttyp.
        /// </summary>
        public void Refresh()
        {
            Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);

            Foreground = new DeviceColor2SolidColorBrushConverter().Convert(
                m_ProzessbildObjektReferenz.VordergrundfarbeBargraph(m_ObjektNummer), null, null, null) as SolidColorBrush;


            // A transparent object gets no border; otherwise the bar background colour and the
            // configured border style apply.
            if (m_ProzessbildObjektReferenz.ObjektTransparent(m_ObjektNummer))
            {
                Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                Rahmen = RenveniaRahmenElement.RenveniaBorderStyle.NONE;
            }
            else
            {
                Fill = new DeviceColor2SolidColorBrushConverter().Convert(
                    m_ProzessbildObjektReferenz.HintergrundfarbeBargraph(m_ObjektNummer), null, null, null) as SolidColorBrush;
                Rahmen = m_ProzessbildObjektReferenz.BorderStyle( m_ObjektNummer);
            }


            // Skalierung
            RenveniaSelektor signalSelektor = m_ProzessbildObjektReferenz.SignalSelektorId(m_ObjektNummer);
            // The decimal places are found in two steps. The object's signal selector yields the
            // identifier of its comma format attribute, and LeseId on
            // RenveniaDatenWaechterSingleton then fills dezStel with that attribute's current
            // value.
            RenveniaIdentifier kommaFormatid = HandleSelektorAttribute.getSelektorKommaformatAttribut(signalSelektor);
            RenveniaIdWertPaar dezStel = new RenveniaIdWertPaar(kommaFormatid);
            RenveniaDatenWaechterSingleton.Instance.LeseId(dezStel);
            // iWert is cast to TKomma, and the enum's numeric value is later used as the count of
            // decimal places for both scale labels.
            Extern.KonfigSystemIO.SystemIO.TKomma komma = (Extern.KonfigSystemIO.SystemIO.TKomma)dezStel.iWert;

            double skalaMin = m_ProzessbildObjektReferenz.SkalaMin(m_ObjektNummer);
            double skalaMax = m_ProzessbildObjektReferenz.SkalaMax(m_ObjektNummer);


            // A new converter is built on each Refresh from the comma format just read and the
            // decimal separator returned by HandleProzessbild.
            Double2FormatedStringConverter umwandler = new Double2FormatedStringConverter() { Nachkommastellen = (int)komma, DezimalTrennzeichen = HandleProzessbild.GetProzessbildDezimalTrennzeichen() };

            // The numeric scale ends and their text forms are set together. Both labels go through
            // the same converter, so they always share decimal places and separator.
            this.SkalierungMin = skalaMin;
            this.SkalierungMax = skalaMax;
            this.SkalierungMinString = (string)umwandler.Convert(skalaMin, typeof(double), null, null);
            this.SkalierungMaxString = (string)umwandler.Convert(skalaMax, typeof(double), null, null);

            // Konvertierung und Zuweisung der Objektvordergrundfarbe (Skalentextfarbe) zur Skalentextfarbe
            this.SkalierungTextFarbe = new DeviceColor2SolidColorBrushConverter().Convert(
                m_ProzessbildObjektReferenz.Vordergrundfarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;


            // Alarmtyp Min und Max ermitteln
            Extern.KonfigSystemIO.SystemIO.TAlarmTyp alarmMin = m_ProzessbildObjektReferenz.AlarmMin(m_ObjektNummer);
            Extern.KonfigSystemIO.SystemIO.TAlarmTyp alarmMax = m_ProzessbildObjektReferenz.AlarmMax(m_ObjektNummer);

            // There are three cases. If both alarms are off, no Alarm1 property is touched in this
            // call. If exactly one is off, the other alarm's type and limit go to Alarm1. If both
            // are on, they form a window.
            if (alarmMin == Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_OFF && alarmMax == Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_OFF)
            {
            }
            else if (alarmMin == Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_OFF || alarmMax == Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_OFF)
            {
                // Exactly one alarm is off here, so the one that is not off supplies the type and
                // the limit.
                if (alarmMin != Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_OFF)
                {
                    //max aus; min wird genommen
                    this.Alarm1Alarmtyp = convertAlarmttypGeraetToAlarmtypBargraph(m_ProzessbildObjektReferenz.AlarmMin(m_ObjektNummer));
                    this.Alarm1Grenzwert = m_ProzessbildObjektReferenz.GrenzwertAlarmMin(m_ObjektNummer);
                }
                else
                {
                    //min aus; max wird genommen
                    this.Alarm1Alarmtyp = convertAlarmttypGeraetToAlarmtypBargraph(m_ProzessbildObjektReferenz.AlarmMax(m_ObjektNummer));
                    this.Alarm1Grenzwert = m_ProzessbildObjektReferenz.GrenzwertAlarmMax(m_ObjektNummer);
                }
            }
            else
            {
                // With both alarms on, the window spans from the min limit to the max limit and is
                // centred between them. For example, limits 20 and 80 give a width of 60 and a
                // centre of 20 + 60/2 = 50, which is stored as Alarm1Grenzwert.
                double grenzwertMin = m_ProzessbildObjektReferenz.GrenzwertAlarmMin(m_ObjektNummer);
                double grenzwertMax = m_ProzessbildObjektReferenz.GrenzwertAlarmMax(m_ObjektNummer);
                double fensterbreite = grenzwertMax - grenzwertMin;
                double grenzwertMedian = grenzwertMin + (fensterbreite / 2);

                // The window type is set whatever the concrete alarm types of min and max are.
                this.Alarm1Alarmtyp = RenveniaBargraphAlarmgrenzenElement.Alarmtyp.ALARMFENSTER;
                this.Alarm1Grenzwert = grenzwertMedian;
                this.Alarm1Fensterbreite = fensterbreite;
            }

            // The value and its Veraltet flag are applied last, after the scale and alarm
            // settings.
            RenveniaTimeComponentT<double> bargraphWert = m_ProzessbildObjektReferenz.Analogwert(m_ObjektNummer);
            this.Istwert = bargraphWert.Inhalt;

            ElementEinfrieren(bargraphWert.Veraltet);
        }

        /// <summary>
        /// Maps the device alarm type OFF to KEIN_ALARM, MIN to MIN_ALARM and MAX to MAX_ALARM. It
        /// is public and static, so it can be used without an instance.
        /// </summary>
        public static RenveniaBargraphAlarmgrenzenElement.Alarmtyp convertAlarmttypGeraetToAlarmtypBargraph(Extern.KonfigSystemIO.SystemIO.TAlarmTyp alarmtypGeraet)
        {
            // KEIN_ALARM is the starting value, so it is also the result for any type that falls
            // to the default branch.
            RenveniaBargraphAlarmgrenzenElement.Alarmtyp alarmtypBargraph = RenveniaBargraphAlarmgrenzenElement.Alarmtyp.KEIN_ALARM;

            switch (alarmtypGeraet)
            {
                case Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_OFF: alarmtypBargraph = RenveniaBargraphAlarmgrenzenElement.Alarmtyp.KEIN_ALARM; break;
                case Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_MIN: alarmtypBargraph = RenveniaBargraphAlarmgrenzenElement.Alarmtyp.MIN_ALARM; break;
                case Extern.KonfigSystemIO.SystemIO.TAlarmTyp._alarmtyp_MAX: alarmtypBargraph = RenveniaBargraphAlarmgrenzenElement.Alarmtyp.MAX_ALARM; break;
                default: break;
            }

            return alarmtypBargraph;
        }

        /// <summary>
        /// Rückgabe des erstellten Grafikobjekts.
        /// </summary>
        public UIElement Graphics { get { return this; } }

    }

}
