/*
 * Prepares the data of one bargraph picture for WPF bindings: title text, up to six analog
 * channels with their alarm colours and alarm types, the separators between active channels, and
 * the commands that open a channel's detail view. It holds three models that it registers with the
 * communication layer: a navigation model for the picture text, a group data model for the current
 * picture index, and an alarm colour model. Change notices from the models arrive in
 * ModelPropertyChangedRoutedEvent, which translates model property names into the names of the
 * view-model properties that depend on them. Those properties are thin per-channel wrappers over
 * index-based methods that take 0 to 5. Setting BildIndex replaces the group data model, so every
 * read after that goes to the new model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

using System.ComponentModel;

using Renvenia.Model;
using Renvenia.RenveniaBasics;
using Extern.KonfigSystemIO;
using System.Windows.Resources;
using Renvenia.Command;
using System.Windows.Input;
using TAlarmArt = Extern.KonfigSystemIO.SystemIO.TAlarmArt;

namespace Renvenia.ViewModel
{
    public class BargraphViewModel : ViewModelBase
    {
        #region ModelInterface
        /// <summary>
        /// Maps a changed model property to the view-model properties computed from it, so bindings
        /// re-read them. Names not listed cause no notice. A selector change can switch a channel
        /// on or off, so only the separator that starts at that slot is refreshed. A change to an
        /// alarm type refreshes both alarm types of that channel. A change to a value or to an
        /// alarm state refreshes the value and the colour.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // The title combines the picture text from the navigation model with the group
                // name, so a change to either one must refresh it.
                case "BargraphBildText":
                case "GruppenBezeichnung":
                    OnChanged("TitelZeilenText");
                    break;

                case "Analogwert1Selektor":
                    OnChanged("TrennlinieAnalog1");
                    break;
                case "Analogwert2Selektor":
                    OnChanged("TrennlinieAnalog2");
                    break;
                case "Analogwert3Selektor":
                    OnChanged("TrennlinieAnalog3");
                    break;
                case "Analogwert4Selektor":
                    OnChanged("TrennlinieAnalog4");
                    break;
                case "Analogwert5Selektor":
                    OnChanged("TrennlinieAnalog5");
                    break;

                case "Binaerkontakte1Selektor":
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

                // Alarm 1 and alarm 2 of a channel are announced together, so a binding on either
                // type sees every change.
                case "Alarm1ArtAnalogwert1":
                case "Alarm2ArtAnalogwert1":
                    OnChanged("AlarmArt1Kanal1");
                    OnChanged("AlarmArt2Kanal1");
                    break;

                // Channel 1 also refreshes AnalogwertFarbe2, which the other channels do not do
                // for a neighbour.
                case "Analogwert1":
                case "Alarm1ProzesswertAnalogwert1":
                case "Alarm2ProzesswertAnalogwert1":
                    OnChanged("AnalogwertFarbe1");
                    OnChanged("AnalogwertFarbe2");
                    OnChanged("Analogwert1");
                    break;

                case "Alarm1ArtAnalogwert2":
                case "Alarm2ArtAnalogwert2":
                    OnChanged("AlarmArt1Kanal2");
                    OnChanged("AlarmArt2Kanal2");
                    break;

                case "Analogwert2":
                case "Alarm1ProzesswertAnalogwert2":
                case "Alarm2ProzesswertAnalogwert2":
                    OnChanged("AnalogwertFarbe2");
                    OnChanged("Analogwert2");
                    break;

                case "Alarm1ArtAnalogwert3":
                case "Alarm2ArtAnalogwert3":
                    OnChanged("AlarmArt1Kanal3");
                    OnChanged("AlarmArt2Kanal3");
                    break;

                case "Analogwert3":
                case "Alarm1ProzesswertAnalogwert3":
                case "Alarm2ProzesswertAnalogwert3":
                    OnChanged("AnalogwertFarbe3");
                    OnChanged("Analogwert3");
                    break;

                case "Alarm1ArtAnalogwert4":
                case "Alarm2ArtAnalogwert4":
                    OnChanged("AlarmArt1Kanal4");
                    OnChanged("AlarmArt2Kanal4");
                    break;

                case "Analogwert4":
                case "Alarm1ProzesswertAnalogwert4":
                case "Alarm2ProzesswertAnalogwert4":
                    OnChanged("AnalogwertFarbe4");
                    OnChanged("Analogwert4");
                    break;

                case "Alarm1ArtAnalogwert5":
                case "Alarm2ArtAnalogwert5":
                    OnChanged("AlarmArt1Kanal5");
                    OnChanged("AlarmArt2Kanal5");
                    break;

                case "Analogwert5":
                case "Alarm1ProzesswertAnalogwert5":
                case "Alarm2ProzesswertAnalogwert5":
                    OnChanged("AnalogwertFarbe5");
                    OnChanged("Analogwert5");
                    break;

                case "Alarm1ArtAnalogwert6":
                case "Alarm2ArtAnalogwert6":
                    OnChanged("AlarmArt1Kanal6");
                    OnChanged("AlarmArt2Kanal6");
                    break;

                case "Analogwert6":
                case "Alarm1ProzesswertAnalogwert6":
                case "Alarm2ProzesswertAnalogwert6":
                    OnChanged("AnalogwertFarbe6");
                    OnChanged("Analogwert6");
                    break;
            }
        }
        #endregion


        #region Datenzugriffsklassen
        /// <summary>
        /// Navigation model for the fixed module address. It stays the same when BildIndex changes
        /// and supplies BargraphBildText for the title.
        /// </summary>
        Renvenia.Model.NavigationModel m_BargraphModel;
        public Renvenia.Model.NavigationModel BargraphModel
        {
            get { return m_BargraphModel; }
        }

        /// <summary>
        /// Group data model for the current picture. It is replaced whenever BildIndex is set, so
        /// do not keep a reference to it.
        /// </summary>
        Renvenia.Model.GroupDataModel m_Model;
        public Renvenia.Model.GroupDataModel Model
        {
            get
            {
                return m_Model;
            }
        }
        #endregion

        /// <summary>
        /// Source of the colour values that AnalogwertFarbe returns for active list-type alarms.
        /// </summary>
        Renvenia.Model.AlarmFarbenModel m_ModelAlarmFarben;
        public Renvenia.Model.AlarmFarbenModel ModelAlarmFarben
        {
            get { return m_ModelAlarmFarben; }
        }
        #region Konstruktoren
        /// <summary>
        /// Starts at 0, and the constructor builds the first group data model with this value.
        /// </summary>
        int m_BildIndex = 0;
        public int BildIndex
        {
            get { return m_BildIndex; }
            // The old model is unregistered before the new one is registered, so only one group
            // data model is in communication at a time. The setter does not compare with the
            // current value, so setting the same index still rebuilds and re-registers the model.
            set
            {
                m_BildIndex = value;
                if (m_Model != null)
                    removeModelFromKommunikation(m_Model);

                m_Model = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
                AddModelToKommunikation(m_Model);


                // Only "Model" is announced here; none of the derived properties such as
                // TitelZeilenText or Analogwert1 is announced by this setter.
                OnChanged("Model");
            }
        }

        /// <summary>
        /// Builds all three models for the same module address and registers each one, so their
        /// values are filled and their change events reach ModelPropertyChangedRoutedEvent.
        /// </summary>
        public BargraphViewModel()
        {
            m_BargraphModel = new Renvenia.Model.NavigationModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            m_Model = new GroupDataModel(RenveniaDeviceModultabelle.ModulAdresseLs600, m_BildIndex);
            m_ModelAlarmFarben = new Renvenia.Model.AlarmFarbenModel(Renvenia.RenveniaBasics.RenveniaDeviceModultabelle.ModulAdresseLs600);


            AddModelToKommunikation(m_BargraphModel);
            AddModelToKommunikation(m_Model);
            AddModelToKommunikation(m_ModelAlarmFarben);

        }
        #endregion


        #region Visualisierungsbelange

        public string TitelZeilenText
        {
            // Joins the two texts with " - ", for example "Tank" and "Group A" give "Tank - Group
            // A".
            get { return BargraphModel.BargraphBildText.Wert + " - " + m_Model.GruppenBezeichnung.Wert; }
        }

        /// <summary>
        /// Fixed height of the bar background; it has no setter and raises no change notice.
        /// </summary>
        int bargraphhoehe = 190;
        public int BargraphHintergrundHoehe
        {
            get { return bargraphhoehe; }
        }

        /// <summary>
        /// Counts how many of the six analog slots have a selector that is not switched off, giving
        /// 0 to 6. For example, if slots 1, 2 and 5 are in use, the result is 3.
        /// </summary>
        public int AnzahlAnalogwertAktiv
        {
            get
            {
                RenveniaIdentifier[] selektoren = { 
                                                  m_Model.Analogwert1.Id,
                                                  m_Model.Analogwert2.Id,
                                                  m_Model.Analogwert3.Id,
                                                  m_Model.Analogwert4.Id,
                                                  m_Model.Analogwert5.Id,
                                                  m_Model.Analogwert6.Id };

                int count = 0;

                foreach (RenveniaIdentifier selektor in selektoren)
                {
                    if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektor))
                        ++count;
                }

                return count;
            }
        }

        

        #region Detailanzeige (fuer Ls600)

        /// <summary>
        /// Each getter returns a new command for this picture and channel 0 to 5. It passes a
        /// bargraph command for the same BildIndex as the third argument.
        /// </summary>
        public ICommand DetailCommand0
        {
            get { return new OpenTextDetailViewCommand(BildIndex, 0, new OpenBargraphViewCommand(BildIndex)); }
        }

        public ICommand DetailCommand1
        {
            get { return new OpenTextDetailViewCommand(BildIndex, 1, new OpenBargraphViewCommand(BildIndex)); }
        }

        public ICommand DetailCommand2
        {
            get { return new OpenTextDetailViewCommand(BildIndex, 2, new OpenBargraphViewCommand(BildIndex)); }
        }

        public ICommand DetailCommand3
        {
            get { return new OpenTextDetailViewCommand(BildIndex, 3, new OpenBargraphViewCommand(BildIndex)); }
        }

        public ICommand DetailCommand4
        {
            get { return new OpenTextDetailViewCommand(BildIndex, 4, new OpenBargraphViewCommand(BildIndex)); }
        }

        public ICommand DetailCommand5
        {
            get { return new OpenTextDetailViewCommand(BildIndex, 5, new OpenBargraphViewCommand(BildIndex)); }
        }

        #endregion


        #region Trennlinien zwishen den Analogwerten
        /// <summary>
        /// Decides whether a separator follows the slot StartSelektor. It is true only when that
        /// slot is active and at least one later slot is active. Example: if only slots 0 and 3 are
        /// active, slot 0 gives true, slot 1 gives false because it is off, and slot 3 gives false
        /// because slots 4 and 5 are off. StartSelektor must be between 0 and 5, or the array
        /// access throws.
        /// </summary>
        public bool IstTrennlinieAnalogAktiv(int StartSelektor)
        {
            bool result = false;

            RenveniaIdentifier[] selektoren = { 
                                                  m_Model.Analogwert1.Id,
                                                  m_Model.Analogwert2.Id,
                                                  m_Model.Analogwert3.Id,
                                                  m_Model.Analogwert4.Id,
                                                  m_Model.Analogwert5.Id,
                                                  m_Model.Analogwert6.Id };

            if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[StartSelektor]))
            {
                // The loop does not stop at the first active slot it finds; the result is the same
                // either way.
                for (int i = StartSelektor + 1; i < selektoren.Length; ++i)
                {
                    if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[i]))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }
                                                  

		/// <summary>
		/// There are only five separators, for the gaps after slots 0 to 4, because nothing can
		/// follow the sixth slot.
		/// </summary>
		public bool TrennlinieAnalog1 { get { return IstTrennlinieAnalogAktiv(0); } }
		public bool TrennlinieAnalog2 { get { return IstTrennlinieAnalogAktiv(1); } }
		public bool TrennlinieAnalog3 { get { return IstTrennlinieAnalogAktiv(2); } }
		public bool TrennlinieAnalog4 { get { return IstTrennlinieAnalogAktiv(3); } }
		public bool TrennlinieAnalog5 { get { return IstTrennlinieAnalogAktiv(4); } }

		/// <summary>
		/// Same rule as IstTrennlinieAnalogAktiv, applied to the six binary contact selectors.
		/// </summary>
		public bool IstTrennlinieBinaerAktiv(int StartSelektor)
		{
			bool result = false;

			RenveniaIdentifier[] selektoren = { 
                                                  m_Model.Binaerkontakte1.Id,
                                                  m_Model.Binaerkontakte2.Id,
                                                  m_Model.Binaerkontakte3.Id,
                                                  m_Model.Binaerkontakte4.Id,
                                                  m_Model.Binaerkontakte5.Id,
                                                  m_Model.Binaerkontakte6.Id };

            if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[StartSelektor]))
                for (int i = StartSelektor + 1; i < selektoren.Length; ++i)
                {
                    if (!RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(selektoren[i]))
                    {
                        result = true;
                    }
                }

			return result;
		}
                                                  
		public bool TrennlinieBinaer1 { get { return IstTrennlinieBinaerAktiv(0); } }
		public bool TrennlinieBinaer2 { get { return IstTrennlinieBinaerAktiv(1); } }
		public bool TrennlinieBinaer3 { get { return IstTrennlinieBinaerAktiv(2); } }
		public bool TrennlinieBinaer4 { get { return IstTrennlinieBinaerAktiv(3); } }
		public bool TrennlinieBinaer5 { get { return IstTrennlinieBinaerAktiv(4); } }

		#endregion



		public RenveniaIdWertPaar AnalogwertFarbe1 { get { return AnalogwertFarbe(0); } }
		public RenveniaIdWertPaar AnalogwertFarbe2 { get { return AnalogwertFarbe(1); } }
		public RenveniaIdWertPaar AnalogwertFarbe3 { get { return AnalogwertFarbe(2); } }
		public RenveniaIdWertPaar AnalogwertFarbe4 { get { return AnalogwertFarbe(3); } }
		public RenveniaIdWertPaar AnalogwertFarbe5 { get { return AnalogwertFarbe(4); } }
		public RenveniaIdWertPaar AnalogwertFarbe6 { get { return AnalogwertFarbe(5); } }

		/// <summary>
		/// Returns null when neither alarm of the channel is both active and of list type, so
		/// bindings must handle null. Alarm 2 is checked after alarm 1 and overwrites it. For
		/// example, if both alarms of channel 3 are active and of type _alarm_list, the result is
		/// FarbeAlarm2. An active alarm of any other type does not colour the value.
		/// </summary>
		public RenveniaIdWertPaar AnalogwertFarbe(int index)
		{
			RenveniaIdWertPaar farbe = null;
			if(isAlarm1Aktiv(index))
			if (Alarm1Art(index) == TAlarmArt._alarm_list)
				farbe = m_ModelAlarmFarben.FarbeAlarm1;
            if (isAlarm2Aktiv(index))
                if (Alarm2Art(index) == TAlarmArt._alarm_list)
					farbe = m_ModelAlarmFarben.FarbeAlarm2;
			return farbe;
		}

		/// <summary>
		/// Reads the process alarm flag 1 of the channel. Any index outside 0 to 5 gives false, so
		/// AnalogwertFarbe then gets no colour from alarm 1.
		/// </summary>
		public bool isAlarm1Aktiv(int index)
        {
            bool result = false;

			switch (index)
			{
				case 0:
					result = m_Model.Alarm1ProzesswertAnalogwert1.bWert;
					break;
				case 1:
					result = m_Model.Alarm1ProzesswertAnalogwert2.bWert;
					break;
				case 2:
					result = m_Model.Alarm1ProzesswertAnalogwert3.bWert;
					break;
				case 3:
					result = m_Model.Alarm1ProzesswertAnalogwert4.bWert;
					break;
				case 4:
					result = m_Model.Alarm1ProzesswertAnalogwert5.bWert;
					break;
				case 5:
					result = m_Model.Alarm1ProzesswertAnalogwert6.bWert;
					break;
				default:
					result = false;
					break;
			}
			return result;
        }

		/// <summary>
		/// Same as isAlarm1Aktiv, but for the alarm 2 flags.
		/// </summary>
		public bool isAlarm2Aktiv(int index)
        {
            bool result = false;

			switch (index)
			{
				case 0:
					result = m_Model.Alarm2ProzesswertAnalogwert1.bWert;
					break;
				case 1:
					result = m_Model.Alarm2ProzesswertAnalogwert2.bWert;
					break;
				case 2:
					result = m_Model.Alarm2ProzesswertAnalogwert3.bWert;
					break;
				case 3:
					result = m_Model.Alarm2ProzesswertAnalogwert4.bWert;
					break;
				case 4:
					result = m_Model.Alarm2ProzesswertAnalogwert5.bWert;
					break;
				case 5:
					result = m_Model.Alarm2ProzesswertAnalogwert6.bWert;
					break;
				default:
					result = false;
					break;
			}
			return result;
        }

		public TAlarmArt AlarmArt1Kanal1 { get { return Alarm1Art(0); } }
		public TAlarmArt AlarmArt1Kanal2 { get { return Alarm1Art(1); } }
		public TAlarmArt AlarmArt1Kanal3 { get { return Alarm1Art(2); } }
		public TAlarmArt AlarmArt1Kanal4 { get { return Alarm1Art(3); } }
		public TAlarmArt AlarmArt1Kanal5 { get { return Alarm1Art(4); } }
		public TAlarmArt AlarmArt1Kanal6 { get { return Alarm1Art(5); } }
		   
		public TAlarmArt AlarmArt2Kanal1 { get { return Alarm2Art(0); } }
		public TAlarmArt AlarmArt2Kanal2 { get { return Alarm2Art(1); } }
		public TAlarmArt AlarmArt2Kanal3 { get { return Alarm2Art(2); } }
		public TAlarmArt AlarmArt2Kanal4 { get { return Alarm2Art(3); } }
		public TAlarmArt AlarmArt2Kanal5 { get { return Alarm2Art(4); } }
		public TAlarmArt AlarmArt2Kanal6 { get { return Alarm2Art(5); } }

		/// <summary>
		/// Casts the integer in iWert straight to TAlarmArt without checking the range. An index
		/// outside 0 to 5 keeps the start value _alarm_off.
		/// </summary>
		public TAlarmArt Alarm1Art(int index)
		{
            TAlarmArt alarmArt = TAlarmArt._alarm_off;

			switch (index)
			{
				case 0:
					alarmArt = (TAlarmArt)m_Model.Alarm1ArtAnalogwert1.iWert;
					break;
				case 1:
					alarmArt = (TAlarmArt)m_Model.Alarm1ArtAnalogwert2.iWert;
					break;
				case 2:
					alarmArt = (TAlarmArt)m_Model.Alarm1ArtAnalogwert3.iWert;
					break;
				case 3:
					alarmArt = (TAlarmArt)m_Model.Alarm1ArtAnalogwert4.iWert;
					break;
				case 4:
					alarmArt = (TAlarmArt)m_Model.Alarm1ArtAnalogwert5.iWert;
					break;
				case 5:
					alarmArt = (TAlarmArt)m_Model.Alarm1ArtAnalogwert6.iWert;
					break;
			}
			return alarmArt;
		}

		/// <summary>
		/// Same as Alarm1Art, but for the alarm 2 type of each channel.
		/// </summary>
		public TAlarmArt Alarm2Art(int index)
		{
            TAlarmArt alarmArt = TAlarmArt._alarm_off;

			switch (index)
			{
				case 0:
					alarmArt = (TAlarmArt)m_Model.Alarm2ArtAnalogwert1.iWert;
					break;
				case 1:
					alarmArt = (TAlarmArt)m_Model.Alarm2ArtAnalogwert2.iWert;
					break;
				case 2:
					alarmArt = (TAlarmArt)m_Model.Alarm2ArtAnalogwert3.iWert;
					break;
				case 3:
					alarmArt = (TAlarmArt)m_Model.Alarm2ArtAnalogwert4.iWert;
					break;
				case 4:
					alarmArt = (TAlarmArt)m_Model.Alarm2ArtAnalogwert5.iWert;
					break;
				case 5:
					alarmArt = (TAlarmArt)m_Model.Alarm2ArtAnalogwert6.iWert;
					break;
			}
			return alarmArt;
		}

		public RenveniaIdWertPaar Analogwert1 { get { return Analogwert(0); } }
		public RenveniaIdWertPaar Analogwert2 { get { return Analogwert(1); } }
		public RenveniaIdWertPaar Analogwert3 { get { return Analogwert(2); } }
		public RenveniaIdWertPaar Analogwert4 { get { return Analogwert(3); } }
		public RenveniaIdWertPaar Analogwert5 { get { return Analogwert(4); } }
		public RenveniaIdWertPaar Analogwert6 { get { return Analogwert(5); } }

		/// <summary>
		/// Returns the model's value pair itself rather than a copy, so bindings see the model's
		/// value and id. An index outside 0 to 5 returns null.
		/// </summary>
		public RenveniaIdWertPaar Analogwert(int index)
		{
            RenveniaIdWertPaar result;

			switch (index)
			{
				case 0:
					result = m_Model.Analogwert1;
					break;
				case 1:
					result = m_Model.Analogwert2;
					break;
				case 2:
					result = m_Model.Analogwert3;
					break;
				case 3:
					result = m_Model.Analogwert4;
					break;
				case 4:
					result = m_Model.Analogwert5;
					break;
				case 5:
					result = m_Model.Analogwert6;
					break;
				default:
					result = null;
					break;
			}
			return result;
		}


		#endregion
	}
}
