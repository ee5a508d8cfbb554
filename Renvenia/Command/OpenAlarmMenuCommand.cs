using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Alarm- und Ereignismenü
    /// </summary>
    public class OpenAlarmMenuCommand : OpenMenuCommand
    {
        /// <summary>
        /// As a menu it stacks over the open window and covers the previous menu.
        /// </summary>
        protected override FrameworkElement createNewView()
        {
            return new AlarmMenuView();
        }
    }
}
