/*
 * Feeds the status bar from a StatusleisteModel for the Ls600 module address. Model property
 * changes come in through ModelPropertyChangedRoutedEvent, which turns them into change
 * notifications for the derived display properties. Those properties format model strings on each
 * read: weekday name, user label, memory usage and batch state. The alarm display combines the
 * model's alarm count with a local suppression flag. The three recorder icon visibilities are
 * local state that start Collapsed and notify on each set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Renvenia.RenveniaBasics;
using Renvenia.Model;
using System.Windows;

namespace Renvenia.ViewModel
{
    public class StatusleisteViewModel : ViewModelBase
    {
        #region Variablen
        private StatusleisteModel m_Model;
        /// <summary>
        /// When true, AlarmStehtAn reports false whatever the alarm count is.
        /// </summary>
        private bool m_KeinenAlarmZeigen = false;
        private Visibility m_RecorderNormalIconVisibility = Visibility.Collapsed;
        private Visibility m_RecorderTimeIconVisibility = Visibility.Collapsed;
        private Visibility m_RecorderEventIconVisibility = Visibility.Collapsed;
        #endregion

        #region Main
        public StatusleisteViewModel()
        {
            m_Model = new StatusleisteModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            this.AddModelToKommunikation(m_Model);
        }
        #endregion

        #region Zugriff
        public StatusleisteModel Model
        {
            get
            {
                return m_Model;
            }
        }
        #endregion

        #region Callbackfunktionen

        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // This is the only case that acts on the model instead of notifying: the new alarm
                // index is handed back to the model through setFunktionsInstanzAktuellerAlarm.
                case "IndexAktuellerAlarm":
                    Model.setFunktionsInstanzAktuellerAlarm(Model.IndexAktuellerAlarm.iWert);
                    break;
                // Wochentag is computed from DatumUhrzeit, so a new timestamp refreshes the
                // weekday name.
                case "DatumUhrzeit":
                    OnChanged("Wochentag");
                    break;
                // A change in the alarm list count raises notifications for both the alarm flag
                // and the alarm line text.
                case "AnzahlAlarmlistenEintraege":
                    OnChanged("AlarmStehtAn");
                    OnChanged("AlarmZeilenText");
                    break;
                case "BezeichnerBenutzer":
                    OnChanged("BenutzerBezeichner");
                    break;
                // A change to either the value or its label refreshes both formatted strings,
                // since each one is built from one of these two sources.
                case "Speicherauslastung":
                case "BezeichnerSpeicherauslastung":
                    OnChanged("SpeicherauslastungBezeichner");
                    OnChanged("Speicherauslastung");
                    break;
                // The batch text depends on ChargeAktiv and on whichever of the two labels it
                // selects, and the icon depends on ChargeAktiv alone, so any of these three
                // sources refreshes both.
                case "AktivString":
                case "InaktivString":
                case "ChargeAktiv":
                    OnChanged("ChargenStatus");
                    OnChanged("ChargenIconVisibility");
                    break;
            }
        }
        #endregion

        #region Getter
        public bool KeinenAlarmZeigen
        {
            get
            {
                return m_KeinenAlarmZeigen;
            }
            set
            {
                m_KeinenAlarmZeigen = value;
                // Only AlarmStehtAn is notified, not KeinenAlarmZeigen itself, because the
                // displayed alarm state is the derived value.
                OnChanged("AlarmStehtAn");
            }
        }

        public bool AlarmStehtAn
        {
            get
            {
                if (m_KeinenAlarmZeigen == true)
                {
                    return false;
                }
                else
                {
                    // For example, a count of 3 gives true, while a count of 0 or below gives
                    // false.
                    return (Model.AnzahlAlarmlistenEintraege.iWert > 0);
                }
            }
        }

        public string Wochentag
        {
            get
            {

                string text = "";
                // The raw model value is wrapped in RenveniaDatumUhrzeit to get a date whose
                // DayOfWeek selects the name.
                RenveniaDatumUhrzeit tmp = new RenveniaDatumUhrzeit(Model.DatumUhrzeit.Wert);
                DayOfWeek dow = tmp.DatumUhrzeit.DayOfWeek;
                // The table is rebuilt on every read, so it uses the model's current day-name
                // strings; all seven DayOfWeek values are keys, so the lookup below always finds
                // its entry.
                Dictionary<DayOfWeek, string> daydictionary = new Dictionary<DayOfWeek, string>()
                {
                    {DayOfWeek.Monday, m_Model.MontagString.Wert},
                    {DayOfWeek.Tuesday, m_Model.DienstagString.Wert},
                    {DayOfWeek.Wednesday, m_Model.MittwochString.Wert},
                    {DayOfWeek.Thursday, m_Model.DonnerstagString.Wert},
                    {DayOfWeek.Friday, m_Model.FreitagString.Wert},
                    {DayOfWeek.Saturday, m_Model.SamstagString.Wert},
                    {DayOfWeek.Sunday, m_Model.SonntagString.Wert}
                };
                text = daydictionary[dow];

                return text;
            }
        }

        public string BenutzerBezeichner
        {
            get
            {
                string text = m_Model.BezeichnerBenutzer.Wert;
                // The model's label gets a trailing colon, so "X" is shown as "X:".
                text += ":";
                return text;
            }
        }

        public string SpeicherauslastungBezeichner
        {
            get
            {
                string text = m_Model.BezeichnerSpeicherauslastung.Wert;
                text += ":";
                return text;
            }
        }

        public string Speicherauslastung
        {
            get
            {
                string text = m_Model.Speicherauslastung.Wert;
                // The value is taken as text with no number formatting, so "42" is shown as "42%".
                text += "%";
                return text;
            }
        }

        public string ChargenStatus
        {
            get
            {
                // bWert chooses between the model's active and inactive texts.
                if (Model.ChargeAktiv.bWert)
                {
                    return Model.AktivString.Wert;
                }
                else
                {
                    return Model.InaktivString.Wert;
                }
            }
        }

        public Visibility ChargenIconVisibility
        {
            get
            {
                // The icon shows only while a batch is active and takes no layout space otherwise.
                return Model.ChargeAktiv.bWert ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility RecorderNormalIconVisibility
        {
            get
            {
                return m_RecorderNormalIconVisibility;
            }
            set
            {
                // The recorder visibilities are held here rather than in the model, and each
                // setter raises only its own notification.
                m_RecorderNormalIconVisibility = value;
                OnChanged("RecorderNormalIconVisibility");
            }
        }

        public Visibility RecorderTimeIconVisibility
        {
            get
            {
                return m_RecorderTimeIconVisibility;

            }
            set
            {
                m_RecorderTimeIconVisibility = value;
                OnChanged("RecorderTimeIconVisibility");
            }
        }

        public Visibility RecorderEventIconVisibility
        {
            get
            {
                return m_RecorderEventIconVisibility;
            }
            set
            {
                m_RecorderEventIconVisibility = value;
                OnChanged("RecorderEventIconVisibility");
            }
        }
        #endregion
    }
}
