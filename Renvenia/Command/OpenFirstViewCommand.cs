using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Suche nach dem ersten Fenster nach dem Start
    /// </summary>
    public class OpenFirstViewCommand : OpenViewCommand
    {
        protected override FrameworkElement createNewView()
        {
            // Full window, so all other windows are closed first.
            return new SucheErstesFensterView();
        }
    }
}
