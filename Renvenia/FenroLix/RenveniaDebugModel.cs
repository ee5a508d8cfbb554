/*
 * A plain element whose Visibility serves as the shown or hidden state of the debug view; it
 * starts collapsed.
 */
using System.Windows.Automation.Provider;
using System.Windows;

namespace Renvenia.FenroLix
{
    public class RenveniaDebugModel : FrameworkElement
    {
        public RenveniaDebugModel()
        {
            this.Visibility = Visibility.Collapsed;
        }
    }
}
