/*
 * Presents one text picture, chosen by BildIndex, from a GroupDataModel plus the alarm colours
 * from an AlarmFarbenModel, both registered with the communication layer; assigning BildIndex
 * swaps only the group model. Model property changes reach ModelPropertyChangedRoutedEvent and are
 * re-announced under the view-model names that depend on them. The getters derive the title line,
 * separator visibility from which slots IsSelekorAbgeschaltet reports as off, and text brushes
 * from per-slot alarm flags and kinds. Each getter reads m_Model at call time, so it follows the
 * current picture. Detail commands are built anew on each read with the current BildIndex.
 */
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows.Controls;
using Renvenia.Model;
using System.Windows.Input;
using Renvenia.Command;
using System.Windows.Media;
using Renvenia.RenveniaBasics;

namespace Renvenia.ViewModel
{
    public class TextBildViewModel : ViewModelBase
    {
        /// <summary>
        /// Replaced as a whole when BildIndex changes. Every getter below dereferences it, and it
        /// is never left null after construction.
        /// </summary>
        private GroupDataModel m_Model;
        private AlarmFarbenModel m_ModelAlarmFarben;
        /// <summary>
        /// Starts at 0, matching the model the constructor builds, so reading BildIndex before any
        /// assignment reports the picture actually loaded.
        /// </summary>
        private int m_BildIndex = 0;

        public TextBildViewModel()
        {
            // The constructor loads picture 0 through m_BildIndex, and both models use the same
            // module address.
            m_Model = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
            m_ModelAlarmFarben = new AlarmFarbenModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            // Datenmodelle in die Kommunikationsschicht setzen
            AddModelToKommunikation(m_Model);
            // Both models are added so the communication layer fills them. Only m_Model is ever
            // replaced in this class; m_ModelAlarmFarben stays as created here.
            AddModelToKommunikation(m_ModelAlarmFarben);
        }

        // Auf Änderungen reagieren, und entsprechend die Bindings updaten
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            // Maps a model property name to the view-model names whose values depend on it. Names
            // not listed raise nothing.
            switch (e.PropertyName)
            {
                case "TextbildText":
                case "GruppenBezeichnung":
                    // The title joins both texts, so a change to either one refreshes it.
                    OnChanged("TitelZeilenText");
                    break;

                case "Analogwert1Selektor":
                case "Analogwert2Selektor":
                case "Analogwert3Selektor":
                case "Analogwert4Selektor":
                case "Analogwert5Selektor":
                case "Analogwert6Selektor":
                    // Each separator depends on its own slot and on all later slots, so a change
                    // to any selector re-announces the whole set.
                    OnChanged("TrennlinieAnalog1");
                    OnChanged("TrennlinieAnalog2");
                    OnChanged("TrennlinieAnalog3");
                    OnChanged("TrennlinieAnalog4");
                    OnChanged("TrennlinieAnalog5");
                    OnChanged("TrennlinieAnalog6");
                    break;

                case "Analogwert1":
                case "Analogwert2":
                case "Analogwert3":
                case "Analogwert4":
                case "Analogwert5":
                case "Analogwert6":
                case "Alarm1ProzesswertAnalogwert1":
                case "Alarm1ProzesswertAnalogwert2":
                case "Alarm1ProzesswertAnalogwert3":
                case "Alarm1ProzesswertAnalogwert4":
                case "Alarm1ProzesswertAnalogwert5":
                case "Alarm1ProzesswertAnalogwert6":
                case "Alarm2ProzesswertAnalogwert1":
                case "Alarm2ProzesswertAnalogwert2":
                case "Alarm2ProzesswertAnalogwert3":
                case "Alarm2ProzesswertAnalogwert4":
                case "Alarm2ProzesswertAnalogwert5":
                case "Alarm2ProzesswertAnalogwert6":
                case "Alarm1ArtAnalogwert1":
                case "Alarm1ArtAnalogwert2":
                case "Alarm1ArtAnalogwert3":
                case "Alarm1ArtAnalogwert4":
                case "Alarm1ArtAnalogwert5":
                case "Alarm1ArtAnalogwert6":
                case "Alarm2ArtAnalogwert1":
                case "Alarm2ArtAnalogwert2":
                case "Alarm2ArtAnalogwert3":
                case "Alarm2ArtAnalogwert4":
                case "Alarm2ArtAnalogwert5":
                case "Alarm2ArtAnalogwert6":
                    // All six brushes and all six value properties are raised for any of these
                    // names, so a bound value and its colour refresh together whichever slot
                    // changed.
                    OnChanged("AnalogwertFarbeAlarm1");
                    OnChanged("AnalogwertFarbeAlarm2");
                    OnChanged("AnalogwertFarbeAlarm3");
                    OnChanged("AnalogwertFarbeAlarm4");
                    OnChanged("AnalogwertFarbeAlarm5");
                    OnChanged("AnalogwertFarbeAlarm6");

                    OnChanged("Analogwert1");
                    OnChanged("Analogwert2");
                    OnChanged("Analogwert3");
                    OnChanged("Analogwert4");
                    OnChanged("Analogwert5");
                    OnChanged("Analogwert6");
                    break;

                case "Binaerkontakte1Selektor":
                    // Each binary selector raises only the separator with its own number.
                    OnChanged("TrennlinieBinaer1");
                    break;

                case "Binaerkontakte2Selektor":
                    OnChanged("TrennlinieBinaer2");
                    break;

                case "Binaerkontakte3Selektor":
                    OnChanged("TrennlinieBinaer3");
                    break;

                case "Binaerkontakte4Selektor":
                    OnChanged("TrennlinieBinaer4");
                    break;

                case "Binaerkontakte5Selektor":
                    OnChanged("TrennlinieBinaer5");
                    break;
            }
        }

