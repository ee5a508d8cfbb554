/*
 * Backs the text-image detail dialog. It wraps one GroupDataModel, chosen by a group index, and
 * one AlarmFarbenModel, and registers both with the communication layer through ViewModelBase. It
 * then shows the data of one of six analog channels, chosen by AnalogkanalIndex. Every per-channel
 * property is a switch that maps index 0 to 5 onto the model members suffixed 1 to 6, with a
 * neutral fallback for any other index. Model changes arrive in ModelPropertyChangedRoutedEvent,
 * which turns the model's per-channel property names into the view-model names the view binds to.
 * Alarm visibility, colour and text come from the selected channel's alarm flags and alarm kind;
 * the separator flags come from the binary-contact selectors.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Renvenia.Model;
using System.ComponentModel;
using Renvenia.RenveniaBasics;
using Renvenia.StartUp;

namespace Renvenia.ViewModel
{
    /// <summary>
    /// Objekt, welches die Daten und Funktionalität des Dialogs Textbilddetail angibt
    /// </summary>
    public class TextBildDetailViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the group data for the current GruppenIndex. The GruppenIndex setter replaces it
        /// with a new instance, so every getter reads through this field instead of keeping an
        /// earlier model.
        /// </summary>
        private GroupDataModel m_Model;
        /// <summary>
        /// Supplies the two alarm colours read by AnalogwertFarbeAlarm. It is created once in the
        /// constructor and never replaced.
        /// </summary>
        private AlarmFarbenModel m_ModelAlarmFarben;

        /// <summary>
        /// Group whose data m_Model holds; it starts at 0.
        /// </summary>
        private int m_GruppenIndex = 0;
        /// <summary>
        /// Selected channel, meant to be 0 to 5. Nothing checks the range; any other value makes
        /// every channel getter return its fallback.
        /// </summary>
        private int m_AnalogkanalIndex = 0;

        /// <summary>
        /// Bargraph-Bars haben an sich schon eine Höhe, allerdings wird manchmal bei wenigen Daten 
        /// die Höhe minimiert. Da man jedoch bei der python-Umsetzung von einer bestimmten Höhe
        /// ausgehet, wird hier die Höhe der Grundplatte angegeben für die Positionierung der
        /// Grundplatte für die Alarmpositionen
        /// </summary>
        private int bargraphhoehe = 270; 


        /// <summary>
        /// Konstruktor
        /// </summary>
        public TextBildDetailViewModel()
        {
            // GruppenIndex is still 0 at this point, so the first model belongs to group 0. The
            // setter's unregister and re-register path does not run here.
            m_Model = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, GruppenIndex);
            m_ModelAlarmFarben = new AlarmFarbenModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            // Both models are handed to the communication layer through the base class. The
            // handler below reacts to their property changes by name.
            AddModelToKommunikation(m_Model);
            AddModelToKommunikation(m_ModelAlarmFarben);
        }



        /// <summary>
        /// Behandelt Änderungen der Daten, die vom Kommunikationsobjekt empfangen wurden, die
        /// einen bestimmten Eigenschaftsnamen haben.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            // Each model property name is mapped to the view-model properties whose getters read
            // it. The view shows only one channel, so all six per-channel names of one kind raise
            // the same view-model names. The getters then read the member for the current
            // AnalogkanalIndex, so a change on an unselected channel only causes a re-read that
            // returns the same value. Names not listed here raise nothing.
            switch (e.PropertyName)
            {
                // TitelZeilenText concatenates both texts, so a change to either one refreshes the
                // title.
                case("TextbildText"):                       //01.Textbild
                case ("GruppenBezeichnung"):                //02.Gruppe
                    OnChanged("TitelZeilenText");
                    break;
                // Only AnalogWert is re-announced here, so its binding re-reads after a separator
                // change even though the channel data did not change.
                case("DezimalTrennzeichen"):                //03.Dezimaltrennzeichen
                    OnChanged("AnalogWert");
                    break;
                case ("BeschreibungAnalogwert1"):           //04.Beschreibungen...
                case ("BeschreibungAnalogwert2"):
                case ("BeschreibungAnalogwert3"):
                case ("BeschreibungAnalogwert4"):
                case ("BeschreibungAnalogwert5"):
                case ("BeschreibungAnalogwert6"):
                    OnChanged("AnalogKanalBeschreibung");
                    OnChanged("AnalogKanalDescriptor");
                    OnChanged("Alarm1Typ");
                    OnChanged("Alarm2Typ");
                    break;
                case ("BezeichnerAnalogwert1"):             //05.Bezeichner
                case ("BezeichnerAnalogwert2"):
                case ("BezeichnerAnalogwert3"):
                case ("BezeichnerAnalogwert4"):
                case ("BezeichnerAnalogwert5"):
                case ("BezeichnerAnalogwert6"):
                    OnChanged("AnalogKanalBezeichner");
                    break;
                // Along with the value, the alarm colour and alarm text are re-announced so the
                // view re-reads them together with the new reading.
                case ("Analogwert1"):                       //06.Werte
                case ("Analogwert2"):
                case ("Analogwert3"):
                case ("Analogwert4"):
                case ("Analogwert5"):
                case ("Analogwert6"):
                    OnChanged("AnalogWert");
                    OnChanged("AnalogwertFarbeAlarm");
                    OnChanged("AlarmText");
                    break;
                case ("EinheitAnalogwert1"):                //07.Einheit
                case ("EinheitAnalogwert2"):
                case ("EinheitAnalogwert3"):
                case ("EinheitAnalogwert4"):
                case ("EinheitAnalogwert5"):
                case ("EinheitAnalogwert6"):
                    OnChanged("AnalogWertEinheit");
                    break;
                case("AnzeigebereichAnfangAnalogwert1"):    //08.Anzeigebereich - Anfang
                case ("AnzeigebereichAnfangAnalogwert2"):
                case ("AnzeigebereichAnfangAnalogwert3"):
                case ("AnzeigebereichAnfangAnalogwert4"):
                case ("AnzeigebereichAnfangAnalogwert5"):
                case ("AnzeigebereichAnfangAnalogwert6"):
                    OnChanged("AnalogWertMin");
                    break;
                case ("AnzeigebereichEndeAnalogwert1"):     //09.Anzeigebereich - Ende
                case ("AnzeigebereichEndeAnalogwert2"):
                case ("AnzeigebereichEndeAnalogwert3"):
                case ("AnzeigebereichEndeAnalogwert4"):
                case ("AnzeigebereichEndeAnalogwert5"):
                case ("AnzeigebereichEndeAnalogwert6"):
                    OnChanged("AnalogWertMax");
                    break;
                // A change in decimal places re-announces the format and the value itself, so a
                // binding that formats the value re-reads both.
                case ("KommaformatAnalogwert1"):            //10.Komma-Stellen
                case ("KommaformatAnalogwert2"):
                case ("KommaformatAnalogwert3"):
                case ("KommaformatAnalogwert4"):
                case ("KommaformatAnalogwert5"):
                case ("KommaformatAnalogwert6"):
                    OnChanged("AnalogWertKommaFormat");
                    OnChanged("AnalogWert");
                    break;
                case ("FarbeAnalogwert1"):                  //11.Farbe
                case ("FarbeAnalogwert2"):
                case ("FarbeAnalogwert3"):
                case ("FarbeAnalogwert4"):
                case ("FarbeAnalogwert5"):
                case ("FarbeAnalogwert6"):
                    OnChanged("AnalogKanalFarbe");
                    OnChanged("AnalogwertFarbeAlarm");
                    break;
                // Only Alarm1Wert reads this limit; AlarmAktiv and AlarmText are re-announced
                // alongside it.
                case ("Alarm1GrenzwertAnalogwert1"):        //12.Alarm1 Grenzwert
                case ("Alarm1GrenzwertAnalogwert2"):
                case ("Alarm1GrenzwertAnalogwert3"):
                case ("Alarm1GrenzwertAnalogwert4"):
                case ("Alarm1GrenzwertAnalogwert5"):
                case ("Alarm1GrenzwertAnalogwert6"):
                    OnChanged("AlarmAktiv");
                    OnChanged("AlarmText");
                    OnChanged("Alarm1Wert");
                    break;
                case ("Alarm2GrenzwertAnalogwert1"):        //13.Alarm2 Grenzwert
                case ("Alarm2GrenzwertAnalogwert2"):
                case ("Alarm2GrenzwertAnalogwert3"):
                case ("Alarm2GrenzwertAnalogwert4"):
                case ("Alarm2GrenzwertAnalogwert5"):
                case ("Alarm2GrenzwertAnalogwert6"):
                    OnChanged("AlarmAktiv");
                    OnChanged("AlarmText");
                    OnChanged("Alarm2Wert");
                    break;
                // isAlarm1Aktiv reads this flag directly, and AlarmAktiv, AlarmText and
                // AnalogwertFarbeAlarm are derived from isAlarm1Aktiv. All four must be refreshed,
                // or the view keeps the old alarm state.
                case ("Alarm1ProzesswertAnalogwert1"):      //14.Alarm1 Prozesswert
                case ("Alarm1ProzesswertAnalogwert2"):
                case ("Alarm1ProzesswertAnalogwert3"):
                case ("Alarm1ProzesswertAnalogwert4"):
                case ("Alarm1ProzesswertAnalogwert5"):
                case ("Alarm1ProzesswertAnalogwert6"):
                    OnChanged("AlarmAktiv");
                    OnChanged("AlarmText");
                    OnChanged("isAlarm1Aktiv");
                    OnChanged("AnalogwertFarbeAlarm");
                    break;
                // Mirrors the alarm 1 case: isAlarm2Aktiv reads this flag, and the three derived
                // properties follow it.
                case ("Alarm2ProzesswertAnalogwert1"):      //15.Alarm2 Prozesswert
                case ("Alarm2ProzesswertAnalogwert2"):
                case ("Alarm2ProzesswertAnalogwert3"):
                case ("Alarm2ProzesswertAnalogwert4"):
                case ("Alarm2ProzesswertAnalogwert5"):
                case ("Alarm2ProzesswertAnalogwert6"):
                    OnChanged("AlarmAktiv");
                    OnChanged("AlarmText");
                    OnChanged("isAlarm2Aktiv");
                    OnChanged("AnalogwertFarbeAlarm");
                    break;
                case ("Alarm1TypAnalogwert1"):              //16.Alarm1 Typ
                case ("Alarm1TypAnalogwert2"):
                case ("Alarm1TypAnalogwert3"):
                case ("Alarm1TypAnalogwert4"):
                case ("Alarm1TypAnalogwert5"):
                case ("Alarm1TypAnalogwert6"):
                    OnChanged("Alarm1Typ");
                    break;
                case ("Alarm2TypAnalogwert1"):              // 17.Alarm2 Typ
                case ("Alarm2TypAnalogwert2"):
                case ("Alarm2TypAnalogwert3"):
                case ("Alarm2TypAnalogwert4"):
                case ("Alarm2TypAnalogwert5"):
                case ("Alarm2TypAnalogwert6"):
                    OnChanged("Alarm2Typ");
                    break;
                case ("Alarm1ArtAnalogwert1"):              // 18.Alarm1 Art
                case ("Alarm1ArtAnalogwert2"):
                case ("Alarm1ArtAnalogwert3"):
                case ("Alarm1ArtAnalogwert4"):
                case ("Alarm1ArtAnalogwert5"):
                case ("Alarm1ArtAnalogwert6"):
                    OnChanged("Alarm1Art");
                    break;
                case ("Alarm2ArtAnalogwert1"):              // 19.Alarm2 Art
                case ("Alarm2ArtAnalogwert2"):
                case ("Alarm2ArtAnalogwert3"):
                case ("Alarm2ArtAnalogwert4"):
                case ("Alarm2ArtAnalogwert5"):
                case ("Alarm2ArtAnalogwert6"):
                    OnChanged("Alarm2Art");
                    break;
                // Each selector change refreshes the separator flag with the same number.
                // TrennlinieBinaer1 to 5 correspond to start positions 0 to 4 in
                // IstTrennlinieBinaerAktiv.
                case ("Binaerkontakte1Selektor"):           // 20.Binärkontalte 01
                    OnChanged("TrennlinieBinaer1");
                    break;
                case ("Binaerkontakte2Selektor"):           // 21.Binärkontakte 02
                    OnChanged("TrennlinieBinaer2");
                    break;
                case ("Binaerkontakte3Selektor"):           // 22.Binärkontakte 03
                    OnChanged("TrennlinieBinaer3");
                    break;
                case ("Binaerkontakte4Selektor"):           // 23.Binärkontakte 04
                    OnChanged("TrennlinieBinaer4");
                    break;
                case ("Binaerkontakte5Selektor"):           // 24.Binärkontakte 05
                    OnChanged("TrennlinieBinaer5");
                    break;
                // AlarmText returns Alarm1Text whenever alarm 1 is active and alarm 2 is not, so
                // both are refreshed.
                case ("Alarm1TextAnalogwert1"):             // 25.Alarm1 Text
                case ("Alarm1TextAnalogwert2"):
                case ("Alarm1TextAnalogwert3"):
                case ("Alarm1TextAnalogwert4"):
                case ("Alarm1TextAnalogwert5"):
                case ("Alarm1TextAnalogwert6"):
                    OnChanged("Alarm1Text");
                    OnChanged("AlarmText");
                    break;
                // AlarmText returns Alarm2Text whenever alarm 2 is active, whatever alarm 1's
                // state, so both are refreshed.
                case ("Alarm2TextAnalogwert1"):             // 26.Alarm2 Text
                case ("Alarm2TextAnalogwert2"):
                case ("Alarm2TextAnalogwert3"):
                case ("Alarm2TextAnalogwert4"):
                case ("Alarm2TextAnalogwert5"):
                case ("Alarm2TextAnalogwert6"):
                    OnChanged("Alarm2Text");
                    OnChanged("AlarmText");
                    break;
            }
            
        }

        /// <summary>
        /// Returns the current group model. After a group switch, the view learns of the new
        /// instance through the "Model" notification raised by the GruppenIndex setter.
        /// </summary>
        public GroupDataModel Model
        {
            get { return m_Model; }
        }

        /// <summary>
        /// Alarm colour model; it is the same instance for the whole lifetime of this view model.
        /// </summary>
        public AlarmFarbenModel ModelAlarmFarben
        {
            get { return m_ModelAlarmFarben; }
        }

        /// <summary>
        /// Switching groups swaps the whole data model.
        /// </summary>
        public int GruppenIndex
        {
            get
            {
                return m_GruppenIndex;
            }
            // There is no equality check, so assigning the current index again still unregisters
            // the old model and builds and registers a fresh one.
            set
            {
                m_GruppenIndex = value;

                // The constructor already sets m_Model, so normally the previous group's model is
                // taken out of communication here before it is replaced.
                if (m_Model != null)
                {
                    // Removal goes through the static ViewModelBase.removeModelFromKommunikation,
                    // while registration uses the inherited AddModelToKommunikation.
                    ViewModelBase.removeModelFromKommunikation(m_Model);
                }
                // The new model is built from the stored index, after the field has been updated.
                m_Model = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_GruppenIndex);
                AddModelToKommunikation(m_Model);

                // Announces the new instance so bindings that go through Model re-read it. The
                // title is also re-announced because it is built from texts of the group model.
                OnChanged("Model");

                
                OnChanged("TitelZeilenText");
            }
        }
        
        /// <summary>
        /// Gibt den Titelzeilentext an - bestehend aus Textbildstext und Gruppenbezeichnung
        /// </summary>
        public string TitelZeilenText
        {
            get
            {
                // The title is the text-image text, " - ", then the group name; for example, "A"
                // and "B" give "A - B".
                return this.Model.TextbildText.Wert + " - " + this.Model.GruppenBezeichnung.Wert;
            }
        }


        /// <summary>
        /// Gibt den Analogwertkanal-Descriptor an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public string AnalogKanalDescriptor
        {
            // Unlike the other channel getters, this one returns null rather than an object when
            // the index is outside 0 to 5.
            get
            {
                string sRetVal = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        sRetVal = m_Model.Descriptor1;
                        break;
                    case 1:
                        sRetVal = m_Model.Descriptor2;
                        break;
                    case 2:
                        sRetVal = m_Model.Descriptor3;
                        break;
                    case 3:
                        sRetVal = m_Model.Descriptor4;
                        break;
                    case 4:
                        sRetVal = m_Model.Descriptor5;
                        break;
                    case 5:
                        sRetVal = m_Model.Descriptor6;
                        break;
                    default:
                        sRetVal = null;
                        break;
                }


                return sRetVal;
            }
        }

        /// <summary>
        /// Gibt die Analogkanalfarbe an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogKanalFarbe
        {
            // Index 0 to 5 selects FarbeAnalogwert1 to 6. Any other index yields a new empty
            // RenveniaIdWertPaar, so a binding always receives an object.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.FarbeAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.FarbeAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.FarbeAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.FarbeAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.FarbeAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.FarbeAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;
            }
        }

        /// <summary>
        /// Gibt die Farbe des Analogwertes an - abhängig davon, ob Grenzwertalarm
        /// aktiv ist und welcher Alarmtyp
        /// </summary>
        public System.Windows.Media.Brush AnalogwertFarbeAlarm
        {
            // Starts from the application brush "Weiß-Schrift" and replaces it only when an active
            // alarm is of kind _alarm_list. Alarm 2 is checked after alarm 1, so when both
            // qualify, the alarm 2 colour wins. For example, if both are active with kind
            // _alarm_list, the brush comes from FarbeAlarm2.
            get
            {
                // Requires a Brush stored in the application resources under this key; the lookup
                // result is cast directly.
                System.Windows.Media.Brush sentColor = (System.Windows.Media.Brush)Application.Current.Resources["Weiß-Schrift"];

                if (isAlarm1Aktiv)
                {
                    if (this.Alarm1Art == Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list)
                    {
                        // TRGBColor turns the stored integer colour into a Color, and a new
                        // SolidColorBrush is created on every read.
                        RenveniaBasics.TRGBColor color = new RenveniaBasics.TRGBColor(m_ModelAlarmFarben.FarbeAlarm1.iWert);
                        sentColor = new System.Windows.Media.SolidColorBrush(color.Color);
                    }
                }

                if (isAlarm2Aktiv)
                {
                    if (this.Alarm2Art == Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list)
                    {
                        // Overwrites any alarm 1 colour chosen above, which gives alarm 2
                        // priority.
                        RenveniaBasics.TRGBColor color = new RenveniaBasics.TRGBColor(m_ModelAlarmFarben.FarbeAlarm2.iWert);
                        sentColor = new System.Windows.Media.SolidColorBrush(color.Color);
                    }
                }


                return sentColor;

            }
        }

        /// <summary>
        /// Shows the alarm marker when at least one alarm of the selected channel is active and of
        /// kind _alarm_list. This is the same condition under which AnalogwertFarbeAlarm leaves the
        /// default colour.
        /// </summary>
        public Visibility AlarmAktiv
        {
            get
            {
                // Both parts use the selected channel only. Collapsed also removes the element
                // from layout, rather than just hiding it.
                if (
                    (isAlarm1Aktiv && this.Alarm1Art == Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list)
                    ||
                    (isAlarm2Aktiv && this.Alarm2Art == Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list)
                   )
                    return System.Windows.Visibility.Visible;
                else
                    return System.Windows.Visibility.Collapsed;

            }
        }

        /// <summary>
        /// Gibt den Analogwertkanal-Bezeichner an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogKanalBezeichner
        {
            // Index 0 to 5 selects BezeichnerAnalogwert1 to 6; any other index yields a new empty
            // pair.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.BezeichnerAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.BezeichnerAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.BezeichnerAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.BezeichnerAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.BezeichnerAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.BezeichnerAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;
            }
        }

        /// <summary>
        /// Gibt den Analogwertkanal-Beschreibung an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogKanalBeschreibung
        {
            // Index 0 to 5 selects BeschreibungAnalogwert1 to 6; any other index yields a new
            // empty pair.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.BeschreibungAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.BeschreibungAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.BeschreibungAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.BeschreibungAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.BeschreibungAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.BeschreibungAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;

            }
        }


        /// <summary>
        /// Gibt den Analogwert Anzeigebereich Anfang an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogWertMin
        {
            // Lower display-range bound of the selected channel, taken from
            // AnzeigebereichAnfangAnalogwert1 to 6. It is announced independently of
            // AnalogWertMax, so a change to only one end refreshes only that end.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.AnzeigebereichAnfangAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.AnzeigebereichAnfangAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.AnzeigebereichAnfangAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.AnzeigebereichAnfangAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.AnzeigebereichAnfangAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.AnzeigebereichAnfangAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;
            }
        }

        /// <summary>
        /// Gibt den Analogwert Anzeigebereich Ende an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogWertMax
        {
            // Upper display-range bound, taken from AnzeigebereichEndeAnalogwert1 to 6; any other
            // index yields a new empty pair.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.AnzeigebereichEndeAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.AnzeigebereichEndeAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.AnzeigebereichEndeAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.AnzeigebereichEndeAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.AnzeigebereichEndeAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.AnzeigebereichEndeAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;
            }
        }

        /// <summary>
        /// Gibt den Analogwert an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogWert
        {
            // This getter is re-announced on four occasions: a channel switch, a change of the
            // value, a decimal-separator change and a decimal-places change. All of them end up
            // re-reading the pair for the current index.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.Analogwert1;
                        break;
                    case 1:
                        idwert = m_Model.Analogwert2;
                        break;
                    case 2:
                        idwert = m_Model.Analogwert3;
                        break;
                    case 3:
                        idwert = m_Model.Analogwert4;
                        break;
                    case 4:
                        idwert = m_Model.Analogwert5;
                        break;
                    case 5:
                        idwert = m_Model.Analogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;

            }
        }

        /// <summary>
        /// Gibt die Analogwerteinheit an, abhängig vom über SetAnalogkanal
        /// angegebenen Index
        /// </summary>
        public RenveniaIdWertPaar AnalogWertEinheit
        {
            // Index 0 to 5 selects EinheitAnalogwert1 to 6; any other index yields a new empty
            // pair.
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.EinheitAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.EinheitAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.EinheitAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.EinheitAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.EinheitAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.EinheitAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;
            }
        }

        /// <summary>
        /// Decimal-places setting of the selected channel, taken from KommaformatAnalogwert1 to 6;
        /// any other index yields a new empty pair.
        /// </summary>
        public RenveniaIdWertPaar AnalogWertKommaFormat
        {
            get
            {
                RenveniaIdWertPaar idwert = null;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        idwert = m_Model.KommaformatAnalogwert1;
                        break;
                    case 1:
                        idwert = m_Model.KommaformatAnalogwert2;
                        break;
                    case 2:
                        idwert = m_Model.KommaformatAnalogwert3;
                        break;
                    case 3:
                        idwert = m_Model.KommaformatAnalogwert4;
                        break;
                    case 4:
                        idwert = m_Model.KommaformatAnalogwert5;
                        break;
                    case 5:
                        idwert = m_Model.KommaformatAnalogwert6;
                        break;
                    default:
                        idwert = new RenveniaIdWertPaar();
                        break;
                }


                return idwert;
            }
        }
        

        /// <summary>
        /// Gibt den ausgewählten Analogwertindex an
        /// </summary>
        public int AnalogkanalIndex
        {
            get { return m_AnalogkanalIndex; }
            // There is no range or equality check; setting the same index again still raises every
            // notification below.
            set 
            { 
                m_AnalogkanalIndex = value;

                // Every property that switches on the channel index is re-announced, 22 in total,
                // so the view refreshes all channel data after a selection. TitelZeilenText,
                // BargraphHintergrundHoehe and the TrennlinieBinaer flags are left out because
                // none of them reads the index.
                OnChanged("AnalogKanalBezeichner");
                OnChanged("AnalogKanalBeschreibung");
                OnChanged("AnalogWert");
                OnChanged("AnalogWertEinheit");
                OnChanged("AnalogWertMin");
                OnChanged("AnalogWertMax");
                OnChanged("AnalogWertKommaFormat");
                OnChanged("AnalogKanalDescriptor");
                OnChanged("AnalogKanalFarbe");
                OnChanged("Alarm1Wert");
                OnChanged("Alarm2Wert");
                OnChanged("Alarm1Typ");
                OnChanged("Alarm2Typ");
                OnChanged("Alarm1Art");
                OnChanged("Alarm2Art");
                OnChanged("isAlarm1Aktiv");
                OnChanged("isAlarm2Aktiv");
                OnChanged("Alarm1Text");
                OnChanged("Alarm2Text");
                OnChanged("AlarmText");
                OnChanged("AlarmAktiv");
                OnChanged("AnalogwertFarbeAlarm");
            }
        }


        /// <summary>
        /// Gibt den Wert für den Grenzwert 1 des Analogkanals an - abhängig vom Analogkanalindex
        /// </summary>
        public double Alarm1Wert
        {
            get
            {

                // Reads dWert of the selected channel's first limit. An index outside 0 to 5
                // returns 0, which looks the same as a real limit of 0.
                double dWert = 0d;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        dWert = m_Model.Alarm1GrenzwertAnalogwert1.dWert;
                        break;
                    case 1:
                        dWert = m_Model.Alarm1GrenzwertAnalogwert2.dWert;
                        break;
                    case 2:
                        dWert = m_Model.Alarm1GrenzwertAnalogwert3.dWert;
                        break;
                    case 3:
                        dWert = m_Model.Alarm1GrenzwertAnalogwert4.dWert;
                        break;
                    case 4:
                        dWert = m_Model.Alarm1GrenzwertAnalogwert5.dWert;
                        break;
                    case 5:
                        dWert = m_Model.Alarm1GrenzwertAnalogwert6.dWert;
                        break;
                    default:
                        dWert = 0d;
                        break;
                }

                return dWert;
            }

        }

        /// <summary>
        /// Gibt den Wert für den Grenzwert 2 des Analogkanals an - abhängig vom Analogkanalindex
        /// </summary>
        public double Alarm2Wert
        {
            get
            {

                // Reads dWert of the selected channel's second limit; the fallback is again 0.
                double dWert = 0d;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        dWert = m_Model.Alarm2GrenzwertAnalogwert1.dWert;
                        break;
                    case 1:
                        dWert = m_Model.Alarm2GrenzwertAnalogwert2.dWert;
                        break;
                    case 2:
                        dWert = m_Model.Alarm2GrenzwertAnalogwert3.dWert;
                        break;
                    case 3:
                        dWert = m_Model.Alarm2GrenzwertAnalogwert4.dWert;
                        break;
                    case 4:
                        dWert = m_Model.Alarm2GrenzwertAnalogwert5.dWert;
                        break;
                    case 5:
                        dWert = m_Model.Alarm2GrenzwertAnalogwert6.dWert;
                        break;
                    default:
                        dWert = 0d;
                        break;
                }

                return dWert;
            }

        }

        /// <summary>
        /// Gibt den Alarm1Typ (Über, Unter, Laststrom) an - abhängig vom Analogkanalindex
        /// </summary>
        public int Alarm1Typ
        {
            get
            {

                // Returns the raw integer iWert without conversion; an index outside 0 to 5
                // returns 0.
                int iWert = 0;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        iWert = m_Model.Alarm1TypAnalogwert1.iWert;
                        break;
                    case 1:
                        iWert = m_Model.Alarm1TypAnalogwert2.iWert;
                        break;
                    case 2:
                        iWert = m_Model.Alarm1TypAnalogwert3.iWert;
                        break;
                    case 3:
                        iWert = m_Model.Alarm1TypAnalogwert4.iWert;
                        break;
                    case 4:
                        iWert = m_Model.Alarm1TypAnalogwert5.iWert;
                        break;
                    case 5:
                        iWert = m_Model.Alarm1TypAnalogwert6.iWert;
                        break;
                    default:
                        iWert = 0;
                        break;
                }

                return iWert;
            }

        }

        /// <summary>
        /// Gibt den Alarm2Typ (Über, Unter, Laststrom) an - abhängig vom Analogkanalindex
        /// </summary>
        public int Alarm2Typ
        {
            get
            {

                // Returns the raw integer iWert of the second alarm type; the fallback is 0.
                int iWert = 0;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        iWert = m_Model.Alarm2TypAnalogwert1.iWert;
                        break;
                    case 1:
                        iWert = m_Model.Alarm2TypAnalogwert2.iWert;
                        break;
                    case 2:
                        iWert = m_Model.Alarm2TypAnalogwert3.iWert;
                        break;
                    case 3:
                        iWert = m_Model.Alarm2TypAnalogwert4.iWert;
                        break;
                    case 4:
                        iWert = m_Model.Alarm2TypAnalogwert5.iWert;
                        break;
                    case 5:
                        iWert = m_Model.Alarm2TypAnalogwert6.iWert;
                        break;
                    default:
                        iWert = 0;
                        break;
                }

                return iWert;
            }

        }


        /// <summary>
        /// Gibt den an, ob der Alarm1 aktiv ist
        /// </summary>
        public bool isAlarm1Aktiv
        {
            get
            {
                // Reads the bWert flag of Alarm1ProzesswertAnalogwert1 to 6. AlarmText, AlarmAktiv
                // and AnalogwertFarbeAlarm all build on this flag, so any channel outside 0 to 5
                // counts as having no alarm.
                bool bIst = false;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        bIst = m_Model.Alarm1ProzesswertAnalogwert1.bWert;
                        break;
                    case 1:
                        bIst = m_Model.Alarm1ProzesswertAnalogwert2.bWert;
                        break;
                    case 2:
                        bIst = m_Model.Alarm1ProzesswertAnalogwert3.bWert;
                        break;
                    case 3:
                        bIst = m_Model.Alarm1ProzesswertAnalogwert4.bWert;
                        break;
                    case 4:
                        bIst = m_Model.Alarm1ProzesswertAnalogwert5.bWert;
                        break;
                    case 5:
                        bIst = m_Model.Alarm1ProzesswertAnalogwert6.bWert;
                        break;
                    default:
                        bIst = false;
                        break;
                }


                return bIst;
            }
        }

        /// <summary>
        /// Gibt den an, ob der Alarm2 aktiv ist
        /// </summary>
        public bool isAlarm2Aktiv
        {
            get
            {
                // Reads the bWert flag of Alarm2ProzesswertAnalogwert1 to 6; the fallback is
                // false.
                bool bIst = false;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        bIst = m_Model.Alarm2ProzesswertAnalogwert1.bWert;
                        break;
                    case 1:
                        bIst = m_Model.Alarm2ProzesswertAnalogwert2.bWert;
                        break;
                    case 2:
                        bIst = m_Model.Alarm2ProzesswertAnalogwert3.bWert;
                        break;
                    case 3:
                        bIst = m_Model.Alarm2ProzesswertAnalogwert4.bWert;
                        break;
                    case 4:
                        bIst = m_Model.Alarm2ProzesswertAnalogwert5.bWert;
                        break;
                    case 5:
                        bIst = m_Model.Alarm2ProzesswertAnalogwert6.bWert;
                        break;
                    default:
                        bIst = false;
                        break;
                }


                return bIst;
            }
        }


        /// <summary>
        /// Gibt den Alarmtext an - abhängig vom Analogkanalindex
        /// </summary>
        public string AlarmText
        {
            get
            {
                // Returns the empty string when neither alarm is active. Only the active flags are
                // checked here, not the alarm kind.
                string sRetVal = "";

                if (isAlarm1Aktiv)
                    sRetVal = Alarm1Text;
                // Alarm 2 is tested last, so when both alarms are active its text replaces alarm
                // 1's. For example, alarm 1 active and alarm 2 inactive gives Alarm1Text; both
                // active gives Alarm2Text.
                if (isAlarm2Aktiv)
                    sRetVal = Alarm2Text;

                return sRetVal;
            }
        }

        /// <summary>
        /// Gibt den Alarm1-Text an, abhängig vom Analogkanalindex
        /// </summary>
        public string Alarm1Text
        {
            get
            {
                // Reads Wert of Alarm1TextAnalogwert1 to 6; an index outside 0 to 5 gives the
                // empty string.
                string sRetVal = "";

                switch (AnalogkanalIndex)
                {
                    case 0:
                        sRetVal = m_Model.Alarm1TextAnalogwert1.Wert;
                        break;
                    case 1:
                        sRetVal = m_Model.Alarm1TextAnalogwert2.Wert;
                        break;
                    case 2:
                        sRetVal = m_Model.Alarm1TextAnalogwert3.Wert;
                        break;
                    case 3:
                        sRetVal = m_Model.Alarm1TextAnalogwert4.Wert;
                        break;
                    case 4:
                        sRetVal = m_Model.Alarm1TextAnalogwert5.Wert;
                        break;
                    case 5:
                        sRetVal = m_Model.Alarm1TextAnalogwert6.Wert;
                        break;
                    default:
                        sRetVal = "";
                        break;
                }

                return sRetVal;
            }
        }

        /// <summary>
        /// Gibt den Alarm2-Text an, abhängig vom Analogkanalindex
        /// </summary>
        public string Alarm2Text
        {
            get
            {
                // Reads Wert of Alarm2TextAnalogwert1 to 6; an index outside 0 to 5 gives the
                // empty string.
                string sRetVal = "";

                switch (AnalogkanalIndex)
                {
                    case 0:
                        sRetVal = m_Model.Alarm2TextAnalogwert1.Wert;
                        break;
                    case 1:
                        sRetVal = m_Model.Alarm2TextAnalogwert2.Wert;
                        break;
                    case 2:
                        sRetVal = m_Model.Alarm2TextAnalogwert3.Wert;
                        break;
                    case 3:
                        sRetVal = m_Model.Alarm2TextAnalogwert4.Wert;
                        break;
                    case 4:
                        sRetVal = m_Model.Alarm2TextAnalogwert5.Wert;
                        break;
                    case 5:
                        sRetVal = m_Model.Alarm2TextAnalogwert6.Wert;
                        break;
                    default:
                        sRetVal = "";
                        break;
                }

                return sRetVal;
            }
        }

        public Extern.KonfigSystemIO.SystemIO.TAlarmArt Alarm1Art
        {
            get
            {
                // The model's integer is cast straight to TAlarmArt. C# does no range check on
                // such a cast, so a number without a named member passes through and simply does
                // not equal _alarm_list. An index outside 0 to 5 gives _alarm_off.
                Extern.KonfigSystemIO.SystemIO.TAlarmArt retval = Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_off;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm1ArtAnalogwert1.iWert;
                        break;
                    case 1:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm1ArtAnalogwert2.iWert;
                        break;
                    case 2:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm1ArtAnalogwert3.iWert;
                        break;
                    case 3:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm1ArtAnalogwert4.iWert;
                        break;
                    case 4:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm1ArtAnalogwert5.iWert;
                        break;
                    case 5:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm1ArtAnalogwert6.iWert;
                        break;
                    default:
                        retval = Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_off;
                        break;
                }

                return retval;
            }
        }

        public Extern.KonfigSystemIO.SystemIO.TAlarmArt Alarm2Art
        {
            get
            {
                // Same cast and fallback as Alarm1Art. This result decides, together with
                // isAlarm2Aktiv, whether alarm 2 affects colour and visibility.
                Extern.KonfigSystemIO.SystemIO.TAlarmArt retval = Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_off;

                switch (AnalogkanalIndex)
                {
                    case 0:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm2ArtAnalogwert1.iWert;
                        break;
                    case 1:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm2ArtAnalogwert2.iWert;
                        break;
                    case 2:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm2ArtAnalogwert3.iWert;
                        break;
                    case 3:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm2ArtAnalogwert4.iWert;
                        break;
                    case 4:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm2ArtAnalogwert5.iWert;
                        break;
                    case 5:
                        retval = (Extern.KonfigSystemIO.SystemIO.TAlarmArt)m_Model.Alarm2ArtAnalogwert6.iWert;
                        break;
                    default:
                        retval = Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_off;
                        break;
                }

                return retval;
            }
        }

        /// <summary>
        /// Read-only view of bargraphhoehe, which is 270. The value never changes, so nothing
        /// raises a notification for it.
        /// </summary>
        public int BargraphHintergrundHoehe
        {
            get { return bargraphhoehe; }
        }

        /// <summary>
        /// Liefert, ob für den gewählten ist der übergebenen Start-Binärkontaktanzeigen-Selektor
        /// der nachfolgend angeordnete Selektor auf true ist (und somit getrennt werden soll)
        /// </summary>
        /// <param name="StartSelektor"></param>
        /// <returns></returns>
        public bool IstTrennlinieBinaerAktiv(int StartSelektor)
        {
            // Returns true when the selector at StartSelektor and at least one later selector, up
            // to the sixth, both give IsSelekorAbgeschaltet false. StartSelektor must be 0 to 5,
            // or the array access throws IndexOutOfRangeException. For StartSelektor 5 the loop
            // never runs, so the result is false.
            bool bIst = false;

            // The six contact identifiers in display order; array positions 0 to 5 match
            // StartSelektor.
            RenveniaIdentifier[] arrIDs = new RenveniaIdentifier[] {
                 m_Model.Binaerkontakte1.Id,
                 m_Model.Binaerkontakte2.Id,
                 m_Model.Binaerkontakte3.Id,
                 m_Model.Binaerkontakte4.Id,
                 m_Model.Binaerkontakte5.Id,
                 m_Model.Binaerkontakte6.Id 
                 };



                // If the starting selector itself is abgeschaltet, no later selector is checked
                // and the result stays false.
                if (RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(arrIDs[StartSelektor]) == false)
                {
                    // The loop does not stop at the first match, but the result is the same.
                    // Example: StartSelektor 1 not abgeschaltet, positions 2 to 4 abgeschaltet and
                    // position 5 not gives true; with positions 2 to 5 all abgeschaltet it stays
                    // false.
                    for (int x = StartSelektor + 1; x < arrIDs.Length; x++)
                    {
                        if (RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(arrIDs[x]) == false)
                        {
                            bIst = true;
                        }
                    }
            }

            return bIst;
        }

        /// <summary>
        /// Gibt Binärkontaktanzeige1-Trennlinie angezeigt werden soll
        /// </summary>
        public bool TrennlinieBinaer1
        {
            // True when contact 1 and at least one of contacts 2 to 6 are not abgeschaltet.
            get { return this.IstTrennlinieBinaerAktiv(0); }
        }

        /// <summary>
        /// Gibt Binärkontaktanzeige2-Trennlinie angezeigt werden soll
        /// </summary>
        public bool TrennlinieBinaer2
        {
            // True when contact 2 and at least one of contacts 3 to 6 are not abgeschaltet.
            get { return this.IstTrennlinieBinaerAktiv(1); }
        }

        /// <summary>
        /// Gibt Binärkontaktanzeige3-Trennlinie angezeigt werden soll
        /// </summary>
        public bool TrennlinieBinaer3
        {
            // True when contact 3 and at least one of contacts 4 to 6 are not abgeschaltet.
            get { return this.IstTrennlinieBinaerAktiv(2); }
        }

        /// <summary>
        /// Gibt Binärkontaktanzeige4-Trennlinie angezeigt werden soll
        /// </summary>
        public bool TrennlinieBinaer4
        {
            // True when contact 4 and at least one of contacts 5 and 6 are not abgeschaltet.
            get { return this.IstTrennlinieBinaerAktiv(3); }
        }

        /// <summary>
        /// Gibt Binärkontaktanzeige5-Trennlinie angezeigt werden soll
        /// </summary>
        public bool TrennlinieBinaer5
        {
            // Only contact 6 can follow, so this is true exactly when contacts 5 and 6 are both
            // not abgeschaltet.
            get { return this.IstTrennlinieBinaerAktiv(4); }
        }
    }
}
