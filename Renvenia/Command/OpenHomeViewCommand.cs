using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Wartesicht, die zum Home-Bild des Gerätes wechselt
    /// </summary>
    public class OpenHomeViewCommand : OpenViewCommand
    {
        protected override FrameworkElement createNewView()
        {
            // Full window: every other window is closed before the waiting view appears.
            return new SwitchToHomePictureView();
        }
    }
}
