/*
 * Opens the process-picture menu: the menu base marks the current top menu as covered and adds
 * this view to the layout grid.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Prozessbildmenü
    /// </summary>
    public class OpenProzessbildMenuCommand : OpenMenuCommand
    {
        protected override FrameworkElement createNewView()
        {
            return new ProzessbildMenuView();
        }
    }
}
