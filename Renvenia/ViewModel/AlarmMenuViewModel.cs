/*
 * Backs the alarm and event menu. An AlarmMenuModel for the LS600 module is registered for
 * communication, and two fixed entries each describe an icon, a command and a binding path.
 * DatenListe turns these descriptions into MenuEntry controls whose caption is bound one-way to
 * the model, so the captions follow the values the model receives.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Renvenia.Command;
using Renvenia.RenveniaBasics;
using Renvenia.Model;
using Renvenia.View;
using System;


namespace Renvenia.ViewModel
{
    public class AlarmMenuViewModel : ViewModelBase
    {
        /// <summary>
        /// private Variable für die Eigenschaft Model
        /// </summary>
        private AlarmMenuModel m_Model;

        /// <summary>
        /// Eigenschaft Model: AlarmMenuModel
        /// </summary>
        public AlarmMenuModel Model
        {
            get
            {
                return m_Model;
            }
        }

        /// <summary>
        /// Liste mit den Einträgen im Alarm- und Eventmenu
        /// </summary>
        private List<MenuEntryData> m_MenuEntryData = new List<MenuEntryData>();


        /// <summary>
        /// Registration through AddModelToKommunikation is skipped in the designer, so there the
        /// model receives no data.
        /// </summary>
        public AlarmMenuViewModel()
        {
            // Auswahl des Moduls (Analogmodul, Eingangsmodul, o.t. Meldemodul, etc.) 
            m_Model = new AlarmMenuModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

            // das Model dem Kommunikationsmodell übergeben
            AddModelToKommunikation(m_Model);

            //menüpunkte
            m_MenuEntryData.Add(new MenuEntryData
            {
                bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/AlarmRPW.png", UriKind.Relative),
                buttonCommand = new OpenAlarmViewCommand(),
                bezeichnungsTextBindingPath = "Alarmliste.Wert"
            });

            // The order of adding defines the menu order: alarm list first, event list second.
            m_MenuEntryData.Add(new MenuEntryData
            {
                bitmapSource = new Uri("/Ls600OnlineVisualisierung;component/Ressourcen/EventRPW.png", UriKind.Relative),
                buttonCommand = new OpenEventViewCommand(),
                bezeichnungsTextBindingPath = "Ereignisliste.Wert"
            });
        }

        /// <summary>
        /// Builds new MenuEntry controls and bindings on every read, so each caller gets its own
        /// set.
        /// </summary>
        public IEnumerable DatenListe
        {
            get
            {
                List<MenuEntry> liste = new List<MenuEntry>();

                foreach (MenuEntryData singleEntryData in m_MenuEntryData)
                {
                    int index = m_MenuEntryData.IndexOf(singleEntryData);

                    MenuEntry singleEntry = new MenuEntry();

                    //vording bild
                    singleEntry.BitmapSource = new BitmapImage(singleEntryData.bitmapSource);

                    //button eigentschaften
                    singleEntry.ButtonCommand = singleEntryData.buttonCommand;
                    // The path is resolved against Model; for example Alarmliste.Wert reads the
                    // Wert member of the model's Alarmliste property.
                    Binding myBindingBezeichnungsText = new Binding(singleEntryData.bezeichnungsTextBindingPath);
                    myBindingBezeichnungsText.Mode = BindingMode.OneWay;
                    myBindingBezeichnungsText.Source = this.Model;
                    singleEntry.SetBinding(MenuEntry.BezeichnungsTextProperty, myBindingBezeichnungsText);

                    liste.Add(singleEntry);
                }

                return liste;
            }
        }

        #region private Klassen

        /// <summary>
        /// Plain description of one entry; because the path defaults to empty, an entry without a
        /// path binds to the model itself.
        /// </summary>
        private class MenuEntryData
        {
            public System.Uri bitmapSource;

            public ICommand buttonCommand;

            public String bezeichnungsTextBindingPath = "";
        }

        #endregion
    }
}
