/*
 * createNewView returns a new ZaehlerBildView on every call, and the command keeps no state of its
 * own.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Zähler-/Integratorenbild
    /// </summary>
    public class OpenZaehlerViewCommand : OpenViewCommand
    {
        protected override FrameworkElement createNewView()
        {
            return new ZaehlerBildView();
        }
    }
}