        /// <summary>
        /// Exposes the current group model. Bindings on paths through Model refresh when the
        /// BildIndex setter raises Model.
        /// </summary>
        public GroupDataModel Model
        {
            get { return m_Model; }
        }

        public AlarmFarbenModel ModelAlarmFarben
        {
            get { return m_ModelAlarmFarben;  }
        }

        public int BildIndex 
        {
            get { return m_BildIndex; }
            // Rebuilds the model on every assignment, even when the value is unchanged.
            set
            {
                m_BildIndex = value;
                // The old model must leave the communication layer before m_Model is overwritten,
                // because afterwards this class holds no reference to it.
                if (m_Model != null)
                {
                    // altes Datenmodell aus der Kommunikationsschicht löschen
                    removeModelFromKommunikation(m_Model);
                }

                // Datenmodell für Textbild erstellen
                m_Model = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);

                // Datenmodell in die Kommunikationsschicht setzen
                AddModelToKommunikation(m_Model);

                OnChanged("Model");
                OnChanged("TitelZeilenText");
            }
        }

        // Model änderung für Bindings der Änderung mitteilen
        // Änderung des Textbildes
        public string TitelZeilenText
        {
            // Joins the two Wert values with a spaced dash; for example A and B give "A - B".
            get { return this.Model.TextbildText.Wert + " - " + this.Model.GruppenBezeichnung.Wert; }
        }

        // öffnet die Detailansicht des Textbildes. 
        public ICommand DetailCommand0
        {
            // Each read creates a new command carrying BildIndex as it is at that moment, detail
            // number 0 and an OpenTextViewCommand for the same picture. DetailCommand1 to
            // DetailCommand5 differ only in the detail number.
            get {
                return new OpenTextDetailViewCommand(BildIndex,0, new OpenTextViewCommand(BildIndex));
            }
        }

        public ICommand DetailCommand1
        {
            get
            {
                return new OpenTextDetailViewCommand(BildIndex, 1, new OpenTextViewCommand(BildIndex));
            }
        }

        public ICommand DetailCommand2
        {
            get
            {
                return new OpenTextDetailViewCommand(BildIndex, 2, new OpenTextViewCommand(BildIndex));
            }
        }

        public ICommand DetailCommand3
        {
            get
            {
                return new OpenTextDetailViewCommand(BildIndex, 3, new OpenTextViewCommand(BildIndex));
            }
        }

        public ICommand DetailCommand4
        {
            get
            {
                return new OpenTextDetailViewCommand(BildIndex, 4, new OpenTextViewCommand(BildIndex));
            }
        }

        public ICommand DetailCommand5
        {
            get
            {
                return new OpenTextDetailViewCommand(BildIndex, 5, new OpenTextViewCommand(BildIndex));
            }
        }

        /// <summary>
        /// Returns true only if slot StartSelektor is not switched off and at least one later slot
        /// is not switched off. For example, with only slots 0 and 3 in use, index 0 gives true and
        /// index 3 gives false. Valid indexes are 0 to 5: index 5 always yields false because no
        /// later slot exists, and any other value throws on the array access.
        /// </summary>
        public bool IstTrennlinieAnalogAktiv(int StartSelektor)
        {
            bool erg = false;
            // Slots are identified by the Id of each Analogwert pair, read from the current
            // m_Model.
            RenveniaIdentifier[] selektoren = new RenveniaIdentifier[]{m_Model.Analogwert1.Id,m_Model.Analogwert2.Id,m_Model.Analogwert3.Id,
                        m_Model.Analogwert4.Id,m_Model.Analogwert5.Id,m_Model.Analogwert6.Id};
            if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[StartSelektor]))   // prüft, ob der Selektor 'Keine Funktion' ist
            {
                // The loop keeps going after a hit; the result is the same, it only stops at the
                // end of the array.
                for (int x = StartSelektor + 1; x < selektoren.Length; x++)
                {
                    if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[x]))
                    {
                        erg = true;
                    }
                }
            }
            return erg;
        }

        // Trennlinie anzeigen, wenn dieser Analogwert und ein folgender Analogwert aktiv sind.
        public bool TrennlinieAnalog1 { 
            get {
                // Property number n passes slot n-1, so TrennlinieAnalog5 checks slot 4 against
                // slot 5 only.
                return IstTrennlinieAnalogAktiv(0);
            }
        }

        public bool TrennlinieAnalog2
        {
            get
            {
                return IstTrennlinieAnalogAktiv(1);
            }
        }

        public bool TrennlinieAnalog3
        {
            get
            {
                return IstTrennlinieAnalogAktiv(2);
            }
        }

        public bool TrennlinieAnalog4
        {
            get
            {
                return IstTrennlinieAnalogAktiv(3);
            }
        }

        public bool TrennlinieAnalog5
        {
            get
            {
                return IstTrennlinieAnalogAktiv(4);
            }
        }

        /// <summary>
        /// Applies the same rule as IstTrennlinieAnalogAktiv to the six Binaerkontakte slots: true
        /// only if this slot and some later slot are both not switched off. For example, with slots
        /// 1, 2 and 4 in use, indexes 1 and 2 give true and index 4 gives false.
        /// </summary>
        public bool IstTrennlinieBinaerAktiv(int StartSelektor)
        {
            bool erg = false;
            RenveniaIdentifier[] selektoren = new RenveniaIdentifier[]{m_Model.Binaerkontakte1.Id,m_Model.Binaerkontakte2.Id,m_Model.Binaerkontakte3.Id,
                        m_Model.Binaerkontakte4.Id,m_Model.Binaerkontakte5.Id,m_Model.Binaerkontakte6.Id};
            if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[StartSelektor]))    // prüft, ob der Selektor 'Keine Funktion' ist
            {
                for (int x = StartSelektor + 1; x < selektoren.Length; x++)
                {
                    if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[x]))
                    {
                        erg = true;
                    }
                }
            }
            return erg;
        }

        /// <summary>
        /// TrennlinieBinaer1 to TrennlinieBinaer5 pass slots 0 to 4 in order.
        /// </summary>
        public bool TrennlinieBinaer1
        {
            get
            {
                return IstTrennlinieBinaerAktiv(0);
            }
        }

        public bool TrennlinieBinaer2
        {
            get
            {
                return IstTrennlinieBinaerAktiv(1);
            }
        }

        public bool TrennlinieBinaer3
        {
            get
            {
                return IstTrennlinieBinaerAktiv(2);
            }
        }

        public bool TrennlinieBinaer4
        {
            get
            {
                return IstTrennlinieBinaerAktiv(3);
            }
        }

        public bool TrennlinieBinaer5
        {
            get
            {
                return IstTrennlinieBinaerAktiv(4);
            }
        }

        //  Farbe des Analogwertes in Abhängigkeit von der Alarmfarbe.
        // Weiß: Normal, sonst die eingestellte Farbe von Alarm1 bzw. Alarm2
        public Brush AnalogwertFarbeAlarm1
        {
            get
            {
                return AnalogwertFarbeAlarm(0);
            }
        }

        public Brush AnalogwertFarbeAlarm2
        {
            get
            {
                return AnalogwertFarbeAlarm(1);
            }
        }

        public Brush AnalogwertFarbeAlarm3
        {
            get
            {
                return AnalogwertFarbeAlarm(2);
            }
        }

        public Brush AnalogwertFarbeAlarm4
        {
            get
            {
                return AnalogwertFarbeAlarm(3);
            }
        }

        public Brush AnalogwertFarbeAlarm5
        {
            get
            {
                return AnalogwertFarbeAlarm(4);
            }
        }

        public Brush AnalogwertFarbeAlarm6
        {
            get
            {
                return AnalogwertFarbeAlarm(5);
            }
        }


        /// <summary>
        /// Starts from the application resource Weiß-Schrift, then overrides it with the configured
        /// Alarm1 colour and then with the Alarm2 colour, each only if that alarm is set for the
        /// slot and its kind equals _alarm_list. Because the Alarm2 test runs last, Alarm2 wins
        /// when both apply. An index outside 0 to 5 finds no alarm and returns the default brush.
        /// </summary>
        public Brush AnalogwertFarbeAlarm(int index)
        {
            Brush Farbe = (Brush)Application.Current.Resources["Weiß-Schrift"];
            TRGBColor normFarbe;
            if (isAlarm1Aktiv(index) && (Alarm1Art(index) == (int)Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list))
            {
                // The colour comes from the shared alarm colour model, not from the slot, so all
                // slots in alarm 1 show one colour.
                normFarbe = new TRGBColor(m_ModelAlarmFarben.FarbeAlarm1.iWert);
                // A new SolidColorBrush is created on each read.
                Farbe = new SolidColorBrush(normFarbe.Color);
            }
            if (isAlarm2Aktiv(index) && (Alarm2Art(index) == (int)Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list))
            {
                normFarbe = new TRGBColor(m_ModelAlarmFarben.FarbeAlarm2.iWert);
                Farbe = new SolidColorBrush(normFarbe.Color);
            }
            return Farbe;
        }

        /// <summary>
        /// Maps slots 0 to 5 to the matching Alarm1ProzesswertAnalogwert flag of the current model;
        /// any other index returns false.
        /// </summary>
        public bool isAlarm1Aktiv(int index)
        {
            bool Aktiv=false;
            switch (index)
            {
                case 0:
                        Aktiv = m_Model.Alarm1ProzesswertAnalogwert1.bWert;
                    break;
                case 1:
                        Aktiv = m_Model.Alarm1ProzesswertAnalogwert2.bWert;
                    break;
                case 2:
                        Aktiv = m_Model.Alarm1ProzesswertAnalogwert3.bWert;
                    break;
                case 3:
                        Aktiv = m_Model.Alarm1ProzesswertAnalogwert4.bWert;
                    break;
                case 4:
                        Aktiv = m_Model.Alarm1ProzesswertAnalogwert5.bWert;
                    break;
                case 5:
                        Aktiv = m_Model.Alarm1ProzesswertAnalogwert6.bWert;
                    break;
                default:
                    Aktiv = false;
                    break;
            }
            return Aktiv;
        }


        /// <summary>
        /// Same mapping as isAlarm1Aktiv, for the Alarm2 flags; out-of-range indexes return false.
        /// </summary>
        public bool isAlarm2Aktiv(int index)
        {
            bool Aktiv = false;
            switch (index)
            {
                case 0:
                        Aktiv = m_Model.Alarm2ProzesswertAnalogwert1.bWert;
                    break;
                case 1:
                        Aktiv = m_Model.Alarm2ProzesswertAnalogwert2.bWert;
                    break;
                case 2:
                        Aktiv = m_Model.Alarm2ProzesswertAnalogwert3.bWert;
                    break;
                case 3:
                        Aktiv = m_Model.Alarm2ProzesswertAnalogwert4.bWert;
                    break;
                case 4:
                        Aktiv = m_Model.Alarm2ProzesswertAnalogwert5.bWert;
                    break;
                case 5:
                        Aktiv = m_Model.Alarm2ProzesswertAnalogwert6.bWert;
                    break;
                default:
                    Aktiv = false;
                    break;
            }
            return Aktiv;
        }

        /// <summary>
        /// Returns the alarm kind configured for Alarm1 of slots 0 to 5, which AnalogwertFarbeAlarm
        /// compares with _alarm_list; other indexes return 0.
        /// </summary>
        public int Alarm1Art(int index)
        {
            int art = 0;
            switch (index)
            {
                case 0:
                        art = m_Model.Alarm1ArtAnalogwert1.iWert;
                    break;
                case 1:
                        art = m_Model.Alarm1ArtAnalogwert2.iWert;
                    break;
                case 2:
                        art = m_Model.Alarm1ArtAnalogwert3.iWert;
                    break;
                case 3:
                        art = m_Model.Alarm1ArtAnalogwert4.iWert;
                    break;
                case 4:
                        art = m_Model.Alarm1ArtAnalogwert5.iWert;
                    break;
                case 5:
                        art = m_Model.Alarm1ArtAnalogwert6.iWert;
                    break;
                default:
                        art = 0;
                    break;
            }
            return art;

        }

        /// <summary>
        /// Alarm2 counterpart of Alarm1Art, also returning 0 for indexes outside 0 to 5.
        /// </summary>
        public int Alarm2Art(int index)
        {
            int art = 0;
            switch (index)
            {
                case 0:
                        art = m_Model.Alarm2ArtAnalogwert1.iWert;
                    break;
                case 1:
                        art = m_Model.Alarm2ArtAnalogwert2.iWert;
                    break;
                case 2:
                        art = m_Model.Alarm2ArtAnalogwert3.iWert;
                    break;
                case 3:
                        art = m_Model.Alarm2ArtAnalogwert4.iWert;
                    break;
                case 4:
                        art = m_Model.Alarm2ArtAnalogwert5.iWert;
                    break;
                case 5:
                        art = m_Model.Alarm2ArtAnalogwert6.iWert;
                    break;
                default:
                        art = 0;
                    break;
            }
            return art;
        }

        /// <summary>
        /// Analogwert1 to Analogwert6 pass on the model's pairs for slots 0 to 5. They are
        /// re-raised whenever a value or alarm property changes, so bindings see the current model
        /// after each notification.
        /// </summary>
        public RenveniaIdWertPaar Analogwert1
        {
            get
            {
                return Analogwert(0);
            }
        }
        public RenveniaIdWertPaar Analogwert2
        {
            get
            {
                return Analogwert(1);
            }
        }

        public RenveniaIdWertPaar Analogwert3
        {
            get
            {
                return Analogwert(2);
            }
        }

        public RenveniaIdWertPaar Analogwert4
        {
            get
            {
                return Analogwert(3);
            }
        }

        public RenveniaIdWertPaar Analogwert5
        {
            get
            {
                return Analogwert(4);
            }
        }

        public RenveniaIdWertPaar Analogwert6
        {
            get
            {
                return Analogwert(5);
            }
        }

        /// <summary>
        /// Selects the pair of the current m_Model for slots 0 to 5; any other index yields null,
        /// which callers must handle.
        /// </summary>
        public RenveniaIdWertPaar Analogwert(int index)
        {
            RenveniaIdWertPaar erg=null;
            switch (index)
            {
                case 0:
                    erg = m_Model.Analogwert1;
                    break;
                case 1:
                    erg = m_Model.Analogwert2;
                    break;
                case 2:
                    erg = m_Model.Analogwert3;
                    break;
                case 3:
                    erg = m_Model.Analogwert4;
                    break;
                case 4:
                    erg = m_Model.Analogwert5;
                    break;
                case 5:
                    erg = m_Model.Analogwert6;
                    break;
                default:
                    erg = null;
                    break;
            }
            return erg;
        }
    }

      
}
