/*
 * Base for models whose values are polled through a data watcher. Subclasses fill
 * PropertyDictionary with identifier/value pairs keyed by property name, and a caller invokes
 * work() repeatedly. Each pass rereads entries whose timestamp is missing or older than
 * RefreshInterval via RenveniaDatenWaechterSingleton. It raises PropertyChanged under the
 * dictionary key when the value changed or a valid process value has gone stale. Notifications are
 * queued through the object's Dispatcher, so handlers run on the thread that owns it, not on the
 * polling thread.
 */
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Renvenia.Model
{
    public abstract class IdentifierBasedModel : DependencyObject, INotifyPropertyChanged, IModel
    {
        /// <summary>
        /// Keys double as the property names passed to PropertyChanged; a null or empty dictionary
        /// makes work() return without reading anything.
        /// </summary>
        public virtual Dictionary<string, RenveniaIdWertPaar> PropertyDictionary { get; protected set; }
        public virtual int ModulAdresse { get; private set; }
        TimeSpan m_RefreshInterval;
        public TimeSpan RefreshInterval { get { return m_RefreshInterval; } protected set { m_RefreshInterval = value; } }
        /// <summary>
        /// Default for RefreshInterval; subclasses can change it through the protected setter.
        /// </summary>
        readonly TimeSpan m_DefaultRefreshInterval = new TimeSpan(0, 0, 0, 1, 500); // 1.5 Sekunde

        protected IdentifierBasedModel(int modulAdresse)
        {
            ModulAdresse = modulAdresse;
            RefreshInterval = m_DefaultRefreshInterval;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// BeginInvoke returns at once and the event fires later on the dispatcher thread, so
        /// handlers have not necessarily run when this returns.
        /// </summary>
        public virtual void OnChanged(String propertyName)
        {
            // Aufruf im Main-Thread
            Dispatcher.BeginInvoke(new dlgOnChanged(dispatcherOnChange), propertyName);
        }

        private delegate void dlgOnChanged(String propertyName);

        private void dispatcherOnChange(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void work()
        {
            if (isValidModel() == false)
                return;

            foreach (KeyValuePair<string, RenveniaIdWertPaar> keyValueIdWertPaar in PropertyDictionary)
            {
                if (keyValueIdWertPaar.Value.Id.IsInvalid()) continue;                  // den Wert holen wir erst gar nicht ab

                // Example with the default 1.5 s: an entry stamped 2 s ago is reread, and one
                // stamped 1 s ago is left alone.
                bool mussGelesenWerden = false;
                if (keyValueIdWertPaar.Value.Stempel == null)                               // wenn das Item mit dem Identifier (RenveniaIdWertPaar) noch keine Zeitstempel hat 
                    mussGelesenWerden = true;                                           // dann holen wir den Wert ab
                else if (keyValueIdWertPaar.Value.Stempel.Alter >= RefreshInterval)         // ansonsten, wenn der aktuelle Wert aufgrund seines Zeit-Alters neu angefordert werden muss
                    mussGelesenWerden = true;

                if (mussGelesenWerden)
                {
                    // Value and stamp are kept before the read so the comparisons below can tell
                    // what LeseId changed.
                    string temp = keyValueIdWertPaar.Value.Wert;
                    RenveniaZeitstempel tempStempel = keyValueIdWertPaar.Value.Stempel;
                    RenveniaDatenWaechterSingleton.Instance.LeseId(keyValueIdWertPaar.Value);// lies diese Dings nur einmal ab dann gibts darstellungsfehler

                    if (temp != keyValueIdWertPaar.Value.Wert)
                    {
                        OnChanged(keyValueIdWertPaar.Key);
                    }
                    else
                    {
                        // The value is unchanged, but the stamp differs from the one held before
                        // the read and is not DateTime.MinValue, so nothing is reported for this
                        // entry.
                        if (tempStempel != keyValueIdWertPaar.Value.Stempel &&
                            keyValueIdWertPaar.Value.Stempel.Stempel != DateTime.MinValue) // Busfehler
                        {
                            continue;
                        }
                        else
                        {
                            // Same value with the same stamp, or with one set to
                            // DateTime.MinValue: only a valid process value whose stamp reports
                            // isVeraltet triggers a notification.
                            if (keyValueIdWertPaar.Value.IdIstProzesswert &&
                                keyValueIdWertPaar.Value.WertIstGueltig &&
                                keyValueIdWertPaar.Value.Stempel.isVeraltet)
                            {
                                OnChanged(keyValueIdWertPaar.Key);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prüft das Model auf Konsistenz. Bsp: Dictionary muss Eigenschaft acount groeßer null haben
        /// </summary>
        /// <returns></returns>
        private bool isValidModel()
        {
            if (PropertyDictionary == null)
                return false;

            if (PropertyDictionary.Count <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Entries with invalid identifiers are ignored, so an empty dictionary or one with only
        /// invalid identifiers yields true.
        /// </summary>
        public bool AllValuesValid
        {
            get
            {
                foreach (KeyValuePair<string, RenveniaIdWertPaar> keyValueIdWertPaar in PropertyDictionary)
                {
                    if (keyValueIdWertPaar.Value.Id.IsValid())
                    {
                        if (keyValueIdWertPaar.Value.WertIstGueltig == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        public override string ToString()
        {
            var retVal = "<" + GetType() + ">"; // gibt die wirkliche klasse Typ wieder, also MPASSModel
            retVal += " count: " + PropertyDictionary.Count;

            if (AllValuesValid)
                retVal += " [allValid]";
            else
                retVal += " [fail]";

            return retVal;
        }
    }
}
