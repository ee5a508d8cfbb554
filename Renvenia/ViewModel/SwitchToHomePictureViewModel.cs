namespace Renvenia.ViewModel
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using static Extern.KonfigSystemIO.SystemIO;

    using Renvenia.Command;
    using Renvenia.RenveniaBasics;
    using Renvenia.Model;
    using Renvenia.View;

    /// <summary>
    /// At start, switches once to the configured home picture, as soon as all group navigation data
    /// and home button parameters are present.
    /// </summary>
    public class SwitchToHomePictureViewModel : ViewModelBase
    {
        private GroupMenuViewModel m_GroupViewModel = new GroupMenuViewModel();

        private HomeButtonModel m_HomeButtonModel = new HomeButtonModel(RenveniaDeviceModultabelle.ModulAdresseLs600);

        private bool m_bAlleDatenVorhanden = false;


        public SwitchToHomePictureViewModel()
        {
            // Changes of the group menu view model run through the same completeness check as
            // changes of the registered model.
            m_GroupViewModel.PropertyChanged += new PropertyChangedEventHandler(ModelPropertyChanged);

            // Parameter für die Festlegung des HomePictures abrufen (Funktionen An/Aus, Bildtyp und Bildnummer)
            AddModelToKommunikation(m_HomeButtonModel);
        }

        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            ModelPropertyChanged(sender, e);
        }

        /// <summary>
        /// Die Methode prüft, ob alle nötigen Parameter auf der Seite vorhanden sind, bevor eine Umschaltung stattfinden kann
        /// </summary>
        /// <param name="sender">Absender der Nachricht</param>
        /// <param name="e">Eventargs mit den Daten die geändert wurden</param>
        private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Once the flag is set, further notifications are ignored, so the switch is attempted
            // at most once.
            if (!m_bAlleDatenVorhanden)
            {
                foreach (GruppenNavigationModel singleModel in m_GroupViewModel.Models)
                {
                    foreach (KeyValuePair<string, RenveniaIdWertPaar> kvp in singleModel.PropertyDictionary)
                    {
                        if (!kvp.Value.Id.IsInvalid())
                        {
                            // für alle gültigen Ids die sich in einem Model befinden, wird jetzt ein Datum <> null verlangt.
                            if (kvp.Value.Stempel == null)
                            {
                                // Returning leaves the flag false, so the next notification
                                // repeats the full check.
                                return;                     // es werden nicht alle nötigen Parameter angezeigt
                            }
                            else if (!kvp.Value.Stempel.isValid)
                            {
                                return;                     // es werden nicht alle nötigen Parameter angezeigt
                            }
                        }
                    }
                }

                foreach (KeyValuePair<string, RenveniaIdWertPaar> kvp in m_HomeButtonModel.PropertyDictionary)
                {
                    if (!kvp.Value.Id.IsInvalid())
                    {
                        // für alle gültigen Ids die sich in einem Model befinden, wird jetzt ein Datum <> null verlangt.
                        if (kvp.Value.Stempel == null)
                        {
                            return;                     // es werden nicht alle nötigen Parameter angezeigt
                        }
                        else if (!kvp.Value.Stempel.isValid)
                        {
                            return;                     // es werden nicht alle nötigen Parameter angezeigt
                        }
                    }
                }

                // The flag is set before switching. If the home button is off, nothing opens and
                // no later attempt follows.
                m_bAlleDatenVorhanden = true;
                SwitchToHomeView();
            }
        }

        private void SwitchToHomeView()
        {
            ICommand cmd = null;
            
            TFktJaNein jaNein = (TFktJaNein)m_HomeButtonModel.HomeButtonAktiv.iWert;
            if (TFktJaNein._ja == jaNein)
            {
                TBedienBild bildTyp = (TBedienBild)m_HomeButtonModel.HomeButtonAnsicht.iWert;
                // The parameter counts from 1 and the picture index from 0, so a stored 3 means
                // index 2.
                int bildIndex = (m_HomeButtonModel.HomeButtonAnsichtIndex.iWert - 1);
                Bedienbild bild = new Bedienbild(bildTyp, bildIndex);
                cmd = OpenViewCommandFactory.generate(bild);
                
                // The command is queued only in delegateWindowSwitchPossibleResult, once the check
                // has answered.
                new WindowSwitchPossibleViewModel(bild, delegateWindowSwitchPossibleResult);
            }
        }

        /// <summary>
        /// Queues the target view when the switch is possible, otherwise the warning view.
        /// </summary>
        private void delegateWindowSwitchPossibleResult(Bedienbild bild, bool possible)
        {
            OpenViewCommand cmd;
            if (possible == true)
            {
                cmd = OpenViewCommandFactory.generate(bild);
            }
            else
            {
                cmd = new OpenWarningViewCommand();
            }
            Renvenia.Command.CommandProzessor.Instance.addCommand(cmd);
        }

        public Brush WaitScreenScreenColor
        {
            get { return SystemProvider.Instance.DebugColor; }
        }

        public Visibility WaitScreenTextVisibility
        {
            get
            {
                return SystemProvider.Instance.PcSimulationAktiv ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
