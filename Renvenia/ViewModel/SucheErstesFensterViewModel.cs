/*
 * Decides which view opens first after a restart. A NavigationModel for the Ls600 module address
 * is registered for communication. On each model property change, the code checks whether every
 * property with a valid Id now carries a valid time stamp, and the start view is chosen the first
 * time that holds. The choice is either the picture shown before the last reset or the configured
 * view and index. It goes to a WindowSwitchPossibleViewModel, whose callback queues either that
 * view's open command or a warning view on the CommandProzessor.
 */
using System.ComponentModel;

using Renvenia.RenveniaBasics;
using Renvenia.Command;
using Renvenia.Model;

using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.ViewModel
{
    public class SucheErstesFensterViewModel : ViewModelBase
    {
        #region Variablen

        private NavigationModel m_NavigationsModel = null;
        /// <summary>
        /// Latched to true once all values have arrived, so the start view is chosen at most once
        /// per instance.
        /// </summary>
        private bool m_AlleWerteVorhanden = false;

        #endregion

        #region Main
        public SucheErstesFensterViewModel()
        {
            m_NavigationsModel = new NavigationModel(RenveniaDeviceModultabelle.ModulAdresseLs600);
            AddModelToKommunikation(m_NavigationsModel);
        }
        #endregion

        #region Getter
        public NavigationModel NavigationModel
        {
            get
            {
                return m_NavigationsModel;
            }
        }
        #endregion

        #region Callbackfunktionen

        protected override void ModelPropertyChangedRoutedEvent(object sender, PropertyChangedEventArgs e)
        {
            if (m_AlleWerteVorhanden == false)
            {
                bool allevorhanden = true;

            foreach (var property in  NavigationModel.PropertyDictionary)
            {
                // Properties with an invalid Id are skipped and never hold back the start.
                if(property.Value.Id.IsInvalid() == false)
                {
                    // A missing or invalid Stempel means the value has not arrived yet; one such
                    // property is enough to wait for the next change.
                    if(property.Value.Stempel == null || property.Value.Stempel.isValid == false)
                    {
                        allevorhanden = false;
                        break;
                    }
                }
            }
            if (allevorhanden == true)
            {
                   // The flag is set before opening, so later property changes do not start a
                   // second search.
                   m_AlleWerteVorhanden = true;
                   SucheUndOeffneErstesFenster();
            }
            }

        }

        private void SucheUndOeffneErstesFenster()
        {
            Bedienbild bild = null;
            TFktJaNein letzteAnzeige  = (TFktJaNein)NavigationModel.LetzteAnzeigeNachNeustart.iWert;
            // With the restore option on, the last picture before reset is used, falling back to
            // DiagrammPicture with index 0 when none is returned.
            if (letzteAnzeige == TFktJaNein._ja)
            {
                bild = LetztesBildVorResetHandler.leseLetztesBildVorReset();
                if( bild == null)
                {
                    bild = new Bedienbild(Bedienbild.OvBedienBild.DiagrammPicture, 0);
                }
            }
            else
            {
                TBedienBild bedienbild = (TBedienBild)NavigationModel.AnzeigeNachNeustart.iWert;
                // The configured index counts from one and the Bedienbild index from zero, so a
                // setting of 1 gives window index 0.
                int fensterIndex = NavigationModel.AnzeigeIndexNachNeustart.iWert - 1;
                bild = new Bedienbild(bedienbild, fensterIndex);
            }
            

            if (bild == null)
            {
                CommandProzessor.Instance.addCommand(new OpenWarningViewCommand());

            }
            else
            {
                // Opening waits for the switch check; delegateWindowSwitchPossibleResult is passed
                // as the callback that receives the picture and whether switching is possible.
                WindowSwitchPossibleViewModel viewmodel = new WindowSwitchPossibleViewModel(bild, delegateWindowSwitchPossibleResult);
            }
        }

        private void delegateWindowSwitchPossibleResult(Bedienbild bild , bool possible)
        {
            OpenViewCommand command;
            if (possible == true)
            {
                command = OpenViewCommandFactory.generate(bild);


            }
            else
            {
                
                // When the switch is refused, the warning view is queued instead of the requested
                // one.
                command = new OpenWarningViewCommand();
            }
            CommandProzessor.Instance.addCommand(command);
        }


        #endregion

        #region Wait Screen Getter und Setter
        public System.Windows.Media.Brush WaitScreenScreenColor
        {
            get
            { 
                // The wait screen background comes from the DebugColor brush.
                return SystemProvider.Instance.DebugColor;
            }
        }
        public System.Windows.Visibility WaitScreenTextVisibility
        {
            get
            {
                // The wait screen text is visible only while PC simulation is active; otherwise it
                // is collapsed.
                return SystemProvider.Instance.PcSimulationAktiv == true ?  System.Windows.Visibility.Visible :  System.Windows.Visibility.Collapsed;
 
            }
        }
        #endregion
    }
}
