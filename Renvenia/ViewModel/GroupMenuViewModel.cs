/*
 * Builds the group menu from ten GruppenNavigationModel instances, one per group index, plus a
 * GroupMenuModel, all registered through the base class. Each menu entry's label binds to its
 * group's model. Its visibility binds to one of thirty properties, chosen by BedienBild for the
 * status, diagram or digital diagram view. The visibility getters all go through
 * getGruppenVisibility, which checks the group status and its channel selectors. A group model
 * change raises that group's three visibility names, and a BedienBild change signals DatenListe so
 * the entries are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using Renvenia.RenveniaBasics;
using static Renvenia.RenveniaBasics.Bedienbild;
using Renvenia.Model;

using Renvenia.View;

using Renvenia.Command;

using Renvenia.FenroLix;

using static Extern.KonfigSystemIO.SystemIO;


namespace Renvenia.ViewModel
{




    public class GroupMenuViewModel : ViewModelBase
    {
        #region Attribute


        #region Anzeigeobjekte

        /// <summary>
        /// Filled in the same loop as m_MenuEntryData, so position i in both lists refers to group
        /// index i; DatenListe and getGruppenVisibility rely on that.
        /// </summary>
        private List<GruppenNavigationModel> m_Models = new List<GruppenNavigationModel>();
        private List<MenuEntryData> m_MenuEntryData = new List<MenuEntryData>();

        #endregion

        #region Kommunikationsobjekte
        private GroupMenuModel m_GruppenMenueModel;

        #endregion

        #endregion

        #region Konstruktoren

        public GroupMenuViewModel()
        {
            // The menu model is registered first, then each group model as the loop creates it.
            m_GruppenMenueModel = new GroupMenuModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            // Alle Models zu Kommunikation hinzufuegen
            AddModelToKommunikation(m_GruppenMenueModel);

            // Menuebaum vorbereiten:
            int gruppenAnzahl = 10;
            // In DatenListe werden dann je nach Model-Daten die unterschiedlichen Sichtbarkeiten abgelegt

            for (int i = 0; i < gruppenAnzahl; ++i)
            {
                // Each group model gets its zero-based index, which the handler later reads back
                // as GruppenIndex.
                GruppenNavigationModel gnm = new GruppenNavigationModel(RenveniaDeviceModultabelle.ModulAdresseLs600, i);

                m_Models.Add(gnm);
                AddModelToKommunikation(gnm);

                // All entries share the same label path and differ only by the binding source,
                // Models[i], which DatenListe sets.
                MenuEntryData menuEntry = new MenuEntryData()
                {
                    buttonCommand = new DynamicOpenViewCommand(this, i),
                    bezeichnungsTextBindingPath = "GruppenBezeichnung.Wert"
                };

                m_MenuEntryData.Add(menuEntry);
            }
        }

        #endregion

        #region ViewModelBase abstrakte Methoden

        // Events
        protected override void ModelPropertyChangedRoutedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            #region Events Template

            // Only group models trigger notifications, so changes from GroupMenuModel are not
            // forwarded. Any property change raises all three names, e.g. GruppenIndex 3 raises
            // Gruppe4Sichtbar, Gruppe4DigitalSichtbar and Gruppe4SichtbarDiagramm.
            if (sender is GruppenNavigationModel)
            {
                int modelIndex = (sender as GruppenNavigationModel).GruppenIndex;
                OnChanged("Gruppe" + (modelIndex + 1).ToString() + "Sichtbar");
                OnChanged("Gruppe" + (modelIndex + 1).ToString() + "DigitalSichtbar");
                OnChanged("Gruppe" + (modelIndex + 1).ToString() + "SichtbarDiagramm");
            }

            #endregion
        }


        #endregion


        public GroupMenuModel GruppenMenueModel
        {
            get { return m_GruppenMenueModel; }
        }

        public List<GruppenNavigationModel> Models
        {
            get { return m_Models; }
        }

        #region Eigenschaften (bindungsrelevant)
        private OvBedienBild m_BedienBild;

        public OvBedienBild BedienBild
        {
            get { return m_BedienBild; }
            // Raising DatenListe lets the bound list fetch new entries whose visibility bindings
            // match the new view kind; it is raised even when the value is unchanged.
            set { m_BedienBild = value; OnChanged("DatenListe"); }
        }


        #endregion


        #region VisibilityProperties

        #region Aufruf von Statusbildern
        public System.Windows.Visibility Gruppe1Sichtbar
        {
            // Status-view getters pass (false, false): the group shows when not switched off and
            // any binary or analog selector is active.
            get { return getGruppenVisibility(0, false, false); }
        }


        public System.Windows.Visibility Gruppe2Sichtbar
        {
            get { return getGruppenVisibility(1, false, false); }
        }


        public System.Windows.Visibility Gruppe3Sichtbar
        {
            get { return getGruppenVisibility(2, false, false); }
        }


        public System.Windows.Visibility Gruppe4Sichtbar
        {
            get { return getGruppenVisibility(3, false, false); }
        }


        public System.Windows.Visibility Gruppe5Sichtbar
        {
            get { return getGruppenVisibility(4, false, false); }
        }


        public System.Windows.Visibility Gruppe6Sichtbar
        {
            get { return getGruppenVisibility(5, false, false); }
        }


        public System.Windows.Visibility Gruppe7Sichtbar
        {
            get { return getGruppenVisibility(6, false, false); }
        }


        public System.Windows.Visibility Gruppe8Sichtbar
        {
            get { return getGruppenVisibility(7, false, false); }
        }


        public System.Windows.Visibility Gruppe9Sichtbar
        {
            get { return getGruppenVisibility(8, false, false); }
        }


        public System.Windows.Visibility Gruppe10Sichtbar
        {
            get { return getGruppenVisibility(9, false, false); }
        }


        #endregion

        #region Aufruf von Diagrammbildern

        public System.Windows.Visibility Gruppe1SichtbarDiagramm
        {
            // Diagram-view getters pass (false, true): the store-display status is required, and
            // binary and analog selectors both count.
            get { return getGruppenVisibility(0, false, true); }
        }


        public System.Windows.Visibility Gruppe2SichtbarDiagramm
        {
            get { return getGruppenVisibility(1, false, true); }
        }


        public System.Windows.Visibility Gruppe3SichtbarDiagramm
        {
            get { return getGruppenVisibility(2, false, true); }
        }


        public System.Windows.Visibility Gruppe4SichtbarDiagramm
        {
            get { return getGruppenVisibility(3, false, true); }
        }


        public System.Windows.Visibility Gruppe5SichtbarDiagramm
        {
            get { return getGruppenVisibility(4, false, true); }
        }


        public System.Windows.Visibility Gruppe6SichtbarDiagramm
        {
            get { return getGruppenVisibility(5, false, true); }
        }


        public System.Windows.Visibility Gruppe7SichtbarDiagramm
        {
            get { return getGruppenVisibility(6, false, true); }
        }


        public System.Windows.Visibility Gruppe8SichtbarDiagramm
        {
            get { return getGruppenVisibility(7, false, true); }
        }


        public System.Windows.Visibility Gruppe9SichtbarDiagramm
        {
            get { return getGruppenVisibility(8, false, true); }
        }


        public System.Windows.Visibility Gruppe10SichtbarDiagramm
        {
            get { return getGruppenVisibility(9, false, true); }
        }


        #endregion

        #region Aufruf von Digital-Diagrammbildern


        public System.Windows.Visibility Gruppe1DigitalSichtbar
        {
            // Digital-diagram getters pass (true, true): the store-display status is required, and
            // only the six binary selectors count.
            get { return getGruppenVisibility(0, true, true); }
        }


        public System.Windows.Visibility Gruppe2DigitalSichtbar
        {
            get { return getGruppenVisibility(1, true, true); }
        }


        public System.Windows.Visibility Gruppe3DigitalSichtbar
        {
            get { return getGruppenVisibility(2, true, true); }
        }


        public System.Windows.Visibility Gruppe4DigitalSichtbar
        {
            get { return getGruppenVisibility(3, true, true); }
        }


        public System.Windows.Visibility Gruppe5DigitalSichtbar
        {
            get { return getGruppenVisibility(4, true, true); }
        }


        public System.Windows.Visibility Gruppe6DigitalSichtbar
        {
            get { return getGruppenVisibility(5, true, true); }
        }


        public System.Windows.Visibility Gruppe7DigitalSichtbar
        {
            get { return getGruppenVisibility(6, true, true); }
        }


        public System.Windows.Visibility Gruppe8DigitalSichtbar
        {
            get { return getGruppenVisibility(7, true, true); }
        }


        public System.Windows.Visibility Gruppe9DigitalSichtbar
        {
            get { return getGruppenVisibility(8, true, true); }
        }


        public System.Windows.Visibility Gruppe10DigitalSichtbar
        {
            get { return getGruppenVisibility(9, true, true); }
        }

        #endregion


        /// <summary>
        /// modelIndex is zero-based and must be 0 to 9 to address Models.
        /// </summary>
        public Visibility getGruppenVisibility(int modelIndex, bool onlyBinary, bool diagrammAnsicht)
        {
            TGruppeStatus grStatus = (TGruppeStatus)Models[modelIndex].GruppenStatus.iWert;
            bool gruppeAktiv = false;

            // Diagram views need exactly _granzeigespeichern, while status views accept any status
            // except _grabgeschaltet.
            if (diagrammAnsicht)
            {
                gruppeAktiv = grStatus == TGruppeStatus._granzeigespeichern;
            }
            else
            {
                gruppeAktiv = grStatus != TGruppeStatus._grabgeschaltet;
            }

            if (!gruppeAktiv)
            {
                return Visibility.Collapsed;

            }
            else
            { 
                // Kanäle der Gruppe durchlaufen
                // Die Kanalselektorwerte unter dem Binärkanalaspekt durchlaufen
                List<RenveniaIdWertPaar> chSels = new List<RenveniaIdWertPaar> {    Models[modelIndex].Binerkanal1Selektor,
                                                                          Models[modelIndex].Binerkanal2Selektor,
                                                                          Models[modelIndex].Binerkanal3Selektor,
                                                                          Models[modelIndex].Binerkanal4Selektor,
                                                                          Models[modelIndex].Binerkanal5Selektor,
                                                                          Models[modelIndex].Binerkanal6Selektor};
                // Binary selectors come first and the six analog selectors are appended, so up to
                // twelve are checked in that order.
                if (!onlyBinary)
                {
                    List<RenveniaIdWertPaar> chSelsA = new List<RenveniaIdWertPaar> {    Models[modelIndex].Analogkanal1Selektor,
                                                                          Models[modelIndex].Analogkanal2Selektor,
                                                                          Models[modelIndex].Analogkanal3Selektor,
                                                                          Models[modelIndex].Analogkanal4Selektor,
                                                                          Models[modelIndex].Analogkanal5Selektor,
                                                                          Models[modelIndex].Analogkanal6Selektor};
                    chSels.AddRange(chSelsA);

                }

                foreach (RenveniaIdWertPaar ySelektorWert in chSels)
                {
                    // Selectors with an invalid value are skipped and count neither as on nor as
                    // switched off.
                    if (ySelektorWert.WertIstGueltig)
                    {
                        // The first valid selector that is not switched off ends the search with
                        // Visible. If none qualifies, including when all are invalid, the result
                        // is Collapsed.
                        RenveniaSelektor ySel = new RenveniaSelektor(ySelektorWert.Wert);

                        // Sobald das erste Element nicht abgeschaltet ist -> Rausspringen
                        if (RenveniaSelektorAbgeschaltet.IsSelekorAbgeschaltet(ySel) == false)
                        {
                            return Visibility.Visible;
                        }
                    }
                }

                return Visibility.Collapsed;

            }
        }
        #endregion
        #region Datensammlung

        // Pflicht für Datenlistenanbieter
        public System.Collections.IEnumerable DatenListe
        {
            get
            {
                List<MenuEntry> datenListe = new List<MenuEntry>();

                foreach (MenuEntryData menuEntryData in m_MenuEntryData)
                {
                    // The position picks both the label source Models[position] and the one-based
                    // group number in the visibility name.
                    Int32 menuEntryIndex = m_MenuEntryData.IndexOf(menuEntryData);

                    MenuEntry menuEntry = new MenuEntry();
                    menuEntry.ButtonCommand = menuEntryData.buttonCommand; 

                    Binding b = new Binding(menuEntryData.bezeichnungsTextBindingPath);
                    b.Mode = BindingMode.OneWay;
                    b.Source = this.Models[menuEntryIndex];

                    menuEntry.SetBinding(MenuEntry.BezeichnungsTextProperty, b);

                    String sichtbarProp = "Gruppe" + (menuEntryIndex + 1).ToString();
   
                    // Example: position 0 with DiagrammPicture gives Gruppe1SichtbarDiagramm, with
                    // DigitalDiagrammPicture it gives Gruppe1DigitalSichtbar, and with any other
                    // value Gruppe1Sichtbar.
                    switch (BedienBild)
                    {
                        case OvBedienBild.DigitalDiagrammPicture:
                            sichtbarProp += "DigitalSichtbar";
                            break;
                        case OvBedienBild.DiagrammPicture:
                            sichtbarProp += "SichtbarDiagramm";
                            break;
                        default:
                            sichtbarProp += "Sichtbar";
                            break;
                    }

                    Binding bSichtbar = new Binding(sichtbarProp);
                    bSichtbar.Mode = BindingMode.OneWay;
                    // The visibility source is this view model, whose handler raises these names
                    // when the group's model changes.
                    bSichtbar.Source = this;

                    menuEntry.SetBinding(MenuEntry.VisibilityProperty, bSichtbar);

                    datenListe.Add(menuEntry);
                }

                return datenListe;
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


        public class DynamicOpenViewCommand : ICommand
        {
            #region Attribute
            private int m_Index;

            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Kept so Execute can read the owner's current BedienBild.
            /// </summary>
            GroupMenuViewModel m_GroupMenuViewModel;

            #endregion
            public DynamicOpenViewCommand(GroupMenuViewModel groupMenuViewModel, int index)
            {
                m_Index = index;
                m_GroupMenuViewModel = groupMenuViewModel;
            }

            public void Execute(object parameter)
            {

                // BedienBild is read when the button is pressed, not when the command is built, so
                // changing it redirects existing entries without recreating commands; a null
                // result queues nothing.
                ICommand dynOpenViewCommand = OpenViewCommandFactory.generate(m_GroupMenuViewModel.BedienBild, m_Index);

                if (dynOpenViewCommand != null)
                {
                    // Hinzufuegen in Command Queue
                    CommandProzessor.Instance.addCommand(dynOpenViewCommand);
                }
            }

            /// <summary>
            /// Always executable; Invalidate raises CanExecuteChanged only when handlers are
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


        #endregion


    }

}
