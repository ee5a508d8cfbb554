/*
 * Opens the event list through the overlay path, whose Execute calls only openWindow; DatenQuelle
 * makes the shared AlarmEventListView show events, not alarms.
 */
using System.Windows;
using Renvenia.View;
using Renvenia.ViewModel;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Ereignisliste über dem Fenster
    /// </summary>
    public class OpenEventViewCommand : OpenOverlayViewCommand
    {
        protected override FrameworkElement createNewView()
        {
            return new AlarmEventListView() { DatenQuelle = AlarmEventViewModel.DatenQuellenBeschreibung.EventListe };
        }
    }
}
