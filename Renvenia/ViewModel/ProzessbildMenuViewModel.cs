/*
 * Builds the menu of the ten process pictures and shows or hides each entry based on the device's
 * active flags. The constructor creates one entry record per picture, holding an open command and
 * a label path. DatenListe turns these records into MenuEntry controls. Each label is bound to
 * ProzessbildNName.Wert on the navigation model, and each visibility is bound to
 * ProzessbildNSichtbar on this view model. When the model reports a ProzessbildNAktiv change, the
 * matching ProzessbildNSichtbar change is raised, so the visibility bindings reevaluate
 * getProzessbildVisibility.
 */
namespace Renvenia.ViewModel
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;

    using Renvenia.Command;
    using Renvenia.RenveniaBasics;
    using Renvenia.FenroLix;
    using Renvenia.Model;
    using Renvenia.View;

    public class ProzessbildMenuViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds ten records in picture order, so a record's list position is its 0-based picture
        /// index.
        /// </summary>
        private List<MenuEntryData> m_MenuEntryData = new List<MenuEntryData>();
        /// <summary>
        /// Plain record pairing a button command with the binding path of its label text.
        /// </summary>
        private class MenuEntryData
        {
            // der Command, der ausgeführt werden soll, wenn der Button dieses Datenobjekts gedrückt wird
            public ICommand buttonCommand;

            // der Pfad, auf den sich die Daten dieses Datenobjekts beziehen
            public string bezeichnungsTextBindingPath = "";
        }

        /// <summary>
        /// Supplies the per-picture name and active flag that the bindings and
        /// getProzessbildVisibility read.
        /// </summary>
        private ProzessbildNavigationModel m_ProzessbildNavigationModel;

        public ProzessbildMenuViewModel()
        {
            m_ProzessbildNavigationModel = new ProzessbildNavigationModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            AddModelToKommunikation(m_ProzessbildNavigationModel);

            // alle bekannten Prozessbilder erzeugen und dazugehörige Datenobjekte eintragen
            for (int i = 0; i < 10; i++)
            {
                // The command uses the 0-based i, while the property path uses i+1. For i = 0 this
                // gives DynamicOpenViewCommand(0) and "Prozessbild1Name.Wert".
                m_MenuEntryData.Add(new MenuEntryData()
                {
                    buttonCommand = new DynamicOpenViewCommand(i),                                  // auszuführender Command: prozessbild öffnen
                    bezeichnungsTextBindingPath = "Prozessbild" + (i + 1) + "Name.Wert"             // Text der Bezeichnung: dynamisch aus Parameter
                });
            }
        }

        /// <summary>
        /// Maps active-flag changes onto the visibility properties the menu binds to. The regex is
        /// not anchored, so it matches the pattern anywhere in the property name. Its greedy \d+
        /// captures "10" from "Prozessbild10Aktiv", which then maps to "Prozessbild10Sichtbar".
        /// </summary>
        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs evntArg)
        {
            ///////////////////////////////////////////////////////////////
            // Datenänderungen in sichtbarkeitsänderungen umwandeln

            Regex prozessbildAktivchanged = new Regex(@"Prozessbild(?<Index>\d+)Aktiv");
            System.Text.RegularExpressions.Match match = prozessbildAktivchanged.Match(evntArg.PropertyName);
            if (match.Success)
            {
                try
                {
                    // \d+ can match a digit run too long for an int (OverflowException) or
                    // non-ASCII Unicode digits that Convert rejects (FormatException). Both cases
                    // are only logged, and no change is raised.
                    int prozessbildIndex = System.Convert.ToInt32(match.Groups["Index"].Value);
                    // The captured number is already 1-based, like the property names, so it is
                    // used without adjustment.
                    OnChanged("Prozessbild" + prozessbildIndex + "Sichtbar");
                }
                catch (System.FormatException e)
                {
                    Logger.Debug(e.Message);
                }
                catch (System.OverflowException e)
                {
                    Logger.Debug(e.Message);
                }
            }
            ///////////////////////////////////////////////////////////////
        }

        /// <summary>
        /// Exposed so the label bindings and other view models, such as SwitchToNextViewModel, can
        /// read and subscribe to the navigation data.
        /// </summary>
        public ProzessbildNavigationModel ProzessbildModel
        {
            get { return m_ProzessbildNavigationModel; }
        }

        #region Visibility-Parameter

        /// <summary>
        /// Properties 1 to 10 call getProzessbildVisibility with indices 0 to 9.
        /// </summary>
        public Visibility Prozessbild1Sichtbar
        {
            get { return getProzessbildVisibility(0); }
        }

        public Visibility Prozessbild2Sichtbar
        {
            get { return getProzessbildVisibility(1); }
        }

        public Visibility Prozessbild3Sichtbar
        {
            get { return getProzessbildVisibility(2); }
        }

        public Visibility Prozessbild4Sichtbar
        {
            get { return getProzessbildVisibility(3); }
        }

        public Visibility Prozessbild5Sichtbar
        {
            get { return getProzessbildVisibility(4); }
        }

        public Visibility Prozessbild6Sichtbar
        {
            get { return getProzessbildVisibility(5); }
        }

        public Visibility Prozessbild7Sichtbar
        {
            get { return getProzessbildVisibility(6); }
        }

        public Visibility Prozessbild8Sichtbar
        {
            get { return getProzessbildVisibility(7); }
        }

        public Visibility Prozessbild9Sichtbar
        {
            get { return getProzessbildVisibility(8); }
        }

        public Visibility Prozessbild10Sichtbar
        {
            get { return getProzessbildVisibility(9); }
        }

        /// <summary>
        /// Takes a 0-based index from 0 to 9; any other value falls outside the ten-element array
        /// and throws. The array is rebuilt on every call, so it always reflects the model's
        /// current pairs.
        /// </summary>
        public Visibility getProzessbildVisibility(int modelIndex)
        {
            RenveniaIdWertPaar[] wpProzessbildAktiv = new RenveniaIdWertPaar[]
            {
                ProzessbildModel.Prozessbild1Aktiv,
                ProzessbildModel.Prozessbild2Aktiv,
                ProzessbildModel.Prozessbild3Aktiv,
                ProzessbildModel.Prozessbild4Aktiv,
                ProzessbildModel.Prozessbild5Aktiv,
                ProzessbildModel.Prozessbild6Aktiv,
                ProzessbildModel.Prozessbild7Aktiv,
                ProzessbildModel.Prozessbild8Aktiv,
                ProzessbildModel.Prozessbild9Aktiv,
                ProzessbildModel.Prozessbild10Aktiv
            };

            // The boolean value of the pair decides: true gives Visible, and anything else gives
            // Collapsed.
            bool bProzessbildAktiv = wpProzessbildAktiv[modelIndex].bWert;
            if (bProzessbildAktiv == true)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }
        #endregion

        #region Listenobjekt für das Menü der Prozessbildansichten
        /// <summary>
        /// Every read builds new MenuEntry controls with new bindings, so the menu list should be
        /// read once per view rather than repeatedly.
        /// </summary>
        public System.Collections.IEnumerable DatenListe
        {
            get
            {
                // Neue IEnumerable-Liste erzeugen
                System.Collections.Generic.List<MenuEntry> menuListe = new System.Collections.Generic.List<MenuEntry>();

                foreach (MenuEntryData singlePgData in m_MenuEntryData)
                {
                    // IndexOf finds the record's own position because each record is a distinct
                    // object, which gives 0 to 9 in order.
                    int index = m_MenuEntryData.IndexOf(singlePgData);             // aktuellen Index der Einstellungsansicht bestimmen

                    // einen MenuEntry mit allen benötigten Informationen erstellen
                    MenuEntry menuEintrag = new MenuEntry();
                    menuEintrag.ButtonCommand = singlePgData.buttonCommand;

                    // This binding is one-way with the navigation model as its source, so label
                    // text follows the device value but is never written back.
                    Binding bezeichnungsTextBinding = new Binding(singlePgData.bezeichnungsTextBindingPath);
                    bezeichnungsTextBinding.Mode = BindingMode.OneWay;
                    bezeichnungsTextBinding.Source = ProzessbildModel;
                    menuEintrag.SetBinding(MenuEntry.BezeichnungsTextProperty, bezeichnungsTextBinding);

                    // das Sichtbarkeitsenum ist direkt von Binding unterstützt - daher zählt das Enum zu den Laufzeitparametern und
                    // kann somit durch einen statischen Eintrag nicht gesetzt werden.
                    string visibilityparam = "Prozessbild" + (index + 1) + "Sichtbar";
                    // The path names a property of this view model, for example index 4 gives
                    // "Prozessbild5Sichtbar". It updates through the OnChanged call made when the
                    // matching Aktiv flag changes.
                    Binding visibilityBinding = new Binding(visibilityparam);
                    visibilityBinding.Mode = BindingMode.OneWay;
                    visibilityBinding.Source = this;
                    menuEintrag.SetBinding(UIElement.VisibilityProperty, visibilityBinding);

                    // den erstellten MenuEntry in die Liste aufnehmen
                    menuListe.Add(menuEintrag);
                }

                return menuListe;
            }
        }
        #endregion

        /// <summary>
        /// Command, der beim klick auf einen zweizeilen-Knopf eines automatisch(dynamisch) generierten  MenuEntrys ausgeführt wird.
        /// Dieses Command startet dann das Prozessbild, das durch den index bestimmt ist.
        /// </summary>
        public class DynamicOpenViewCommand : ICommand
        {
            /// <summary>
            /// Backing delegate for the explicit CanExecuteChanged event below.
            /// </summary>
            private System.EventHandler _CanExecuteChanged;
            public event System.EventHandler CanExecuteChanged
            {
                add { this._CanExecuteChanged += value; }
                remove { this._CanExecuteChanged -= value; }
            }

            /// <summary>
            /// 0-based process picture index, passed unchanged to the command factory.
            /// </summary>
            private int m_Index;

            public DynamicOpenViewCommand(int index)
            {
                m_Index = index;
            }

            public void Execute(object parameter)
            {
                // The factory may return null for this picture; in that case nothing is queued,
                // and the click has no effect.
                ICommand cmd = OpenViewCommandFactory.generate(Bedienbild.OvBedienBild.ProcessPicture, m_Index);
                if (cmd != null)
                {
                    CommandProzessor.Instance.addCommand(cmd);
                }
            }

            /// <summary>
            /// The buttons are always enabled; hiding an entry happens through visibility instead.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                return true;
            }

            /// <summary>
            /// Raises CanExecuteChanged to any subscribers so that bound controls query CanExecute
            /// again.
            /// </summary>
            public void Invalidate()
            {
                if (this._CanExecuteChanged != null)
                {
                    this._CanExecuteChanged(this, new System.EventArgs());
                }
            }
        }
    }
}
