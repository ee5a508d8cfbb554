/*
 * Builds the alarm and event list display from XML text held by device models. The constructor
 * creates a menu model and two XML list models for the same module address and registers all three
 * with the base class. ModelPropertyChangedRoutedEvent turns their property names into change
 * notices for DatenListe and FensterUeberschrift, so the view reads those properties again. The
 * selected DatenQuelle decides which model's stream DatenListe parses and which caption
 * FensterUeberschrift returns. DatenListe parses the whole stream line by line on every read and
 * uses regular expressions to fill one item per entry. Two nested commands either queue the
 * closing of the list view or reset both XML models.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Renvenia.View;
using System.ComponentModel;
using Renvenia.Model;
using System.IO;
using System.Text.RegularExpressions;
using Renvenia.Command;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;
using Renvenia.RenveniaBasics;
using Extern.KonfigSystemIO;

namespace Renvenia.ViewModel
{
    /********************************************************************
     *
     * @ingroup   LS600OnlineVisualisierung
     * @brief ViewModel Klasse für Alarme & Ereignisliste.
     ********************************************************************/
    public class AlarmEventViewModel : ViewModelBase
    {
        #region Models

        /// <summary>
        /// Supplies the caption texts read by FensterUeberschrift; its Alarmliste and Ereignisliste
        /// property changes refresh the caption.
        /// </summary>
        private AlarmMenuModel m_AlarmMenuModel;
        public AlarmMenuModel AlarmMenuModel
        {
            get
            {
                return m_AlarmMenuModel;
            }
        }

        /// <summary>
        /// Holds the event list XML stream that DatenListe parses when DatenQuelle is EventListe.
        /// </summary>
        private EventlisteXmlModel m_EventXmlModel;
        public EventlisteXmlModel EventXmlModel
        {
            get
            {
                return m_EventXmlModel;
            }
        }

        /// <summary>
        /// Holds the alarm list XML stream that DatenListe parses when DatenQuelle is AlarmListe,
        /// which is the default.
        /// </summary>
        private AlarmlisteXmlModel m_AlarmXmlModel;
        public AlarmlisteXmlModel AlarmXmlModel
        {
            get
            {
                return m_AlarmXmlModel;
            }
        }
        #endregion

        #region Member variables

        /************************************************************************/
        /* Member variables                                                     */
        /************************************************************************/
        private DatenQuellenBeschreibung m_DatenQuelle;
        
        /************************************************************************/
        /* Regular expressions                                                  */
        /************************************************************************/
        private readonly Regex m_DateRegExp = new Regex(@"(?<=date="")([^<""]*)");
        /// <summary>
        /// Each pattern uses a lookbehind on the attribute name and opening quote, so the match
        /// value is only the text up to the next quote or '&lt;'. For example, time="12:30:05"
        /// yields 12:30:05. A missing attribute gives a failed match whose Value is an empty
        /// string, not null.
        /// </summary>
        private readonly Regex m_TimeRegExp = new Regex(@"(?<=time="")([^<""]*)");
        private readonly Regex m_SymbolRegExp = new Regex(@"(?<=symbol="")([^<""]*)");
        private readonly Regex m_DescriptionRegExp = new Regex(@"(?<=desc="")([^<""]*)");
        private readonly Regex m_AddDescriptionRegExp = new Regex(@"(?<=add_desc="")([^<""]*)");
        
        /************************************************************************/
        /* Enumerations                                                         */
        /************************************************************************/
        public enum DatenQuellenBeschreibung
        {
            /// <summary>
            /// Selects which XML model DatenListe parses and which caption FensterUeberschrift
            /// returns.
            /// </summary>
            AlarmListe,
            EventListe
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AlarmEventViewModel()
            : base()
        {
            // Models erstellen und übergeben
            m_AlarmMenuModel = new AlarmMenuModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            m_EventXmlModel = new EventlisteXmlModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            m_AlarmXmlModel = new AlarmlisteXmlModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            // All three models are registered with the base class, and the override below reacts
            // to their property names.
            AddModelToKommunikation(m_AlarmMenuModel);
            AddModelToKommunikation(m_EventXmlModel);
            AddModelToKommunikation(m_AlarmXmlModel);

            // Defaultwert setzen
            m_DatenQuelle = DatenQuellenBeschreibung.AlarmListe;
        }

        #endregion

        #region Event handling and delegates

        /// <summary>
        /// A new XML list from either model invalidates DatenListe, and a changed caption text
        /// invalidates FensterUeberschrift. This does not depend on the selected source, so a new
        /// list from the hidden model also makes the view parse the visible list again. Other
        /// property names are ignored.
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AlarmListenXml" || e.PropertyName == "EventListenXml")
            {
                OnChanged("DatenListe");
            }
            else if (e.PropertyName == "Alarmliste" || e.PropertyName == "Ereignisliste")
            {
                OnChanged("FensterUeberschrift");
            }
        }

        #endregion

		#region Properties
		
		/************************************************************************/
		/* Alle anzeigbaren Daten als Eigenschaft DatenListe                    */
		/* Quellauswahl (AlarmListe/EventListe) als Eigenschaft DatenQuelle     */
		/************************************************************************/
		#region Datenquelle
        /// <summary>
        /// Datenquelle - Alarmliste oder Ereignisliste
        /// </summary>
        public DatenQuellenBeschreibung DatenQuelle
        {
            // Raises all three notices on every set, even when the value is unchanged, because the
            // caption and the list both derive from the source.
            set
            {
                m_DatenQuelle = value;

                OnChanged("DatenQuelle");
                OnChanged("FensterUeberschrift");
                OnChanged("DatenListe");
            }
            get
            {
                return m_DatenQuelle;
            }
        }
		#endregion

        /// <summary>
        /// Liefert die aktuelle Überschrift entsprechend der gewählten Darstellungsart oder "" wenn es nichts anzeigen gibt.
        /// </summary>
        public string FensterUeberschrift
        {
            // The final else returns "" only for a value outside the two enum members, for example
            // an integer cast to the enum.
            get
            {
                if ( DatenQuelle == DatenQuellenBeschreibung.AlarmListe)
                {
                    return AlarmMenuModel.Alarmliste.Wert;
                }
                else if ( DatenQuelle == DatenQuellenBeschreibung.EventListe)
                {
                    return AlarmMenuModel.Ereignisliste.Wert;
                }
                else return ("");
            }
        }

        /// <summary>
        /// Liste aller anzeigbaren Ereignisse und Alarme
        /// </summary>
        public IEnumerable DatenListe
        {
            // Nothing is cached. Every read builds a fresh list from the stream, so each binding
            // refresh parses the full XML again. With no stream, or with a source outside both
            // branches, the result is an empty list rather than null.
            get
            {
                List<AlarmEventListItem> listAlarmEventItems = new List<AlarmEventListItem>();

                Stream inputStream = null;

                if ( DatenQuelle == DatenQuellenBeschreibung.AlarmListe)
                {
                    // If the selected model has no stream yet, inputStream stays null and the
                    // empty list is returned.
                    inputStream = AlarmXmlModel.AlarmListenXml.ioStream;
                }
                else if ( DatenQuelle == DatenQuellenBeschreibung.EventListe)
                {
                    inputStream = EventXmlModel.EventListenXml.ioStream;
                }

                if (inputStream != null)
                {
                    // The stream belongs to the model and is read again on every access. A
                    // previous read left the position at the end, so without this rewind later
                    // reads would yield no items.
                    inputStream.Position = 0;

                    // The reader is not disposed here. Disposing a StreamReader also closes its
                    // underlying stream, and that stream is owned by the model and read again
                    // later.
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(inputStream, System.Text.Encoding.UTF8);
                    if (streamReader != null)
                    {
                        while (streamReader.EndOfStream == false)
                        {
                            String dataString = streamReader.ReadLine();
                            
                            // Any line containing the text date anywhere is treated as one entry.
                            // Other lines, such as the XML header or enclosing tags, are skipped.
                            Regex regExpDateOk = new Regex(@"date");
                            Match inputMatchOk1 = regExpDateOk.Match(dataString);

                            if (inputMatchOk1.Success == true)
                            {
                                //erstelle neue Klasse tDatenListe
                                AlarmEventListItem listItem = new AlarmEventListItem();

                                Match matchDate = m_DateRegExp.Match(dataString);
                                // Date and time are stored as the raw attribute text with no
                                // parsing or reformatting. A missing attribute leaves an empty
                                // string.
                                listItem.DatumText = matchDate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                Match matchTime = m_TimeRegExp.Match(dataString);
                                listItem.UhrzeitText = matchTime.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                Match matchSymbol = m_SymbolRegExp.Match(dataString);
                                // A missing symbol attribute maps to 0. Otherwise the text goes
                                // through Convert.ToInt16, so non-numeric or out-of-range text
                                // throws out of this getter. For example, symbol="3" gives 3,
                                // which is then cast to the event enum.
                                int intValue = matchSymbol.Value.Length == 0 ? 0 : System.Convert.ToInt16(matchSymbol.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                                // Numbers with no matching case fall to the default branch and
                                // return null, and the item then gets no icon.
                                Uri iconSource = convertIndexToIconSource((SystemIO.TPFEIL_EREIGNIS)intValue);
                                // Item images are loaded from the assembly-relative resource URI
                                // produced by convertIndexToIconSource.
                                listItem.EreignisIconSource = iconSource == null ? null : new BitmapImage(iconSource);

                                Match matchEventDesc1 = m_DescriptionRegExp.Match(dataString);
								// Both descriptions pass through
								// RenveniaStringWandlungen.HtmlCodierungWandeln before use.
								listItem.EreignisText = RenveniaStringWandlungen.HtmlCodierungWandeln(matchEventDesc1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

                                Match matchEventDesc2 = m_AddDescriptionRegExp.Match(dataString);
								String addDescrString = RenveniaStringWandlungen.HtmlCodierungWandeln(matchEventDesc2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

                                // The tooltip is the main text, a space, and the additional
                                // description; without add_desc it ends in a trailing space.
                                // ToolTipService.SetToolTip takes a DependencyObject, so
                                // AlarmEventListItem must derive from one.
                                ToolTipService.SetToolTip(listItem, listItem.EreignisText + " " + addDescrString);

                                //neuen Klasse zu DatenListe hinzufügen
                                listAlarmEventItems.Add(listItem);
                            }
                        }
                    }
                }
                // The concrete List is returned as IEnumerable, in file order of the matching
                // lines.
                return (listAlarmEventItems);
            }
        }
		#endregion

        #region Helper routines

        /// <summary>
        /// Maps an event kind to an image resource in the Ls600OnlineVisualisierung assembly.
        /// _EREIGNISPFEIL_KEIN and every unlisted value return null, meaning no icon.
        /// </summary>
        private Uri convertIndexToIconSource(SystemIO.TPFEIL_EREIGNIS ereignis)
        {
            Uri address = null;

            switch (ereignis)
            {
                case SystemIO.TPFEIL_EREIGNIS._EREIGNISPFEIL_KEIN:
                    break;
                case SystemIO.TPFEIL_EREIGNIS._EREIGNISPFEIL_AUS:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/EventgoesMPO.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._EREIGNISPFEIL_EIN:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/EventMPO.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._ALARM_GEHEN:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/AlarmoffMPO.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._ALARM_KOMMEN:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/AlarmMPA.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._NETZ_AUS:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/PoweroffMPO.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._NETZ_EIN:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/PoweronMPO.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._KOMMENTAR:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/CommentMPO.png", UriKind.Relative);
                    break;
                case SystemIO.TPFEIL_EREIGNIS._STOERUNG:
                    address = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/DisorderMPO.png", UriKind.Relative);
                    break;
                default:
                    break;
            }
            return (address);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read creates a new command instance, so CanExecuteChanged subscribers are tied to
        /// that instance only.
        /// </summary>
        public ICommand BackCommand
        {
            get
            {
                return new CloseListCommand();
            }
        }

        /// <summary>
        /// Looks for the AlarmEventListView among the direct children of the main page's root grid
        /// and queues a CloseViewCommand for it. If the root visual is not MainPage or no such view
        /// is present, Execute does nothing.
        /// </summary>
        public class CloseListCommand : ICommand
        {
            #region ICommand Members

            private EventHandler m_CanExecuteEventHandler;
            /// <summary>
            /// Lock-free add and remove: read the current delegate, combine or remove the handler,
            /// then CompareExchange. If another thread changed the field in between, the loop
            /// retries with the new value. The same pattern appears in RefreshCommand.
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

            /// <summary>
            /// The exact type comparison means a subclass of MainPage as root visual also yields
            /// null.
            /// </summary>
            private Grid MainLayoutRoot
            {
                get
                {
                    if (Application.Current.RootVisual.GetType() == typeof(Ls600OnlineVisualisierung.MainPage))
                    {
                        return ((Ls600OnlineVisualisierung.MainPage)Application.Current.RootVisual).LayoutRoot;
                    }
                    else
                        return null;
                }
            }

            public void Execute(object parameter)
            {
                UIElement viewToClose = null;

                // Achtung! Code abhängig von frontend xaml
                Grid mainLayoutRoot = MainLayoutRoot;
                if (mainLayoutRoot != null)
                {
                    // Only direct children of the grid are searched, and the first
                    // AlarmEventListView found is the one closed.
                    foreach (UIElement element in mainLayoutRoot.Children)
                    {
                        if (element is AlarmEventListView)
                        {
                            viewToClose = element;
                            break;
                        }
                    }
                }

                if (viewToClose != null)
                {
                    ICommand closeViewCommand = new CloseViewCommand(viewToClose);
                    // The close is handed to CommandProzessor as a queued command rather than
                    // removing the element here.
                    CommandProzessor.Instance.addCommand(closeViewCommand);
                }
            }

            /// <summary>
            /// Always executable, and CanExecuteChanged is raised only when Invalidate is called.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return (true);
            }

            /// <summary>
            /// Raises CanExecuteChanged with this command as sender when at least one handler is
            /// attached.
            /// </summary>
            public void Invalidate()
            {
                if (m_CanExecuteEventHandler != null)
                    this.m_CanExecuteEventHandler(this, new EventArgs());
            }
            #endregion
        }

        /// <summary>
        /// Each read creates a new RefreshCommand bound to this view model.
        /// </summary>
        public ICommand ListRefreshCommand
        {
            get
            {
                return new RefreshCommand(this);
            }
        }

        public class RefreshCommand : ICommand
        {
            #region ICommand Members

            private EventHandler m_CanExecuteEventHandler;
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

            private AlarmEventViewModel m_AlarmEventViewModel;

            public RefreshCommand(AlarmEventViewModel alarmEventViewModel)
            {
                m_AlarmEventViewModel = alarmEventViewModel;
            }

            /// <summary>
            /// Resets both XML models, not only the one shown. Any resulting AlarmListenXml or
            /// EventListenXml change reaches the view through ModelPropertyChangedRoutedEvent as a
            /// DatenListe notice.
            /// </summary>
            public void Execute(object parameter)
            {
                m_AlarmEventViewModel.AlarmXmlModel.reset();
                m_AlarmEventViewModel.EventXmlModel.reset();
            }

            public bool CanExecute(object parameter)
            {
                return (true);
            }

            public void Invalidate()
            {
                if (m_CanExecuteEventHandler != null)
                    this.m_CanExecuteEventHandler(this, new EventArgs());
            }
            #endregion
        }
        #endregion
    }
}
