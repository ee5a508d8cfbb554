/*
 * Opens the display menu: the menu base marks the current top menu as covered and adds this view
 * to the layout grid.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Anzeigemenü
    /// </summary>
    public class OpenAnzeigeMenuCommand : OpenMenuCommand
    {
        protected override FrameworkElement createNewView()
        {
            return new AnzeigeMenuView();
        }
    }
}
