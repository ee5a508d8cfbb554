using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Menü der abgeschlossenen Chargen
    /// </summary>
    public class OpenChargeAbgeschlossenMenuViewCommand : OpenMenuCommand
    {
        protected override FrameworkElement createNewView()
        {
            // As a menu it stacks over the open window and covers the previous menu.
            return new ChargenAbgeschlossenMenuView();
        }
    }
}
