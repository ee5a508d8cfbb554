/*
 * Provides the menu for completed batch pictures: five entries, each labelled from a name on one
 * shared navigation model and shown or collapsed by that model's matching "present" flag. The
 * constructor creates the model, registers it through the base class and prepares one
 * MenuEntryData per entry. DatenListe turns these into bound MenuEntry controls. When a
 * ChargenbildNVorhanden property changes, the handler re-raises the same name on this view model
 * so the visibility bindings re-read the matching getter. Pressing an entry queues an open-view
 * command built for that entry's zero-based index.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Text.RegularExpressions;



using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;
using Renvenia.Model;

using Renvenia.View;

using Renvenia.Command;

using Renvenia.FenroLix;




namespace Renvenia.ViewModel
{
    public class ChargenAbgeschlossenMenuViewModel : ViewModelBase
    {
        /// <summary>
        /// Single model shared by all five entries: label bindings read its ChargenbildNName values
        /// and the visibility getters read its ChargenbildNVorhanden flags.
        /// </summary>
        private ChargenBildNavigationsModel m_ChargenBildNavigationsModel;
        private List<MenuEntryData> m_MenuEntryData = new List<MenuEntryData>();

        #region Konstruktoren

        public ChargenAbgeschlossenMenuViewModel()
        {
            m_ChargenBildNavigationsModel = new ChargenBildNavigationsModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            // Alle Models zu Kommunikation hinzufuegen
            AddModelToKommunikation(m_ChargenBildNavigationsModel);

            // Menuebaum vorbereiten:
            Int32 chargenBildAnzahl = 5;
            // In DatenListe werden dann je nach Model-Daten die unterschiedlichen Sichtbarkeiten abgelegt

            for (Int32 i = 0; i < chargenBildAnzahl; ++i)
            {
                // Entry i stores a command with the zero-based index i and a one-based label path,
                // e.g. i = 0 gives index 0 and Chargenbild1Name.Wert, which DatenListe resolves
                // against Model.
                MenuEntryData menuEntry = new MenuEntryData()
                {
                    buttonCommand = new DynamicOpenViewCommand(i),
                    bezeichnungsTextBindingPath = "Chargenbild" + (i + 1).ToString() + "Name.Wert"
                };

                m_MenuEntryData.Add(menuEntry);
            }
        }

        #endregion

        #region ViewModelBase abstrakte Methoden


        public ChargenBildNavigationsModel Model
        {
            get { return m_ChargenBildNavigationsModel; }
        }

        // Events
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs evntArg)
        {
            // The pattern captures exactly one digit, so e.g. Chargenbild3Vorhanden yields index 3
            // and re-raises Chargenbild3Vorhanden; any other property name is ignored.
            Regex reg = new Regex("Chargenbild(?<Index>\\d)Vorhanden");
            Match ma = reg.Match(evntArg.PropertyName);

            if (ma.Success)
            {
                // Index extrahieren
                try
                {
                    // A failed conversion is only logged at debug level, and no notification is
                    // raised then.
                    int index = Convert.ToInt32(ma.Groups["Index"].Value);

                    // Raising the view-model property of the same name makes the OneWay visibility
                    // binding from DatenListe call the getter again.
                    OnChanged("Chargenbild" + (index) + "Vorhanden");
                }
                catch (FormatException e)
                {
                    Logger.Debug(e.Message);
                }
                catch (OverflowException e)
                {
                    Logger.Debug(e.Message);
                }

            }
        }

        #endregion

        #region VisibilityProperties


        public System.Windows.Visibility Chargenbild1Vorhanden
        {
            get { return getChargenBildVisibility(0); }
        }


        public System.Windows.Visibility Chargenbild2Vorhanden
        {
            get { return getChargenBildVisibility(1); }
        }


        public System.Windows.Visibility Chargenbild3Vorhanden
        {
            get { return getChargenBildVisibility(2); }
        }


        public System.Windows.Visibility Chargenbild4Vorhanden
        {
            get { return getChargenBildVisibility(3); }
        }


        public System.Windows.Visibility Chargenbild5Vorhanden
        {
            get { return getChargenBildVisibility(4); }
        }


        public Visibility getChargenBildVisibility(int modelIndex)
        {
            // The array is rebuilt on each call so the current model values are read; modelIndex
            // must be 0 to 4, anything else throws IndexOutOfRangeException.
            RenveniaIdWertPaar[] chargenBildVorhanden = { Model.Chargenbild1Vorhanden, Model.Chargenbild2Vorhanden,
                                               Model.Chargenbild3Vorhanden, Model.Chargenbild4Vorhanden,
                                               Model.Chargenbild5Vorhanden };



            // A set bWert shows the entry; otherwise Collapsed takes it out of the layout instead
            // of leaving a blank gap.
            if (chargenBildVorhanden[modelIndex].bWert)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }
        #endregion

        #region Kapselungsklasse für Eintrag im Menuebaum


        // Hilfsklasse zur Vorbereitung einer Menue-Element-Datensammlung
        private class MenuEntryData
        {
            public ICommand buttonCommand;
            public string bezeichnungsTextBindingPath = "";
        }

        #endregion


        #region Datensammlung

        // Pflicht für Datenlistenanbieter
        public System.Collections.IEnumerable DatenListe
        {
            get
            {
                // Every read builds new MenuEntry controls with fresh bindings, so nothing is
                // cached between reads.
                List<MenuEntry> datenListe = new List<MenuEntry>();

                foreach (MenuEntryData menuEntryData in m_MenuEntryData)
                {
                    // The position links the entry to its one-based visibility property, e.g.
                    // position 4 binds to Chargenbild5Vorhanden and so to
                    // getChargenBildVisibility(4).
                    Int32 menuEntryIndex = m_MenuEntryData.IndexOf(menuEntryData);

                    MenuEntry menuEntry = new MenuEntry();
                    menuEntry.ButtonCommand = menuEntryData.buttonCommand; 

                    Binding b = new Binding(menuEntryData.bezeichnungsTextBindingPath);
                    b.Mode = BindingMode.OneWay;
                    // The label binds to the model, while the visibility binding below uses this
                    // view model as its source.
                    b.Source = this.Model;

                    menuEntry.SetBinding(MenuEntry.BezeichnungsTextProperty, b);

                    String sichtbarProp = "Chargenbild" + (menuEntryIndex + 1).ToString() + "Vorhanden";
                    Binding bSichtbar = new Binding(sichtbarProp);
                    bSichtbar.Mode = BindingMode.OneWay;
                    bSichtbar.Source = this;

                    menuEntry.SetBinding(MenuEntry.VisibilityProperty, bSichtbar);

                    datenListe.Add(menuEntry);
                }

                return datenListe;
            }
        }


        #endregion

        public class DynamicOpenViewCommand : ICommand
        {
            #region Attribute
            private int m_Index;

            public event EventHandler CanExecuteChanged;

            #endregion
            public DynamicOpenViewCommand(int index)
            {
                m_Index = index;
            }

            public void Execute(object parameter)
            {

                // The factory gets the completed-batch picture kind and the stored index; if it
                // returns null, nothing is queued.
                ICommand dynOpenViewCommand = OpenViewCommandFactory.generate(OvBedienBild.ChargenAbgeschlossenPicture, m_Index);

                if (dynOpenViewCommand != null)
                {
                    // Hinzufuegen in Command Queue
                    CommandProzessor.Instance.addCommand(dynOpenViewCommand);
                }
            }

            /// <summary>
            /// Always executable; Invalidate only raises CanExecuteChanged when handlers are
            /// attached.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Invalidate()
            {
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, new EventArgs());
                }
            }

        }
    }
}
