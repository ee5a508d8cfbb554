/*
 * Reuses OpenViewCommand with no view to create, so executing it only clears the layout grid via
 * closeAllWindows.
 */
using Renvenia.RenveniaBasics;
using System.Windows.Controls;

namespace Renvenia.Command
{
    public class CloseAllViewsCommand : OpenViewCommand
    {
        public CloseAllViewsCommand() : base() { }
        protected override System.Windows.FrameworkElement createNewView()
        {
            return null;
        }
    }
}
