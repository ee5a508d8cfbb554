/*
 * Opens the alarm list through the overlay path, whose Execute calls only openWindow; DatenQuelle
 * makes the shared AlarmEventListView show alarms, not events.
 */
using System.Windows;
using Renvenia.View;
using Renvenia.ViewModel;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Alarmliste über dem Fenster
    /// </summary>
    public class OpenAlarmViewCommand : OpenOverlayViewCommand
    {
        protected override FrameworkElement createNewView()
        {
            return new AlarmEventListView() { DatenQuelle = AlarmEventViewModel.DatenQuellenBeschreibung.AlarmListe };
        }
    }
}
