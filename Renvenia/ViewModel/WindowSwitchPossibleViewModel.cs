/*
 * Decides whether a requested operator screen (Bedienbild) may be shown, and reports the answer
 * once through a callback. The constructor subscribes one handler to PropertyChanged on every
 * group navigation model, the process-picture model and the display-menu model. Each change
 * re-checks whether all of them report valid values. The first time they do, the handler
 * unsubscribes and runs CheckWindowSwitch. That method maps the screen type to a visibility or
 * yes/no setting from those models, passes the result to the delegate and then drops the delegate.
 * Two properties give a wait screen its colour and text visibility from SystemProvider.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Renvenia.Model;
using Renvenia.RenveniaBasics;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Media;
using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.ViewModel
{
    public class WindowSwitchPossibleViewModel : ViewModelBase
    {
        public delegate void delegateWindowSwitchPossibleResult(Renvenia.RenveniaBasics.Bedienbild bild, bool possible);
        /// <summary>
        /// Receives the screen and the verdict; CheckWindowSwitch invokes it and then sets it back
        /// to null.
        /// </summary>
        private delegateWindowSwitchPossibleResult m_DelegateWindowSwitchPossibleResult = null;

        private Renvenia.RenveniaBasics.Bedienbild m_Bedienbild;
        private GroupMenuViewModel m_GroupViewModel = new GroupMenuViewModel();
        private ProzessbildMenuViewModel m_ProzessbildViewModel = new ProzessbildMenuViewModel();
        private AnzeigeMenuViewModel m_AnzeigeMenuViewModel = new AnzeigeMenuViewModel();
        /// <summary>
        /// Latch: once all models have been found valid, ModelPropertyChanged does nothing more,
        /// even if an event is still delivered.
        /// </summary>
        private bool m_bAlleDatenVorhanden = false;

        public WindowSwitchPossibleViewModel(Renvenia.RenveniaBasics.Bedienbild bild, delegateWindowSwitchPossibleResult resultDelegate)
        {
            m_Bedienbild = bild;
            m_DelegateWindowSwitchPossibleResult = resultDelegate;

            // The same handler serves all three model sources, so a change in any one of them
            // triggers the full validity check.
            foreach (GruppenNavigationModel model in m_GroupViewModel.Models)
            {
                model.PropertyChanged += new PropertyChangedEventHandler(ModelPropertyChanged);
            }

            m_ProzessbildViewModel.ProzessbildModel.PropertyChanged += new PropertyChangedEventHandler(ModelPropertyChanged);

            m_AnzeigeMenuViewModel.Model.PropertyChanged += new PropertyChangedEventHandler(ModelPropertyChanged);
        }

        void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any single model without valid values returns early and waits for the next change.
            // For example, with three group models of which two are valid, nothing happens yet.
            if (!m_bAlleDatenVorhanden)
            {
                foreach (GruppenNavigationModel model in m_GroupViewModel.Models)
                {
                    if (!model.AllValuesValid)
                        return;
                }
                if (!m_ProzessbildViewModel.ProzessbildModel.AllValuesValid)
                    return;
                if (!m_AnzeigeMenuViewModel.Model.AllValuesValid)
                    return;

                m_bAlleDatenVorhanden = true;

                foreach (GruppenNavigationModel model in m_GroupViewModel.Models)
                {
                    // Removing a newly created handler still detaches the original, because
                    // delegate equality compares target and method.
                    model.PropertyChanged -= new PropertyChangedEventHandler(ModelPropertyChanged);
                }
                m_ProzessbildViewModel.ProzessbildModel.PropertyChanged -= new PropertyChangedEventHandler(ModelPropertyChanged);
                m_AnzeigeMenuViewModel.Model.PropertyChanged -= new PropertyChangedEventHandler(ModelPropertyChanged);

                // Runs only after the latch is set and the handlers are removed, so the result is
                // computed from one consistent snapshot.
                CheckWindowSwitch();
            }
        }

        private void CheckWindowSwitch()
        {
            bool bSwitchOK = false;
            // Screen types not listed below leave bSwitchOK false, so the switch is reported as
            // not possible.
            switch (m_Bedienbild.Typ)
            {
                case Bedienbild.OvBedienBild.DiagrammPicture:
                    // The flag pair passed to getGruppenVisibility differs by type: (false, true)
                    // here, (false, false) for bargraph and text, and (true, true) for digital
                    // diagrams.
                    if (m_GroupViewModel.getGruppenVisibility(m_Bedienbild.Index, false, true) == Visibility.Visible)
                    {
                        bSwitchOK = true;
                    }
                    break;
                case Bedienbild.OvBedienBild.BargraphPicture:
                case Bedienbild.OvBedienBild.TextPicture:
                    if (m_GroupViewModel.getGruppenVisibility(m_Bedienbild.Index, false, false) == Visibility.Visible)
                    {
                        bSwitchOK = true;
                    }
                    break;
                case Bedienbild.OvBedienBild.DigitalDiagrammPicture:
                    if (m_GroupViewModel.getGruppenVisibility(m_Bedienbild.Index, true, true) == Visibility.Visible)
                    {
                        bSwitchOK = true;
                    }
                    break;
                case Bedienbild.OvBedienBild.ProcessPicture:
                    if (m_ProzessbildViewModel.getProzessbildVisibility(m_Bedienbild.Index) == Visibility.Visible)
                    {
                        bSwitchOK = true;
                    }
                    break;
                case Bedienbild.OvBedienBild.ChargenPicture:
                case Bedienbild.OvBedienBild.ChargenAbgeschlossenPicture:
                    // Both batch screens depend only on the ChargenbildAnzeigen display setting
                    // being _ja.
                    if (m_AnzeigeMenuViewModel.ChargenbildAnzeigen == TFktJaNein._ja)
                    {
                        bSwitchOK = true;
                    }
                    break;
                case Bedienbild.OvBedienBild.ZaehlerPicture:
                    if (m_AnzeigeMenuViewModel.ZaehlerIntegratorenAnzeigen == TFktJaNein._ja)
                    {
                        bSwitchOK = true;
                    }
                    break;
                // These screens are allowed without consulting any model.
                case Bedienbild.OvBedienBild.StartUpFenster:
                case Bedienbild.OvBedienBild.PasswortAbfragefenster:
                case Bedienbild.OvBedienBild.FirstPictureAfterReset:
                case Bedienbild.OvBedienBild.LastPicture:
                case Bedienbild.OvBedienBild.AlarmList:
                case Bedienbild.OvBedienBild.EventList:
                    bSwitchOK = true;
                    break;
            }
            // Invoked exactly once per instance, from the first point at which all data is valid.
            m_DelegateWindowSwitchPossibleResult(m_Bedienbild, bSwitchOK);
            m_DelegateWindowSwitchPossibleResult = null;
        }


        public System.Windows.Media.Brush WaitScreenScreenColor
        {
            get
            {
                // The wait screen background uses the shared DebugColor from SystemProvider.
                return SystemProvider.Instance.DebugColor;
            }
        }

        public System.Windows.Visibility WaitScreenTextVisibility
        {
            get
            {
                // The wait text is shown only while PC simulation is active; otherwise it is
                // collapsed and takes no layout space.
                return SystemProvider.Instance.PcSimulationAktiv ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
    }
}
