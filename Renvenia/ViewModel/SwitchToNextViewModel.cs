/*
 * Acts as a waiting screen that opens the next available picture of the same type as
 * aktuellesBild. The constructor subscribes to every group navigation model and to the process
 * picture navigation model. Each change checks whether all of them report valid values. The first
 * time they do, the handler unsubscribes and runs SwitchToNextView once. That method steps
 * cyclically through the indices using the visibility logic of the held menu view models, then
 * queues an open command. If no command results, it queues a warning view instead.
 */
namespace Renvenia.ViewModel
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;

    using Renvenia.Command;
    using Renvenia.RenveniaBasics;
    using Renvenia.Model;
    using Renvenia.View;

    public class SwitchToNextViewModel : ViewModelBase
    {
        /// <summary>
        /// Must be set before the awaited data becomes complete, because SwitchToNextView reads its
        /// type and index. Index is expected to be within the picture range of that type.
        /// </summary>
        private Bedienbild _aktuellesBild;
        public Bedienbild aktuellesBild
        {
            get { return _aktuellesBild; }
            set { _aktuellesBild = value; }
        }

        /// <summary>
        /// These menu view models are held only to query their visibility of each picture. The
        /// readiness check waits only for the group and process picture models, not for the two
        /// Chargen models.
        /// </summary>
        private GroupMenuViewModel m_GroupViewModel = new GroupMenuViewModel();
        private ProzessbildMenuViewModel m_ProzessbildViewModel = new ProzessbildMenuViewModel();
        private ChargenMenuViewModel m_ChargenMenuViewModel = new ChargenMenuViewModel();
        private ChargenAbgeschlossenMenuViewModel m_ChargenAbgeschlossenMenuViewModel = new ChargenAbgeschlossenMenuViewModel();

        /// <summary>
        /// Ensures the switch happens once, even if further change events are already queued.
        /// </summary>
        private bool m_bAlleDatenVorhanden = false;

        public SwitchToNextViewModel()
        {
            // die Ansichtsobjekte müssen um den PropertyChanged-Handler erweitert werden, damit registriert werden kann, wenn
            // die Daten der PropertyModels eintreffen.
            foreach (GruppenNavigationModel singleModel in m_GroupViewModel.Models)
            {
                // Every group model reports to the same handler, so whichever model completes the
                // data last triggers the switch.
                singleModel.PropertyChanged += new PropertyChangedEventHandler(m_GroupViewModel_PropertyChanged);
            }
            m_ProzessbildViewModel.ProzessbildModel.PropertyChanged += new PropertyChangedEventHandler(m_GroupViewModel_PropertyChanged);
        }

        /// <summary>
        /// Die Methode prüft, ob alle nötigen Parameter auf der Seite vorhanden sind, bevor eine Umschaltung stattfinden kann
        /// </summary>
        /// <param name="sender">Absender der Nachricht</param>
        /// <param name="e">Eventargs mit den Daten die geändert wurden</param>
        private void m_GroupViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler returns at the first model that is still incomplete and waits for the
            // next change event.
            if (!m_bAlleDatenVorhanden)
            {
                foreach (GruppenNavigationModel singleModel in m_GroupViewModel.Models)
                {
                    if (!singleModel.AllValuesValid)
                    {
                        return;                     // es werden nicht alle nötigen Parameter angezeigt
                    }
                }

                if (!m_ProzessbildViewModel.ProzessbildModel.AllValuesValid)
                {
                    return;                     // es werden nicht alle nötigen Parameter angezeigt
                }

                // The flag is set before unsubscribing and switching, so a change raised during
                // the switch cannot run it a second time.
                m_bAlleDatenVorhanden = true;

                foreach (GruppenNavigationModel singleModel in m_GroupViewModel.Models)
                {
                    // Removing works with a new delegate instance because delegates compare equal
                    // when their target and method match.
                    singleModel.PropertyChanged -= new PropertyChangedEventHandler(m_GroupViewModel_PropertyChanged);
                }
                m_ProzessbildViewModel.ProzessbildModel.PropertyChanged -= new PropertyChangedEventHandler(m_GroupViewModel_PropertyChanged);

                SwitchToNextView();
            }
        }

        private void SwitchToNextView()
        {
            ICommand cmd = null;
            // These five picture types share one search over ten indices. They differ only in the
            // arguments passed to getGruppenVisibility.
            if (( aktuellesBild.Typ == Bedienbild.OvBedienBild.DiagrammPicture) ||
                 (aktuellesBild.Typ == Bedienbild.OvBedienBild.DigitalDiagrammPicture) ||
                 (aktuellesBild.Typ == Bedienbild.OvBedienBild.BargraphPicture) ||
                 (aktuellesBild.Typ == Bedienbild.OvBedienBild.TextPicture) ||
                 (aktuellesBild.Typ == Bedienbild.OvBedienBild.StatistikPicture)
               )
            {
                // bei den diagrammbildern: zyklisches umschalten über die 10 Bilder
                // sind nur die kanäle eines Diagrammbildes disabled, wird das nächste Diagrammbild genommen
                // sind alle Kanäle jedes Diagrammbild disabled, dann wird das aktuelle Bild aktualisiert

                int newBildIndex = aktuellesBild.Index + 1;
                // The search starts one past the current index. For example, from index 3 with
                // picture 4 hidden and 5 visible, it stops at 5. From 9 it wraps to 0. If no other
                // picture is visible, it returns to the current index and reopens that picture.
                while (newBildIndex != aktuellesBild.Index)
                {
                    if (newBildIndex >= 10)
                    {
                        newBildIndex = 0;
                    }

                    // This second check is needed after wrapping. With a current index of 0, the
                    // while condition sees 10, and only this check stops the search once the index
                    // wraps back to 0.
                    if (newBildIndex == aktuellesBild.Index)
                    {
                        break;
                    }

                    // Digital diagram uses (true, true), diagram uses (false, true), and bargraph,
                    // text and statistics use (false, false).
                    if (aktuellesBild.Typ == Bedienbild.OvBedienBild.DigitalDiagrammPicture)
                    {
                        if (m_GroupViewModel.getGruppenVisibility(newBildIndex, true, true) == Visibility.Visible)
                        {
                            break;
                        }
                    }
                    else if (aktuellesBild.Typ == Bedienbild.OvBedienBild.DiagrammPicture)
                    {
                        if (m_GroupViewModel.getGruppenVisibility(newBildIndex, false, true) == Visibility.Visible)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (m_GroupViewModel.getGruppenVisibility(newBildIndex, false, false) == Visibility.Visible)
                        {
                            break;
                        }
                    }
                    newBildIndex++;
                }
                // The factory may return null; the check below then queues the warning view
                // instead.
                cmd = OpenViewCommandFactory.generate(aktuellesBild.Typ, newBildIndex);
            }
            else if((aktuellesBild.Typ == Bedienbild.OvBedienBild.ProcessPicture)) 
            {
                // Prozessbilder: zyklisches umschalten über die 10 Bilder aber nur zu den gültigen Bildern
                int newBildIndex = aktuellesBild.Index+1;
                // Same cyclic search over ten process pictures, where a picture qualifies when its
                // active flag is set.
                while (newBildIndex != aktuellesBild.Index)
                {
                    if (newBildIndex >= 10)
                    {
                        newBildIndex = 0;
                    }

                    if (newBildIndex == aktuellesBild.Index)
                    {
                        break;
                    }

                    if (m_ProzessbildViewModel.getProzessbildVisibility(newBildIndex) == Visibility.Visible)
                    {
                        break;
                    }

                    newBildIndex++;
                }
                cmd = OpenViewCommandFactory.generate(aktuellesBild.Typ, newBildIndex);
            }
            else if( aktuellesBild.Typ == Bedienbild.OvBedienBild.ChargenPicture)
            {
                // Chargenbilder: zyklisches umschalten über die 5 Bilder aber nur zu den gültigen Bildern
                int newBildIndex = aktuellesBild.Index + 1;
                // Same cyclic search, but over five batch pictures, so the index wraps at 5.
                while (newBildIndex != aktuellesBild.Index)
                {
                    if (newBildIndex >= 5)
                    {
                        newBildIndex = 0;
                    }

                    if (newBildIndex == aktuellesBild.Index)
                    {
                        break;
                    }

                    if (m_ChargenMenuViewModel.getChargenBildVisibility(newBildIndex) == Visibility.Visible)
                    {
                        break;
                    }

                    newBildIndex++;
                }
                cmd = OpenViewCommandFactory.generate(aktuellesBild.Typ, newBildIndex);
            }
            else if (aktuellesBild.Typ == Bedienbild.OvBedienBild.ChargenAbgeschlossenPicture)
            {
                // Chargenbilder: zyklisches umschalten über die 5 Bilder aber nur zu den gültigen Bildern
                int newBildIndex = aktuellesBild.Index + 1;
                // Same five-index search, using the visibility of the completed-batch menu.
                while (newBildIndex != aktuellesBild.Index)
                {
                    if (newBildIndex >= 5)
                    {
                        newBildIndex = 0;
                    }

                    if (newBildIndex == aktuellesBild.Index)
                    {
                        break;
                    }

                    if (m_ChargenAbgeschlossenMenuViewModel.getChargenBildVisibility(newBildIndex) == Visibility.Visible)
                    {
                        break;
                    }

                    newBildIndex++;
                }
                cmd = OpenViewCommandFactory.generate(aktuellesBild.Typ, newBildIndex);
            }

            // A picture type not handled above leaves cmd null, and so does a null result from the
            // factory. Both cases lead to the warning view.
            if (cmd != null)
            {
                CommandProzessor.Instance.addCommand(cmd);
            }
            else
            {
                // wenn es kein Command gibt, muss die Anzeige im Backoffice eingestellt werden...
                CommandProzessor.Instance.addCommand(new OpenWarningViewCommand());
            }
        }

        /// <summary>
        /// Background color of the waiting screen, taken from the system provider.
        /// </summary>
        public Brush WaitScreenScreenColor
        {
            get { return SystemProvider.Instance.DebugColor; }
        }

        /// <summary>
        /// Shows the waiting text only while PC simulation is active.
        /// </summary>
        public Visibility WaitScreenTextVisibility
        {
            get
            {
                return SystemProvider.Instance.PcSimulationAktiv ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
