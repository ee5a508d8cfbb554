/*
 * Drives the login screen. It waits until every model entry with a valid id carries a valid stamp,
 * then decides once whether a login is needed. PC simulation, a disabled password prompt, or a
 * last user activity in LastUserActivity.dat within the model's timeout completes the login at
 * once. Otherwise the wait screen is hidden and the confirm button is shown. The confirm command
 * compares the entered user name and password with the model values. A match starts the
 * user-activity service and queues the first view; a mismatch shows the wrong-password text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using Renvenia.Model;
using Renvenia.View;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;

using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDienste;
using Renvenia.FenroLix;
using Renvenia.Command;
using Extern.KonfigSystemIO;


namespace Renvenia.ViewModel
{
    public class AnmeldungViewModel : ViewModelBase
    {
        /// <summary>
        /// Registered with the base class in the constructor, so its property changes drive
        /// ModelPropertyChangedRoutedEvent.
        /// </summary>
        private AnmeldungModel m_Model;
        /// <summary>
        /// Model des Viewmodels.
        /// </summary>
        public AnmeldungModel Model
        {
            get
            {
                return m_Model;
            }
        }


        /************************************************************************/
        /* Flag um zu erkennen das alle werte vollständig                       */
        /* am model vorhanden sind                                              */
        /************************************************************************/
        private bool m_AlleWerteVorhanden = false;


        /// <summary>
        /// Konstruktor
        /// </summary>
        public AnmeldungViewModel()
            : base()
        {
            // Model erstellen und übergeben
            m_Model = new AnmeldungModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            AddModelToKommunikation(m_Model);

            // Start state: no error text, and the wait screen stays visible until the model values
            // arrive. These setters raise no notices, so OnChanged is called by hand.
            WrongPasswordTextBlockVisibility = Visibility.Collapsed;
            OnChanged("WrongPasswordTextBlockVisibility");

            WaitScreenVisibibility = Visibility.Visible;
            OnChanged("WaitScreenVisibibility");
        }

        /// <summary>
        /// Runs on each model change until the values are complete. Entries with an invalid id are
        /// ignored. Any valid-id entry with a null or invalid stamp keeps the screen waiting. For
        /// example, with three entries where one has an invalid id and a null stamp and two have
        /// valid stamps, the set counts as complete. Once complete, the latch stops all later
        /// checks, so this path decides at most once.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            if (!m_AlleWerteVorhanden)
            {
                bool alleWerteVorhanden = true;

                foreach (KeyValuePair<string, RenveniaIdWertPaar> valuePair in this.Model.PropertyDictionary)
                {
                    if (!valuePair.Value.Id.IsInvalid())
                    {
                        // Es darf nicht sein das der Stempel auf null oder nicht valide steht.
                        if (valuePair.Value.Stempel == null || valuePair.Value.Stempel.isValid == false)
                        {
                            alleWerteVorhanden = false;
                            break;
                        }
                    }
                }

                if (alleWerteVorhanden)
                {
                    // The latch is set before branching, so ConfirmButtonVisible reports true from
                    // here on in both branches. Its notice is raised only in the branch that needs
                    // a login.
                    m_AlleWerteVorhanden = true;

                    if (isAnmeldungErforderlich())
                    {
                        WaitScreenVisibibility = Visibility.Collapsed;
                        OnChanged("ConfirmButtonVisible");
                        OnChanged("WaitScreenVisibibility");
                    }
                    else
                    {
                        anmeldungErfolgreichAbgeschlossen();
                    }
                }
            }
        }

		#region Properties

        

		#region WaitScreenScreenColor und WaitScreenTextVisibility

        /// <summary>
        /// Hintergrundfarbe des Wartescreens
        /// (dynamisch. Betrieb/Simulation)
        /// </summary>
        public Brush WaitScreenScreenColor
        {
            get
            {
                // The wait screen background comes from SystemProvider.DebugColor.
                return SystemProvider.Instance.DebugColor;
            }
        }

        /// <summary>
        /// Sichtbarkeit des Hinweistextes im Wartescreen
        /// </summary>
        public Visibility WaitScreenTextVisibility
        {
            get
            {
                // The hint text is visible only while PC simulation is active.
                return SystemProvider.Instance.PcSimulationAktiv ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region ConfirmButtonVisible

        /// <summary>
        /// Sichtbarkeit des Bestätigen buttons
        /// </summary>
        public bool ConfirmButtonVisible
        {
            get
            {
                // False until the model values are complete, then true for the rest of this view
                // model's life.
                return m_AlleWerteVorhanden;
            }
        }
        #endregion

        #region Anmeldung bestaetigen command

        /// <summary>
        /// Anmeldung bestätigen
        /// </summary>
        public ICommand ConfirmCommand
        {
            get
            {
                // Each read creates a new command bound to this view model.
                return new DynamicConfirmCommand(this);
            }
        }
        /// <summary>
        /// Command zum bestätigen der anmeldung
        /// </summary>
        public class DynamicConfirmCommand : ICommand
        {
            private EventHandler m_CanExecuteEventHandler;
            /// <summary>
            /// Lock-free add and remove of handlers via CompareExchange, retrying when another
            /// thread changed the field meanwhile.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
                add
                {
                    EventHandler handler = this.m_CanExecuteEventHandler;
                    EventHandler handler2;
                    do
                    {
                        handler2 = handler;
                        EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                        handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_CanExecuteEventHandler, handler3, handler2);
                    } while (handler != handler2);
                }
                remove
                {
                    EventHandler handler = this.m_CanExecuteEventHandler;
                    EventHandler handler2;
                    do
                    {
                        handler2 = handler;
                        EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                        handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.m_CanExecuteEventHandler, handler3, handler2);
                    } while (handler != handler2);
                }
            }
            private AnmeldungViewModel m_AnmeldungViewModel;

            public DynamicConfirmCommand(AnmeldungViewModel anmeldungsViewModel)
            {
                m_AnmeldungViewModel = anmeldungsViewModel;
            }

            /// <summary>
            /// A match runs the same completion as the automatic path. A mismatch shows the error
            /// text, and OnChanged is needed because that setter does not notify.
            /// </summary>
            public void Execute(object parameter)
            {
                if (m_AnmeldungViewModel.isAnmeldungKorrekt())
                {
                    m_AnmeldungViewModel.anmeldungErfolgreichAbgeschlossen();
                }
                else
                {
                    m_AnmeldungViewModel.WrongPasswordTextBlockVisibility = Visibility.Visible;
                    m_AnmeldungViewModel.OnChanged("WrongPasswordTextBlockVisibility");
                }
            }

            /// <summary>
            /// Always executable, and CanExecuteChanged is raised only through Invalidate.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return (true);
            }

            public void Invalidate()
            {
                if (m_CanExecuteEventHandler != null)
                {
                    this.m_CanExecuteEventHandler(this, new EventArgs());
                }
            }
        }
        #endregion


        #endregion

        #region private Methoden

        /// <summary>
        /// These setters raise no change notice. The values are only read when the confirm command
        /// runs isAnmeldungKorrekt.
        /// </summary>
        private string m_EingegebenerBenutername;
        public string EingegebenerBenutername
        {
            get { return m_EingegebenerBenutername; }
            set { m_EingegebenerBenutername = value; }
        }

        private string m_EingegebenesPasswort;
        public string EingegebenesPasswort
        {
            get { return m_EingegebenesPasswort; }
            set { m_EingegebenesPasswort = value; }
        }

        /// <summary>
        /// Prüft ob die eingegebenen Daten mit denen aus dem Model übereinstimmen.
        /// </summary>
        /// <returns>
        /// True, wenn die eingegebenen Daten stimmen. False, wenn nicht oder die Daten
        /// noch nicht vorhanden sind.
        /// </returns>
        public bool isAnmeldungKorrekt()
        {
            // Uses string equality, which is ordinal and case-sensitive. A field that was never
            // entered stays null and matches only a null model value.
            if (this.Model.Benutzername.Wert == m_EingegebenerBenutername && this.Model.Passwort.Wert == m_EingegebenesPasswort)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Festlegung der Sichtbarkeit des Textlabels abhängig davon ob
        /// die eingegebenen Daten korrekt sind oder nicht
        /// </summary>
        private Visibility m_WrongPasswordTextBlockVisibility;
        public Visibility WrongPasswordTextBlockVisibility
        {
            get { return m_WrongPasswordTextBlockVisibility; }
            set { m_WrongPasswordTextBlockVisibility = value; }
        }


        /// <summary>
        /// Prüft ob eine Passwortanmeldung erforderlich ist.
        /// </summary>
        /// <returns>true, wenn eine Anmeldung erforderlich ist.</returns>
        private bool isAnmeldungErforderlich()
        {
            // Simulation skips the login. If the prompt is off, no login is needed. If the prompt
            // is on, a login is needed unless a recent user activity is recorded.
            bool anmeldungErforderlich = true;
            if (SystemProvider.Instance.PcSimulationAktiv)
            {
                // Logs the skipped login at debug level.
                Logger.Debug("Anmeldung übersprungen - DEBUGGER");                  
                anmeldungErforderlich = false;
            }
            else
            {
                if (PasswortabfrageAktiv == true)
                {
                    if (isBenutzerBereitsAngemeldet() == true)
                    {
                        anmeldungErforderlich = false;
                    }
                    else
                    {
                        anmeldungErforderlich = true;
                    }
                }
                else
                {
                    anmeldungErforderlich = false;
                }

            }

            return anmeldungErforderlich;
        }

        /// <summary>
        /// Prüft ob sich der Benutzer bereit angemeldet hat in dem vorgegebenen Zeitraum.
        /// </summary>
        private bool isBenutzerBereitsAngemeldet()
        {
            bool isAngemeldet = false;

            //read last benutzeraktivität date.
            Stream inputStream = FileSystemHandler.Instance.readFile("LastUserActivity.dat");
            // An empty file means no recorded activity, so the user counts as not logged in.
            if (inputStream.Length != 0)
            {
                // Rewinds so the serializer reads from the start of the file content.
                inputStream.Position = 0;

                try
                {
                    DateTime lastBenutzeraktivitaet = new DateTime();
                    DataContractSerializer serializer = new DataContractSerializer(lastBenutzeraktivitaet.GetType());
                    // The file holds one DataContract-serialized DateTime. Malformed content
                    // raises SerializationException, which the catch below turns into not logged
                    // in; other exception types are not caught here.
                    lastBenutzeraktivitaet = (DateTime)serializer.ReadObject(inputStream);

                    DateTime now = System.DateTime.Now;
                    TimeSpan timeSpan = now - lastBenutzeraktivitaet;
                    int minuten = Model.Timeout.iWert;
                    // The timeout is in minutes. With 15, a last activity 10 minutes ago still
                    // counts as logged in, while 20 minutes ago does not.
                    TimeSpan passwortTimeout = new TimeSpan(0, minuten, 0);

                    // A timeout of zero means the recorded activity never expires.
                    if (passwortTimeout == TimeSpan.Zero)
                    {
                        isAngemeldet = true;
                    }
                    else
                    {
                        // An elapsed time exactly equal to the timeout still counts as logged in,
                        // and so does a stored time in the future, whose elapsed time is negative.
                        if (timeSpan > passwortTimeout)
                        {
                            isAngemeldet = false;
                        }
                        else
                        {
                            isAngemeldet = true;
                        }
                    }
                }
                catch (SerializationException)
                {
                    isAngemeldet = false;
                }
            }
            else
            {
                isAngemeldet = false;
            }
            return isAngemeldet;
        }

        /// <summary>
        /// Prüft ob die Passwortabfrage aktiv ist
        /// </summary>
        public bool PasswortabfrageAktiv
        {
            get
            {
                // The model's integer value is cast to TFktJaNein, and only _ja enables the
                // prompt.
                SystemIO.TFktJaNein passwortabfrage = (SystemIO.TFktJaNein)Model.PasswortAktiv.iWert;
                if (passwortabfrage == SystemIO.TFktJaNein._ja)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Wird aufgerufen wenn die Daten korrekt eingegeben wurden.
        /// Die Andwendung wird auf die erste View geschlossen.
        /// </summary>
        private void anmeldungErfolgreichAbgeschlossen()
        {
            // Jetzt können die Dienste gestartet werden.
            RenveniaDiensteVerwaltung.Instance.DienstStarten(new RenveniaBenutzeraktivitaetenDienst());


            // Reached from both the automatic path and the confirm command. The first view is
            // queued through CommandProzessor only after the user-activity service has been
            // started.
            CommandProzessor.Instance.addCommand(new OpenFirstViewCommand());
        }

        /// <summary>
        /// Only this view model can change it, and each change must be followed by
        /// OnChanged("WaitScreenVisibibility") for the view to update.
        /// </summary>
        private Visibility m_WaitScreenVisibibility;
        /// <summary>
        /// Festlegung der Sichtbarkeit des Wartescreen
        /// </summary>
        public Visibility WaitScreenVisibibility
        {
            get { return m_WaitScreenVisibibility; }
            private set { m_WaitScreenVisibibility = value; }
        }

        #endregion
    }
}
