using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet den Hinweis, dass das gewünschte Fenster nicht vorhanden ist
    /// </summary>
    public class OpenWarningViewCommand : OpenViewCommand
    {
        /// <summary>
        /// Returns a new WarningView on every call; nothing is cached here.
        /// </summary>
        protected override FrameworkElement createNewView()
        {
            return new WarningView();
        }
    }
}
