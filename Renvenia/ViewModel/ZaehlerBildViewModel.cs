/*
 * Supplies display state for thirty numbered counters of one device module: two models are created
 * for the same module address and registered for communication, and the view binds to numbered
 * properties that are computed from those models each time they are read. Counter N is read
 * through zero-based index N-1 by the helper methods, so Counter1Active, Trennlinie1,
 * Hintergrundfarbe1, ZIWertFarbeAlarm1 and DetailCommand0 all concern the same counter. None of
 * the numbered properties stores a value. Instead, ModelPropertyChangedRoutedEvent receives change
 * names from the models and re-raises the dependent view-model names through OnChanged, so
 * bindings read them again. Separators and background stripes depend on neighbouring counters, and
 * the value colour combines alarm flags, alarm kinds and the colour model, so a single model
 * change often refreshes many properties.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using Renvenia.Model;
using Renvenia.Command;

using Renvenia.RenveniaBasics;


namespace Renvenia.ViewModel
{
    /// <summary>
    /// Relies on the base class for OnChanged, AddModelToKommunikation and the overridable
    /// ModelPropertyChangedRoutedEvent. It caches nothing, so every getter reflects the models as
    /// they are when a binding reads it. Adding a counter-dependent property therefore takes two
    /// steps: write a getter, and add its name to the matching notification branch.
    /// </summary>
    public class ZaehlerBildViewModel : ViewModelBase
    {
        #region Member

        /// <summary>
        /// Counter model read by every getter and helper here. Each counter has function, value,
        /// comma, alarm flag and alarm kind entries, and the model also holds the title text. Only
        /// the constructor assigns this field.
        /// </summary>
        ZaehlerModel m_ZaehlerModel;
        /// <summary>
        /// Colour model whose FarbeAlarm1 and FarbeAlarm2 integer values become the value brushes
        /// in ZIWertFarbeAlarm. No other member here reads it.
        /// </summary>
        AlarmFarbenModel m_ModelAlarmFarben;



        public ZaehlerBildViewModel()
        {
            // Both models get the same module address from RenveniaDeviceModultabelle, so counter
            // data and alarm colours are bound to the same module.
            m_ZaehlerModel = new ZaehlerModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
			m_ModelAlarmFarben = new AlarmFarbenModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
			
			// Both fields are set before either model is handed to AddModelToKommunikation. Any
			// getter reached as a result of registration therefore finds both models in place
			// rather than null.
			AddModelToKommunikation(m_ZaehlerModel);
			AddModelToKommunikation(m_ModelAlarmFarben);
        }

        #endregion

        /// <summary>
        /// Maps change names raised by the models to the view-model property names that depend on
        /// them, then calls OnChanged for each so the view re-reads them. The switch compares
        /// exact, case-sensitive strings. A model property that is renamed, or a name missing from
        /// every case, falls through silently and leaves the dependent bindings stale.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            // Only the listed names trigger anything. Every other change notification from either
            // model is ignored here.
            switch (e.PropertyName)
            {
                // The title text is passed straight through from the model, so only
                // TitelZeilenText needs refreshing.
                case "ZahlerBildText":
                    OnChanged("TitelZeilenText");
                    break;
                // A change to any counter's function value refreshes all thirty counters, not just
                // the one that changed. Trennlinie N depends on whether any later counter is
                // active, and Hintergrundfarbe N depends on how many earlier counters are active.
                // For example, switching on counter 3 can turn on the separator below counter 1
                // and flip the stripe of counter 4.
                case "ZaehlerIntegrator1Funktion":
                case "ZaehlerIntegrator2Funktion":
                case "ZaehlerIntegrator3Funktion":
                case "ZaehlerIntegrator4Funktion":
                case "ZaehlerIntegrator5Funktion":
                case "ZaehlerIntegrator6Funktion":
                case "ZaehlerIntegrator7Funktion":
                case "ZaehlerIntegrator8Funktion":
                case "ZaehlerIntegrator9Funktion":
                case "ZaehlerIntegrator10Funktion":
                case "ZaehlerIntegrator11Funktion":
                case "ZaehlerIntegrator12Funktion":
                case "ZaehlerIntegrator13Funktion":
                case "ZaehlerIntegrator14Funktion":
                case "ZaehlerIntegrator15Funktion":
                case "ZaehlerIntegrator16Funktion":
                case "ZaehlerIntegrator17Funktion":
                case "ZaehlerIntegrator18Funktion":
                case "ZaehlerIntegrator19Funktion":
                case "ZaehlerIntegrator20Funktion":
                case "ZaehlerIntegrator21Funktion":
                case "ZaehlerIntegrator22Funktion":
                case "ZaehlerIntegrator23Funktion":
                case "ZaehlerIntegrator24Funktion":
                case "ZaehlerIntegrator25Funktion":
                case "ZaehlerIntegrator26Funktion":
                case "ZaehlerIntegrator27Funktion":
                case "ZaehlerIntegrator28Funktion":
                case "ZaehlerIntegrator29Funktion":
                case "ZaehlerIntegrator30Funktion":
                    // Each block raises the active flag, separator and background for one counter,
                    // in order from 1 upward. The names must match the property names declared
                    // further down exactly.
                    OnChanged("Counter1Active");
                    OnChanged("Trennlinie1");
                    OnChanged("Hintergrundfarbe1");

                    OnChanged("Counter2Active");
                    OnChanged("Trennlinie2");
                    OnChanged("Hintergrundfarbe2");

                    OnChanged("Counter3Active");
                    OnChanged("Trennlinie3");
                    OnChanged("Hintergrundfarbe3");

                    OnChanged("Counter4Active");
                    OnChanged("Trennlinie4");
                    OnChanged("Hintergrundfarbe4");

                    OnChanged("Counter5Active");
                    OnChanged("Trennlinie5");
                    OnChanged("Hintergrundfarbe5");

                    OnChanged("Counter6Active");
                    OnChanged("Trennlinie6");
                    OnChanged("Hintergrundfarbe6");

                    OnChanged("Counter7Active");
                    OnChanged("Trennlinie7");
                    OnChanged("Hintergrundfarbe7");

                    OnChanged("Counter8Active");
                    OnChanged("Trennlinie8");
                    OnChanged("Hintergrundfarbe8");

                    OnChanged("Counter9Active");
                    OnChanged("Trennlinie9");
                    OnChanged("Hintergrundfarbe9");

                    OnChanged("Counter10Active");
                    OnChanged("Trennlinie10");
                    OnChanged("Hintergrundfarbe10");

                    OnChanged("Counter11Active");
                    OnChanged("Trennlinie11");
                    OnChanged("Hintergrundfarbe11");

                    OnChanged("Counter12Active");
                    OnChanged("Trennlinie12");
                    OnChanged("Hintergrundfarbe12");

                    OnChanged("Counter13Active");
                    OnChanged("Trennlinie13");
                    OnChanged("Hintergrundfarbe13");

                    OnChanged("Counter14Active");
                    OnChanged("Trennlinie14");
                    OnChanged("Hintergrundfarbe14");

                    OnChanged("Counter15Active");
                    OnChanged("Trennlinie15");
                    OnChanged("Hintergrundfarbe15");

                    OnChanged("Counter16Active");
                    OnChanged("Trennlinie16");
                    OnChanged("Hintergrundfarbe16");

                    OnChanged("Counter17Active");
                    OnChanged("Trennlinie17");
                    OnChanged("Hintergrundfarbe17");

                    OnChanged("Counter17Active");
                    OnChanged("Trennlinie17");
                    OnChanged("Hintergrundfarbe17");

                    OnChanged("Counter18Active");
                    OnChanged("Trennlinie18");
                    OnChanged("Hintergrundfarbe18");

                    OnChanged("Counter19Active");
                    OnChanged("Trennlinie19");
                    OnChanged("Hintergrundfarbe19");

                    OnChanged("Counter20Active");
                    OnChanged("Trennlinie20");
                    OnChanged("Hintergrundfarbe20");

                    OnChanged("Counter21Active");
                    OnChanged("Trennlinie21");
                    OnChanged("Hintergrundfarbe21");

                    OnChanged("Counter22Active");
                    OnChanged("Trennlinie22");
                    OnChanged("Hintergrundfarbe22");

                    OnChanged("Counter23Active");
                    OnChanged("Trennlinie23");
                    OnChanged("Hintergrundfarbe23");

                    OnChanged("Counter24Active");
                    OnChanged("Trennlinie24");
                    OnChanged("Hintergrundfarbe24");

                    OnChanged("Counter25Active");
                    OnChanged("Trennlinie25");
                    OnChanged("Hintergrundfarbe25");

                    OnChanged("Counter26Active");
                    OnChanged("Trennlinie26");
                    OnChanged("Hintergrundfarbe26");

                    OnChanged("Counter27Active");
                    OnChanged("Trennlinie27");
                    OnChanged("Hintergrundfarbe27");

                    OnChanged("Counter28Active");
                    OnChanged("Trennlinie28");
                    OnChanged("Hintergrundfarbe28");

                    OnChanged("Counter29Active");
                    OnChanged("Trennlinie29");
                    OnChanged("Hintergrundfarbe29");


                    // Counter 30 gets no separator notification, and no Trennlinie30 property is
                    // declared. If one were declared, IstTrennlinieAktiv(29) would always return
                    // false, because no index follows 29 in the function array.
                    OnChanged("Counter30Active");
                    OnChanged("Hintergrundfarbe30");
                    break;

                //Z.Zt. muss hier ein andere Kommunikation kommmen, da andere ViewModel die Counter Auslesen 
                //Wenn ein Model gegen ein neues ausgetauscht wird muss es hier an der richtigen Stelle wieder eingefügt werden.
                case "DezimalTrennzeichen":
                // This branch runs for any comma setting and for the decimal separator case just
                // above. It raises all thirty value names on the counter model itself instead of
                // on this view model, so bindings that go through ModelZaehler to
                // ZaehlerIntegratorNWert read and format the values again. The Wert names raised
                // here are the same names matched by the next case.
                case "ZaehlerIntegrator1Komma":
                case "ZaehlerIntegrator2Komma":
                case "ZaehlerIntegrator3Komma":
                case "ZaehlerIntegrator4Komma":
                case "ZaehlerIntegrator5Komma":
                case "ZaehlerIntegrator6Komma":
                case "ZaehlerIntegrator7Komma":
                case "ZaehlerIntegrator8Komma":
                case "ZaehlerIntegrator9Komma":
                case "ZaehlerIntegrator10Komma":
                case "ZaehlerIntegrator11Komma":
                case "ZaehlerIntegrator12Komma":
                case "ZaehlerIntegrator13Komma":
                case "ZaehlerIntegrator14Komma":
                case "ZaehlerIntegrator15Komma":
                case "ZaehlerIntegrator16Komma":
                case "ZaehlerIntegrator17Komma":
                case "ZaehlerIntegrator18Komma":
                case "ZaehlerIntegrator19Komma":
                case "ZaehlerIntegrator20Komma":
                case "ZaehlerIntegrator21Komma":
                case "ZaehlerIntegrator22Komma":
                case "ZaehlerIntegrator23Komma":
                case "ZaehlerIntegrator24Komma":
                case "ZaehlerIntegrator25Komma":
                case "ZaehlerIntegrator26Komma":
                case "ZaehlerIntegrator27Komma":
                case "ZaehlerIntegrator28Komma":
                case "ZaehlerIntegrator29Komma":
                case "ZaehlerIntegrator30Komma":
                    //Es muss das gleiche ModelZaehler im "Kommunikation.cs" hinterlegt werden!
                    ModelZaehler.OnChanged("ZaehlerIntegrator1Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator2Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator3Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator4Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator5Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator6Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator7Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator8Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator9Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator10Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator11Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator12Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator13Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator14Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator15Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator16Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator17Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator18Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator19Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator20Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator21Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator22Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator23Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator24Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator25Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator26Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator27Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator28Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator29Wert");
                    ModelZaehler.OnChanged("ZaehlerIntegrator30Wert");
                    break;
																																			  
                // A change to any single counter value re-raises all thirty value brushes. Each
                // ZIWertFarbeAlarm getter recomputes from the alarm flags and kinds, so every
                // brush re-reads them.
                case "ZaehlerIntegrator1Wert":
                case "ZaehlerIntegrator2Wert":
                case "ZaehlerIntegrator3Wert":
                case "ZaehlerIntegrator4Wert":
                case "ZaehlerIntegrator5Wert":
                case "ZaehlerIntegrator6Wert":
                case "ZaehlerIntegrator7Wert":
                case "ZaehlerIntegrator8Wert":
                case "ZaehlerIntegrator9Wert":
                case "ZaehlerIntegrator10Wert":
                case "ZaehlerIntegrator11Wert":
                case "ZaehlerIntegrator12Wert":
                case "ZaehlerIntegrator13Wert":
                case "ZaehlerIntegrator14Wert":
                case "ZaehlerIntegrator15Wert":
                case "ZaehlerIntegrator16Wert":
                case "ZaehlerIntegrator17Wert":
                case "ZaehlerIntegrator18Wert":
                case "ZaehlerIntegrator19Wert":
                case "ZaehlerIntegrator20Wert":
                case "ZaehlerIntegrator21Wert":
                case "ZaehlerIntegrator22Wert":
                case "ZaehlerIntegrator23Wert":
                case "ZaehlerIntegrator24Wert":
                case "ZaehlerIntegrator25Wert":
                case "ZaehlerIntegrator26Wert":
                case "ZaehlerIntegrator27Wert":
                case "ZaehlerIntegrator28Wert":
                case "ZaehlerIntegrator29Wert":
                case "ZaehlerIntegrator30Wert":
                    // ZIWertFarbeAlarm1 through ZIWertFarbeAlarm30 map to ZIWertFarbeAlarm(0)
                    // through ZIWertFarbeAlarm(29), so this list covers every value brush declared
                    // below.
                    OnChanged("ZIWertFarbeAlarm1");
                    OnChanged("ZIWertFarbeAlarm2");
                    OnChanged("ZIWertFarbeAlarm3");
                    OnChanged("ZIWertFarbeAlarm4");
                    OnChanged("ZIWertFarbeAlarm5");
                    OnChanged("ZIWertFarbeAlarm6");
                    OnChanged("ZIWertFarbeAlarm7");
                    OnChanged("ZIWertFarbeAlarm8");
                    OnChanged("ZIWertFarbeAlarm9");
                    OnChanged("ZIWertFarbeAlarm10");
                    OnChanged("ZIWertFarbeAlarm11");
                    OnChanged("ZIWertFarbeAlarm12");
                    OnChanged("ZIWertFarbeAlarm13");
                    OnChanged("ZIWertFarbeAlarm14");
                    OnChanged("ZIWertFarbeAlarm15");
                    OnChanged("ZIWertFarbeAlarm16");
                    OnChanged("ZIWertFarbeAlarm17");
                    OnChanged("ZIWertFarbeAlarm18");
                    OnChanged("ZIWertFarbeAlarm19");
                    OnChanged("ZIWertFarbeAlarm20");
                    OnChanged("ZIWertFarbeAlarm21");
                    OnChanged("ZIWertFarbeAlarm22");
                    OnChanged("ZIWertFarbeAlarm23");
                    OnChanged("ZIWertFarbeAlarm24");
                    OnChanged("ZIWertFarbeAlarm25");
                    OnChanged("ZIWertFarbeAlarm26");
                    OnChanged("ZIWertFarbeAlarm27");
                    OnChanged("ZIWertFarbeAlarm28");
                    OnChanged("ZIWertFarbeAlarm29");
                    OnChanged("ZIWertFarbeAlarm30");
                    break;
																																			   
                // Both alarm flags of all thirty counters land here, grouped in sixes. A change to
                // any one flag refreshes the alarm names and every value brush, because
                // ZIWertFarbeAlarm reads these flags.
                case "ZaehlerIntegrator1Alarm1PW":
                case "ZaehlerIntegrator2Alarm1PW":
                case "ZaehlerIntegrator3Alarm1PW":
                case "ZaehlerIntegrator4Alarm1PW":
                case "ZaehlerIntegrator5Alarm1PW":
                case "ZaehlerIntegrator6Alarm1PW":
                case "ZaehlerIntegrator1Alarm2PW":
                case "ZaehlerIntegrator2Alarm2PW":
                case "ZaehlerIntegrator3Alarm2PW":
                case "ZaehlerIntegrator4Alarm2PW":
                case "ZaehlerIntegrator5Alarm2PW":
                case "ZaehlerIntegrator6Alarm2PW":

                case "ZaehlerIntegrator7Alarm1PW":
                case "ZaehlerIntegrator8Alarm1PW":
                case "ZaehlerIntegrator9Alarm1PW":
                case "ZaehlerIntegrator10Alarm1PW":
                case "ZaehlerIntegrator11Alarm1PW":
                case "ZaehlerIntegrator12Alarm1PW":
                case "ZaehlerIntegrator7Alarm2PW":
                case "ZaehlerIntegrator8Alarm2PW":
                case "ZaehlerIntegrator9Alarm2PW":
                case "ZaehlerIntegrator10Alarm2PW":
                case "ZaehlerIntegrator11Alarm2PW":
                case "ZaehlerIntegrator12Alarm2PW":

                case "ZaehlerIntegrator13Alarm1PW":
                case "ZaehlerIntegrator14Alarm1PW":
                case "ZaehlerIntegrator15Alarm1PW":
                case "ZaehlerIntegrator16Alarm1PW":
                case "ZaehlerIntegrator17Alarm1PW":
                case "ZaehlerIntegrator18Alarm1PW":
                case "ZaehlerIntegrator13Alarm2PW":
                case "ZaehlerIntegrator14Alarm2PW":
                case "ZaehlerIntegrator15Alarm2PW":
                case "ZaehlerIntegrator16Alarm2PW":
                case "ZaehlerIntegrator17Alarm2PW":
                case "ZaehlerIntegrator18Alarm2PW":

                case "ZaehlerIntegrator19Alarm1PW":
                case "ZaehlerIntegrator20Alarm1PW":
                case "ZaehlerIntegrator21Alarm1PW":
                case "ZaehlerIntegrator22Alarm1PW":
                case "ZaehlerIntegrator23Alarm1PW":
                case "ZaehlerIntegrator24Alarm1PW":
                case "ZaehlerIntegrator19Alarm2PW":
                case "ZaehlerIntegrator20Alarm2PW":
                case "ZaehlerIntegrator21Alarm2PW":
                case "ZaehlerIntegrator22Alarm2PW":
                case "ZaehlerIntegrator23Alarm2PW":
                case "ZaehlerIntegrator24Alarm2PW":

                case "ZaehlerIntegrator25Alarm1PW":
                case "ZaehlerIntegrator26Alarm1PW":
                case "ZaehlerIntegrator27Alarm1PW":
                case "ZaehlerIntegrator28Alarm1PW":
                case "ZaehlerIntegrator29Alarm1PW":
                case "ZaehlerIntegrator30Alarm1PW":
                case "ZaehlerIntegrator25Alarm2PW":
                case "ZaehlerIntegrator26Alarm2PW":
                case "ZaehlerIntegrator27Alarm2PW":
                case "ZaehlerIntegrator28Alarm2PW":
                case "ZaehlerIntegrator29Alarm2PW":
                case "ZaehlerIntegrator30Alarm2PW":
                    // The names raised here are isAlarm1Aktiv and isAlarm2Aktiv, which in this
                    // class are the index-taking methods declared below, not properties.
                    OnChanged("isAlarm1Aktiv");
                    OnChanged("isAlarm2Aktiv");
                    // Builds the brush names from a counter that runs from 1 up to and including
                    // ZaehlerModel.AnzahlZaehler. A value of 30 gives ZIWertFarbeAlarm1 to
                    // ZIWertFarbeAlarm30, which matches the declared properties. Numbers without a
                    // property only produce a notification nobody binds to.
                    for (int i = 1; i <= ZaehlerModel.AnzahlZaehler; i++)
                        OnChanged("ZIWertFarbeAlarm" + i);
                    break;
            }
        }
        #region Methoden

      

        /// <summary>
        /// Exposes the same counter model instance the view model reads. The comma branch above
        /// calls OnChanged on it directly, and bindings can reach individual model entries through
        /// it.
        /// </summary>
        public ZaehlerModel ModelZaehler
        {
            get { return m_ZaehlerModel; }
        }

        /// <summary>
        /// Exposes the colour model instance that ZIWertFarbeAlarm reads its alarm colours from.
        /// </summary>
        public AlarmFarbenModel ModelAlarmFarben
        {
            get { return m_ModelAlarmFarben; }
        }

        #region Titelzeile

        public string TitelZeilenText
        {
            get
            {
                // Returns the Wert of ZahlerBildText unchanged. It is refreshed only through the
                // ZahlerBildText case in the notification switch, so the model's spelling of that
                // name must stay in step with that case.
                return m_ZaehlerModel.ZahlerBildText.Wert;
            }
        }

        #endregion Titelzeile


        #region Zähler
        /// <summary>
        /// Counter N counts as active when its function value is greater than zero. Zero and
        /// negative values both report false. The same greater-than-zero rule decides activity in
        /// IstTrennlinieAktiv and setzeHintergrundfarbe, so the three stay consistent.
        /// </summary>
        public bool Counter1Active
        {
            get
            {
                // Reads the function value afresh on each access. The result only reaches the view
                // when a function change triggers the Counter1Active notification.
                if (m_ZaehlerModel.ZaehlerIntegrator1Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter2Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator2Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter3Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator3Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter4Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator4Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter5Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator5Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
		
		
		/// <summary>
		/// Counter6Active follows the same pattern with ZaehlerIntegrator6Funktion. Each
		/// CounterNActive reads only its own counter's function entry.
		/// </summary>
		public bool Counter6Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator6Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
		
		public bool Counter7Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator7Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter8Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator8Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter9Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator9Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter10Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator10Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        public bool Counter11Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator11Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter12Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator12Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter13Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator13Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter14Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator14Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter15Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator15Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter16Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator16Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter17Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator17Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter18Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator18Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter19Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator19Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter20Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator20Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter21Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator21Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter22Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator22Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter23Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator23Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter24Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator24Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter25Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator25Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter26Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator26Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter27Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator27Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter28Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator28Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Counter29Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator29Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Last counter flag. Thirty CounterNActive properties exist, one for each function entry
        /// in the arrays built below.
        /// </summary>
        public bool Counter30Active
        {
            get
            {
                if (m_ZaehlerModel.ZaehlerIntegrator30Funktion.iWert > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #region Trennlinie
        /// <summary>
        /// Decides whether a separator belongs below the counter at the given zero-based index. It
        /// returns true only if that counter is active and at least one counter with a higher index
        /// is also active. An index outside 0 to 29 indexes past the thirty-element array and
        /// throws IndexOutOfRangeException.
        /// </summary>
        public bool IstTrennlinieAktiv(int StartSelektor)
        {
            bool bMehrAlsEinZaehler = false;

            // Rebuilt on every call from the thirty function values, in order, so position i holds
            // counter i+1. Adding or removing a counter means changing this list, the same list in
            // setzeHintergrundfarbe, and the numbered properties together.
            int[] IntegratorenFunktion = new int[] {m_ZaehlerModel.ZaehlerIntegrator1Funktion.iWert,
                                                    m_ZaehlerModel.ZaehlerIntegrator2Funktion.iWert,
                                                    m_ZaehlerModel.ZaehlerIntegrator3Funktion.iWert,
                                                    m_ZaehlerModel.ZaehlerIntegrator4Funktion.iWert,
                                                    m_ZaehlerModel.ZaehlerIntegrator5Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator6Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator7Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator8Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator9Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator10Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator11Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator12Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator13Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator14Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator15Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator16Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator17Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator18Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator19Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator20Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator21Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator22Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator23Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator24Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator25Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator26Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator27Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator28Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator29Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator30Funktion.iWert};


            // An inactive counter never shows a separator, whatever follows it. For example, with
            // functions [1, 0, 2, 0, …], index 1 returns false even though index 2 is active.
            if (IntegratorenFunktion[StartSelektor] > 0)
            {
                // Scans every later index and sets the flag if any of them is active. With
                // functions [1, 0, 2, 0, …], index 0 finds index 2 and returns true, while index 2
                // finds nothing after it and returns false, so the last active counter has no
                // separator.
                for (int y = StartSelektor + 1; y < IntegratorenFunktion.Length; y++)
                {
                    if (IntegratorenFunktion[y] > 0)
                    {
                        // es existiert ein weiterer Zähler
                        bMehrAlsEinZaehler = true;
                    }

                }

            }
            // Stays false when the starting counter is inactive or when no later counter is
            // active.
            return bMehrAlsEinZaehler;
        }

        public bool Trennlinie1
        {
            get
            {
                // Trennlinie1 checks index 0. Each TrennlinieN passes N-1, matching the array
                // order above.
                return IstTrennlinieAktiv(0);
            }
        }

        public bool Trennlinie2
        {
            get
            {
                return IstTrennlinieAktiv(1);
            }
        }

        public bool Trennlinie3
        {
            get
            {
                return IstTrennlinieAktiv(2);
            }
        }

        public bool Trennlinie4
        {
            get
            {
                return IstTrennlinieAktiv(3);
            }
        }

        public bool Trennlinie5
        {
            get
            {
                return IstTrennlinieAktiv(4);
            }
        }

        public bool Trennlinie6
        {
            get
            {
                return IstTrennlinieAktiv(5);
            }
        }

        public bool Trennlinie7
        {
            get
            {
                return IstTrennlinieAktiv(6);
            }
        }

        public bool Trennlinie8
        {
            get
            {
                return IstTrennlinieAktiv(7);
            }
        }

        public bool Trennlinie9
        {
            get
            {
                return IstTrennlinieAktiv(8);
            }
        }

        public bool Trennlinie10
        {
            get
            {
                return IstTrennlinieAktiv(9);
            }
        }

        public bool Trennlinie11
        {
            get
            {
                return IstTrennlinieAktiv(10);
            }
        }

        public bool Trennlinie12
        {
            get
            {
                return IstTrennlinieAktiv(11);
            }
        }
		
		public bool Trennlinie13
        {
            get
            {
                return IstTrennlinieAktiv(12);
            }
        }

        public bool Trennlinie14
        {
            get
            {
                return IstTrennlinieAktiv(13);
            }
        }

        public bool Trennlinie15
        {
            get
            {
                return IstTrennlinieAktiv(14);
            }
        }

        public bool Trennlinie16
        {
            get
            {
                return IstTrennlinieAktiv(15);
            }
        }

        public bool Trennlinie17
        {
            get
            {
                return IstTrennlinieAktiv(16);
            }
        }

        public bool Trennlinie18
        {
            get
            {
                return IstTrennlinieAktiv(17);
            }
        }

        public bool Trennlinie19
        {
            get
            {
                return IstTrennlinieAktiv(18);
            }
        }

        public bool Trennlinie20
        {
            get
            {
                return IstTrennlinieAktiv(19);
            }
        }

        public bool Trennlinie21
        {
            get
            {
                return IstTrennlinieAktiv(20);
            }
        }

        public bool Trennlinie22
        {
            get
            {
                return IstTrennlinieAktiv(21);
            }
        }

        public bool Trennlinie23
        {
            get
            {
                return IstTrennlinieAktiv(22);
            }
        }

        public bool Trennlinie24
        {
            get
            {
                return IstTrennlinieAktiv(23);
            }
        }

        public bool Trennlinie25
        {
            get
            {
                return IstTrennlinieAktiv(24);
            }
        }

        public bool Trennlinie26
        {
            get
            {
                return IstTrennlinieAktiv(25);
            }
        }

        public bool Trennlinie27
        {
            get
            {
                return IstTrennlinieAktiv(26);
            }
        }

        public bool Trennlinie28
        {
            get
            {
                return IstTrennlinieAktiv(27);
            }
        }

        public bool Trennlinie29
        {
            get
            {
                // Highest separator property. Index 28 is the last position that can have a later
                // active counter, namely index 29.
                return IstTrennlinieAktiv(28);
            }
        }

        #endregion

        #region Hintergrundfarben
        /// <param name="StartSelektor">
        /// Startzähler von 0 - Anzahl der jeweiligen Zähler
        /// </param>
        public Brush setzeHintergrundfarbe(int StartSelektor)
        {
            // Starts from a fresh SolidColorBrush with its default colour. That brush is returned
            // for inactive counters and for active counters at even stripe positions.
            Brush BackgroundColor = new SolidColorBrush();

            // Same thirty-entry function list as in IstTrennlinieAktiv, rebuilt on each call.
            // Position i again holds counter i+1, and an index outside 0 to 29 throws
            // IndexOutOfRangeException.
            int[] IntegratorenFunktion = new int[] {m_ZaehlerModel.ZaehlerIntegrator1Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator2Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator3Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator4Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator5Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator6Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator7Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator8Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator9Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator10Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator11Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator12Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator13Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator14Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator15Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator16Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator17Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator18Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator19Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator20Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator21Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator22Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator23Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator24Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator25Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator26Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator27Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator28Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator29Funktion.iWert,
													m_ZaehlerModel.ZaehlerIntegrator30Funktion.iWert};

            // Only active counters can be striped. An inactive counter always gets the default
            // brush, and is also skipped when the positions of later counters are counted.
            if (IntegratorenFunktion[StartSelektor] > 0)
            {
                int aktiveCounterzaehler = 0;
                // Counts the active counters before this index, which gives this counter's
                // position among the visible rows. Inactive gaps therefore do not break the
                // alternating pattern.
                for (int y = 0; y < StartSelektor; y++)
                {
                    if (IntegratorenFunktion[y] > 0)
                    {
                        aktiveCounterzaehler++;
                    }
                }

                // Odd positions get the dark resource brush. For example, with active counters at
                // indices 0, 2 and 3: index 0 has 0 active counters before it and gets the
                // default; index 2 has 1 and is dark; index 3 has 2 and gets the default. The rows
                // alternate as displayed.
                if (aktiveCounterzaehler % 2 != 0)
                {
                    // Looks up the brush by key in the application resources at call time, so it
                    // needs Application.Current and a resource named Renvenia_Dunkelgrau to be
                    // present when the getter runs.
                    BackgroundColor = (Brush)Application.Current.Resources["Renvenia_Dunkelgrau"];
                }

            }

            // A new default brush is returned on every call that does not pick the resource, so
            // two reads never return the same instance.
            return BackgroundColor;

        }



        public Brush Hintergrundfarbe1
        {
            get
            {
                // Hintergrundfarbe1 passes index 0. Each HintergrundfarbeN passes N-1, in line
                // with the separator properties.
                return setzeHintergrundfarbe(0);
            }
        }

        public Brush Hintergrundfarbe2
        {
            get
            {
                return setzeHintergrundfarbe(1);
            }
        }

        public Brush Hintergrundfarbe3
        {
            get
            {
                return setzeHintergrundfarbe(2);
            }
        }

        public Brush Hintergrundfarbe4
        {
            get
            {
                return setzeHintergrundfarbe(3);
            }
        }

        public Brush Hintergrundfarbe5
        {
            get
            {
                return setzeHintergrundfarbe(4);
            }
        }

        public Brush Hintergrundfarbe6
        {
            get
            {
                return setzeHintergrundfarbe(5);
            }
        }

        public Brush Hintergrundfarbe7
        {
            get
            {
                return setzeHintergrundfarbe(6);
            }
        }

        public Brush Hintergrundfarbe8
        {
            get
            {
                return setzeHintergrundfarbe(7);
            }
        }

        public Brush Hintergrundfarbe9
        {
            get
            {
                return setzeHintergrundfarbe(8);
            }
        }

        public Brush Hintergrundfarbe10
        {
            get
            {
                return setzeHintergrundfarbe(9);
            }
        }

        public Brush Hintergrundfarbe11
        {
            get
            {
                return setzeHintergrundfarbe(10);
            }
        }

        public Brush Hintergrundfarbe12
        {
            get
            {
                return setzeHintergrundfarbe(11);
            }
        }

        public Brush Hintergrundfarbe13
        {
            get
            {
                return setzeHintergrundfarbe(12);
            }
        }

        public Brush Hintergrundfarbe14
        {
            get
            {
                return setzeHintergrundfarbe(13);
            }
        }

        public Brush Hintergrundfarbe15
        {
            get
            {
                return setzeHintergrundfarbe(14);
            }
        }

        public Brush Hintergrundfarbe16
        {
            get
            {
                return setzeHintergrundfarbe(15);
            }
        }

        public Brush Hintergrundfarbe17
        {
            get
            {
                return setzeHintergrundfarbe(16);
            }
        }

        public Brush Hintergrundfarbe18
        {
            get
            {
                return setzeHintergrundfarbe(17);
            }
        }

        public Brush Hintergrundfarbe19
        {
            get
            {
                return setzeHintergrundfarbe(18);
            }
        }

        public Brush Hintergrundfarbe20
        {
            get
            {
                return setzeHintergrundfarbe(19);
            }
        }

        public Brush Hintergrundfarbe21
        {
            get
            {
                return setzeHintergrundfarbe(20);
            }
        }

        public Brush Hintergrundfarbe22
        {
            get
            {
                return setzeHintergrundfarbe(21);
            }
        }

        public Brush Hintergrundfarbe23
        {
            get
            {
                return setzeHintergrundfarbe(22);
            }
        }

        public Brush Hintergrundfarbe24
        {
            get
            {
                return setzeHintergrundfarbe(23);
            }
        }

        public Brush Hintergrundfarbe25
        {
            get
            {
                return setzeHintergrundfarbe(24);
            }
        }

        public Brush Hintergrundfarbe26
        {
            get
            {
                return setzeHintergrundfarbe(25);
            }
        }

        public Brush Hintergrundfarbe27
        {
            get
            {
                return setzeHintergrundfarbe(26);
            }
        }

        public Brush Hintergrundfarbe28
        {
            get
            {
                return setzeHintergrundfarbe(27);
            }
        }

        public Brush Hintergrundfarbe29
        {
            get
            {
                return setzeHintergrundfarbe(28);
            }
        }

        public Brush Hintergrundfarbe30
        {
            get
            {
                // Unlike the separators, the background covers all thirty counters, because the
                // last counter still has a stripe position.
                return setzeHintergrundfarbe(29);
            }
        }
        #endregion Hintergrundfarben

        /// <summary>
        /// Hintergrundfarbe des gesamten Zählerwerts (Wert mit Einheit)
        /// 
        /// </summary>
        #region Zählerwerthintergrundfarbe

        /// <summary> Zählerintegrator 1
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm1
        {
            get
            {
                // Each numbered brush delegates to ZIWertFarbeAlarm with its zero-based index.
                // Alarm state therefore lives in one place, the method at the end of this region.
                return ZIWertFarbeAlarm(0);
            }
        }

        /// <summary> Zählerintegrator 2
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm2
        {
            get
            {
                return ZIWertFarbeAlarm(1);
            }
        }

        /// <summary> Zählerintegrator 3
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm3
        {
            get
            {
                return ZIWertFarbeAlarm(2);
            }
        }

        /// <summary> Zählerintegrator 4
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm4
        {
            get
            {
                return ZIWertFarbeAlarm(3);
            }
        }

        /// <summary> Zählerintegrator 5
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm5
        {
            get
            {
                return ZIWertFarbeAlarm(4);
            }
        }

        /// <summary> Zählerintegrator 6
        /// 
        /// </summary>		
        public Brush ZIWertFarbeAlarm6
        {
            get
            {
                return ZIWertFarbeAlarm(5);
            }
        }
		
        /// <summary> Zählerintegrator 7
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm7
        {
            get
            {
                return ZIWertFarbeAlarm(6);
            }
        }

        /// <summary> Zählerintegrator 8
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm8
        {
            get
            {
                return ZIWertFarbeAlarm(7);
            }
        }

        /// <summary> Zählerintegrator 9
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm9
        {
            get
            {
                return ZIWertFarbeAlarm(8);
            }
        }

        /// <summary> Zählerintegrator 10
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm10
        {
            get
            {
                return ZIWertFarbeAlarm(9);
            }
        }

        /// <summary> Zählerintegrator 11
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm11
        {
            get
            {
                return ZIWertFarbeAlarm(10);
            }
        }

        /// <summary> Zählerintegrator 12
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm12
        {
            get
            {
                return ZIWertFarbeAlarm(11);
            }
        }
		
        /// <summary> Zählerintegrator 13
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm13
        {
            get
            {
                return ZIWertFarbeAlarm(12);
            }
        }

        /// <summary> Zählerintegrator 14
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm14
        {
            get
            {
                return ZIWertFarbeAlarm(13);
            }
        }

        /// <summary> Zählerintegrator 15
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm15
        {
            get
            {
                return ZIWertFarbeAlarm(14);
            }
        }

        /// <summary> Zählerintegrator 16
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm16
        {
            get
            {
                return ZIWertFarbeAlarm(15);
            }
        }

        /// <summary> Zählerintegrator 17
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm17
        {
            get
            {
                return ZIWertFarbeAlarm(16);
            }
        }

        /// <summary> Zählerintegrator 18
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm18
        {
            get
            {
                return ZIWertFarbeAlarm(17);
            }
        }
		
        /// <summary> Zählerintegrator 19
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm19
        {
            get
            {
                return ZIWertFarbeAlarm(18);
            }
        }

        /// <summary> Zählerintegrator 20
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm20
        {
            get
            {
                return ZIWertFarbeAlarm(19);
            }
        }

        /// <summary> Zählerintegrator 21
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm21
        {
            get
            {
                return ZIWertFarbeAlarm(20);
            }
        }
		
        /// <summary> Zählerintegrator 22
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm22
        {
            get
            {
                return ZIWertFarbeAlarm(21);
            }
        }

        /// <summary> Zählerintegrator 23
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm23
        {
            get
            {
                return ZIWertFarbeAlarm(22);
            }
        }

        /// <summary> Zählerintegrator 24
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm24
        {
            get
            {
                return ZIWertFarbeAlarm(23);
            }
        }
		
        /// <summary> Zählerintegrator 25
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm25
        {
            get
            {
                return ZIWertFarbeAlarm(24);
            }
        }

        /// <summary> Zählerintegrator 26
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm26
        {
            get
            {
                return ZIWertFarbeAlarm(25);
            }
        }

        /// <summary> Zählerintegrator 27
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm27
        {
            get
            {
                return ZIWertFarbeAlarm(26);
            }
        }
		
        /// <summary> Zählerintegrator 28
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm28
        {
            get
            {
                return ZIWertFarbeAlarm(27);
            }
        }

        /// <summary> Zählerintegrator 29
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm29
        {
            get
            {
                return ZIWertFarbeAlarm(28);
            }
        }

        /// <summary> Zählerintegrator 30
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm30
        {
            get
            {
                return ZIWertFarbeAlarm(29);
            }
        }

        /// <summary> Zählerintegratorennhintergrundfarbe
        /// 
        /// </summary>
        public Brush ZIWertFarbeAlarm(int index)
        {
            // Computes the value colour for one counter at zero-based index. The default is the
            // resource Weiß-Schrift. If alarm 1 is active and its kind equals _alarm_list in
            // TAlarmArt, the FarbeAlarm1 colour is used. The same test is then made for alarm 2.
            // Because alarm 2 is checked second, it wins when both apply.
            Brush FarbeAlarm = (Brush)Application.Current.Resources["Weiß-Schrift"];

            // Holds the converter from the colour model's integer value to a WPF Color. The code
            // reuses it for whichever alarm branch runs.
            TRGBColor oRGBColor;
            // Both conditions must hold. A flag that is set while the kind has any other value
            // leaves the default colour. For an index outside 0 to 29, both helpers return false
            // and 0, so the default resource brush is returned instead of an error.
            if (isAlarm1Aktiv(index) && Alarm1Art(index) == (int)Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list)
            {
                oRGBColor = new TRGBColor(m_ModelAlarmFarben.FarbeAlarm1.iWert);
                FarbeAlarm = new SolidColorBrush(oRGBColor.Color);
            }

            // Runs even when the alarm 1 branch matched. With both alarms active and both kinds
            // equal to _alarm_list, the brush just built from FarbeAlarm1 is replaced by one built
            // from FarbeAlarm2.
            if (isAlarm2Aktiv(index) && Alarm2Art(index) == (int)Extern.KonfigSystemIO.SystemIO.TAlarmArt._alarm_list)
            {
                oRGBColor = new TRGBColor(m_ModelAlarmFarben.FarbeAlarm2.iWert);
                FarbeAlarm = new SolidColorBrush(oRGBColor.Color);
            }

            // Either the shared resource brush or a new SolidColorBrush created for this call.
            // Nothing is cached between reads.
            return FarbeAlarm;

        }
        #endregion Zählerwerthintergrundfarbe

        #region Alarmfarbe

        /// <summary>
        /// Eine Abfrage ob Alarm1 aktiv ist:
        /// Und ob der Wert des Zählers in der Alarmgrenze liegt... 

        /// </summary>	
        public bool isAlarm1Aktiv(int index)
        {
            // Starts false. The switch overwrites it for indexes 0 to 29, and the default branch
            // keeps it false.
            bool bisAlarm1Aktiv = false;
            // Maps zero-based index i to ZaehlerIntegrator(i+1)Alarm1PW and returns its bWert. For
            // example, index 4 reads ZaehlerIntegrator5Alarm1PW. A counter added beyond 30 needs a
            // new case here, otherwise the default branch reports it as never active.
            switch (index)
            {
                case 0:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator1Alarm1PW.bWert;
                    break;
                case 1:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator2Alarm1PW.bWert;
                    break;
                case 2:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator3Alarm1PW.bWert;
                    break;
                case 3:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator4Alarm1PW.bWert;
                    break;
                case 4:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator5Alarm1PW.bWert;
                    break;
                case 5:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator6Alarm1PW.bWert;
                    break;
                case 6:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator7Alarm1PW.bWert;
                    break;
                case 7:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator8Alarm1PW.bWert;
                    break;
                case 8:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator9Alarm1PW.bWert;
                    break;
                case 9:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator10Alarm1PW.bWert;
                    break;
                case 10:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator11Alarm1PW.bWert;
                    break;
                case 11:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator12Alarm1PW.bWert;
                    break;
                case 12:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator13Alarm1PW.bWert;
                    break;
                case 13:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator14Alarm1PW.bWert;
                    break;
                case 14:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator15Alarm1PW.bWert;
                    break;
                case 15:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator16Alarm1PW.bWert;
                    break;
                case 16:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator17Alarm1PW.bWert;
                    break;
                case 17:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator18Alarm1PW.bWert;
                    break;
                case 18:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator19Alarm1PW.bWert;
                    break;
                case 19:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator20Alarm1PW.bWert;
                    break;
                case 20:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator21Alarm1PW.bWert;
                    break;
                case 21:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator22Alarm1PW.bWert;
                    break;
                case 22:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator23Alarm1PW.bWert;
                    break;
                case 23:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator24Alarm1PW.bWert;
                    break;
                case 24:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator25Alarm1PW.bWert;
                    break;
                case 25:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator26Alarm1PW.bWert;
                    break;
                case 26:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator27Alarm1PW.bWert;
                    break;
                case 27:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator28Alarm1PW.bWert;
                    break;
                case 28:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator29Alarm1PW.bWert;
                    break;
                case 29:
                    bisAlarm1Aktiv = m_ZaehlerModel.ZaehlerIntegrator30Alarm1PW.bWert;
                    break;
                default:
                    // Any index outside 0 to 29, including negative values, ends up here and
                    // reports no alarm rather than throwing.
                    bisAlarm1Aktiv = false;
                    break;
            }

            return bisAlarm1Aktiv;
        }

        /// <summary>
        /// Eine Abfrage ob Alarm2 aktiv ist:
        /// Und ob der Wert des Zählers in der Alarmgrenze liegt... 

        /// </summary>	
        public bool isAlarm2Aktiv(int index)
        {
            // Starts false and is overwritten only by the matching case, just as for alarm 1.
            bool bisAlarm2Aktiv = false;
            // Same index mapping as isAlarm1Aktiv, but reads the Alarm2PW entries. For example,
            // index 29 reads ZaehlerIntegrator30Alarm2PW.
            switch (index)
            {
                case 0:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator1Alarm2PW.bWert;
                    break;
                case 1:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator2Alarm2PW.bWert;
                    break;
                case 2:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator3Alarm2PW.bWert;
                    break;
                case 3:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator4Alarm2PW.bWert;
                    break;
                case 4:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator5Alarm2PW.bWert;
                    break;
                case 5:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator6Alarm2PW.bWert;
                    break;
                case 6:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator7Alarm2PW.bWert;
                    break;
                case 7:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator8Alarm2PW.bWert;
                    break;
                case 8:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator9Alarm2PW.bWert;
                    break;
                case 9:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator10Alarm2PW.bWert;
                    break;
                case 10:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator11Alarm2PW.bWert;
                    break;
                case 11:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator12Alarm2PW.bWert;
                    break;
                case 12:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator13Alarm2PW.bWert;
                    break;
                case 13:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator14Alarm2PW.bWert;
                    break;
                case 14:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator15Alarm2PW.bWert;
                    break;
                case 15:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator16Alarm2PW.bWert;
                    break;
                case 16:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator17Alarm2PW.bWert;
                    break;
                case 17:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator18Alarm2PW.bWert;
                    break;
                case 18:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator19Alarm2PW.bWert;
                    break;
                case 19:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator20Alarm2PW.bWert;
                    break;
                case 20:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator21Alarm2PW.bWert;
                    break;
                case 21:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator22Alarm2PW.bWert;
                    break;
                case 22:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator23Alarm2PW.bWert;
                    break;
                case 23:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator24Alarm2PW.bWert;
                    break;
                case 24:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator25Alarm2PW.bWert;
                    break;
                case 25:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator26Alarm2PW.bWert;
                    break;
                case 26:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator27Alarm2PW.bWert;
                    break;
                case 27:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator28Alarm2PW.bWert;
                    break;
                case 28:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator29Alarm2PW.bWert;
                    break;
                case 29:
                    bisAlarm2Aktiv = m_ZaehlerModel.ZaehlerIntegrator30Alarm2PW.bWert;
                    break;
                default:
                    // Out-of-range indexes report no alarm 2, so ZIWertFarbeAlarm keeps its
                    // default colour for them.
                    bisAlarm2Aktiv = false;
                    break;
            }

            return bisAlarm2Aktiv;
        }



        /// <summary>
        /// Alarmart Alarm1
        /// 0 = Alarm ist aus
        /// 1 = Ende Status Anzeige
        /// 2 = Ende Status Blinken
        /// </summary>	
        public int Alarm1Art(int index)
        {
            // Starts at 0 and is overwritten only by the matching case. The result is compared
            // against _alarm_list in ZIWertFarbeAlarm.
            int iAlarm1Art = 0;
            // Maps zero-based index i to ZaehlerIntegrator(i+1)Alarm1Art and returns its iWert.
            // For example, index 0 reads ZaehlerIntegrator1Alarm1Art.
            switch (index)
            {
                case 0:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator1Alarm1Art.iWert;
                    break;
                case 1:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator2Alarm1Art.iWert;
                    break;
                case 2:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator3Alarm1Art.iWert;
                    break;
                case 3:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator4Alarm1Art.iWert;
                    break;
                case 4:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator5Alarm1Art.iWert;
                    break;
                case 5:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator6Alarm1Art.iWert;
                    break;
                case 6:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator7Alarm1Art.iWert;
                    break;
                case 7:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator8Alarm1Art.iWert;
                    break;
                case 8:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator9Alarm1Art.iWert;
                    break;
                case 9:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator10Alarm1Art.iWert;
                    break;
                case 10:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator11Alarm1Art.iWert;
                    break;
                case 11:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator12Alarm1Art.iWert;
                    break;
                case 12:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator13Alarm1Art.iWert;
                    break;
                case 13:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator14Alarm1Art.iWert;
                    break;
                case 14:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator15Alarm1Art.iWert;
                    break;
                case 15:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator16Alarm1Art.iWert;
                    break;
                case 16:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator17Alarm1Art.iWert;
                    break;
                case 17:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator18Alarm1Art.iWert;
                    break;
                case 18:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator19Alarm1Art.iWert;
                    break;
                case 19:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator20Alarm1Art.iWert;
                    break;
                case 20:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator21Alarm1Art.iWert;
                    break;
                case 21:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator22Alarm1Art.iWert;
                    break;
                case 22:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator23Alarm1Art.iWert;
                    break;
                case 23:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator24Alarm1Art.iWert;
                    break;
                case 24:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator25Alarm1Art.iWert;
                    break;
                case 25:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator26Alarm1Art.iWert;
                    break;
                case 26:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator27Alarm1Art.iWert;
                    break;
                case 27:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator28Alarm1Art.iWert;
                    break;
                case 28:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator29Alarm1Art.iWert;
                    break;
                case 29:
                    iAlarm1Art = m_ZaehlerModel.ZaehlerIntegrator30Alarm1Art.iWert;
                    break;
                default:
                    // Indexes outside 0 to 29 return 0, the same value the existing summary lists
                    // for a switched-off alarm.
                    iAlarm1Art = 0;
                    break;
            }


            return iAlarm1Art;
        }


        /// <summary>
        /// Alarmart Alarm2
        /// 0 = Alarm ist aus
        /// 1 = Ende Status Anzeige
        /// 2 = Ende Status Blinken
        /// </summary>	
        public int Alarm2Art(int index)
        {
            // Same structure as Alarm1Art, but for the Alarm2Art entries. It starts at 0 and
            // returns 0 for unknown indexes.
            int iAlarm2Art = 0;
            // Index i reads ZaehlerIntegrator(i+1)Alarm2Art. For example, index 12 reads
            // ZaehlerIntegrator13Alarm2Art.
            switch (index)
            {
                case 0:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator1Alarm2Art.iWert;
                    break;
                case 1:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator2Alarm2Art.iWert;
                    break;
                case 2:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator3Alarm2Art.iWert;
                    break;
                case 3:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator4Alarm2Art.iWert;
                    break;
                case 4:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator5Alarm2Art.iWert;
                    break;
                case 5:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator6Alarm2Art.iWert;
                    break;
                case 6:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator7Alarm2Art.iWert;
                    break;
                case 7:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator8Alarm2Art.iWert;
                    break;
                case 8:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator9Alarm2Art.iWert;
                    break;
                case 9:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator10Alarm2Art.iWert;
                    break;
                case 10:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator11Alarm2Art.iWert;
                    break;
                case 11:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator12Alarm2Art.iWert;
                    break;
                case 12:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator13Alarm2Art.iWert;
                    break;
                case 13:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator14Alarm2Art.iWert;
                    break;
                case 14:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator15Alarm2Art.iWert;
                    break;
                case 15:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator16Alarm2Art.iWert;
                    break;
                case 16:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator17Alarm2Art.iWert;
                    break;
                case 17:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator18Alarm2Art.iWert;
                    break;
                case 18:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator19Alarm2Art.iWert;
                    break;
                case 19:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator20Alarm2Art.iWert;
                    break;
                case 20:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator21Alarm2Art.iWert;
                    break;
                case 21:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator22Alarm2Art.iWert;
                    break;
                case 22:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator23Alarm2Art.iWert;
                    break;
                case 23:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator24Alarm2Art.iWert;
                    break;
                case 24:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator25Alarm2Art.iWert;
                    break;
                case 25:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator26Alarm2Art.iWert;
                    break;
                case 26:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator27Alarm2Art.iWert;
                    break;
                case 27:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator28Alarm2Art.iWert;
                    break;
                case 28:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator29Alarm2Art.iWert;
                    break;
                case 29:
                    iAlarm2Art = m_ZaehlerModel.ZaehlerIntegrator30Alarm2Art.iWert;
                    break;
                default:
                    iAlarm2Art = 0;
                    break;
            }


            return iAlarm2Art;
        }

        #endregion Alarmfarbe

        #endregion Zähler
        #endregion

        #region ICommands

        #region Counter1
        /// <summary>
        /// DetailCommand0 belongs to counter 1. Command numbers are zero-based like the helper
        /// indexes, so DetailCommandN opens counter N+1.
        /// </summary>
        public ICommand DetailCommand0
        {
            get
            {
                // Every read creates a new OpenZaehlerDetailViewCommand that wraps a new
                // OpenZaehlerViewCommand along with the zero-based index. No instance is shared
                // between reads or between counters.
                return new OpenZaehlerDetailViewCommand(0, new OpenZaehlerViewCommand());
            }
        }

        #endregion

        #region Counter2
        public ICommand DetailCommand1
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(1, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter2

        #region Counter3
        public ICommand DetailCommand2
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(2, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter3

        #region Counter4
        public ICommand DetailCommand3
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(3, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter4

        #region Counter5
        public ICommand DetailCommand4
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(4, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter5
		
		#region Counter6
        public ICommand DetailCommand5
        {
            get
            {
                // Index 5 is passed here, belonging to counter 6 inside the Counter6 region. The
                // region names count from 1 and the arguments count from 0.
                return new OpenZaehlerDetailViewCommand(5, new OpenZaehlerViewCommand());
            }
        }
		
        #endregion Counter6		

        #region Counter7
        public ICommand DetailCommand6
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(6, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter7

        #region Counter8
        public ICommand DetailCommand7
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(7, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter8

        #region Counter9
        public ICommand DetailCommand8
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(8, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter9

        #region Counter10
        public ICommand DetailCommand9
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(9, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter10

        #region Counter11
        public ICommand DetailCommand10
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(10, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter11

        #region Counter12
        public ICommand DetailCommand11
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(11, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter12
		
        #region Counter13
        public ICommand DetailCommand12
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(12, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter13

        #region Counter14
        public ICommand DetailCommand13
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(13, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter14

        #region Counter15
        public ICommand DetailCommand14
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(14, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter15

        #region Counter16
        public ICommand DetailCommand15
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(15, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter16
		
        #region Counter17
        public ICommand DetailCommand16
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(16, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter17

        #region Counter18
        public ICommand DetailCommand17
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(17, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter18

        #region Counter19
        public ICommand DetailCommand18
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(18, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter19

        #region Counter20
        public ICommand DetailCommand19
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(19, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter20

        #region Counter21
        public ICommand DetailCommand20
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(20, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter21
		
        #region Counter22
        public ICommand DetailCommand21
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(21, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter22

        #region Counter23
        public ICommand DetailCommand22
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(22, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter23

        #region Counter24
        public ICommand DetailCommand23
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(23, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter24

        #region Counter25
        public ICommand DetailCommand24
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(24, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter25
		#region Counter26
        public ICommand DetailCommand25
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(25, new OpenZaehlerViewCommand());
            }
        }

        #endregion Counter26

        #region Counter27
        public ICommand DetailCommand26
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(26, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter27

        #region Counter28
        public ICommand DetailCommand27
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(27, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter28
		
        #region Counter29
        public ICommand DetailCommand28
        {
            get
            {
                return new OpenZaehlerDetailViewCommand(28, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter29

        #region Counter30
        public ICommand DetailCommand29
        {
            get
            {
                // Last detail command, passing index 29 for counter 30. With thirty commands from
                // 0 to 29, every counter has exactly one, and the indexes match those accepted by
                // the alarm and colour helpers.
                return new OpenZaehlerDetailViewCommand(29, new OpenZaehlerViewCommand());
            }
        }
        #endregion Counter30 

        #endregion
    }
}
