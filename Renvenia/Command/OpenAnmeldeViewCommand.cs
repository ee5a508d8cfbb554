using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Anmeldung (Benutzername und Passwort)
    /// </summary>
    public class OpenAnmeldeViewCommand : OpenViewCommand
    {
        /// <summary>
        /// Full window, so all other windows are closed first.
        /// </summary>
        protected override FrameworkElement createNewView()
        {
            return new AnmeldungView();
        }
    }
}
