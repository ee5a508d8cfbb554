using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Kommentareingabe über dem Fenster
    /// </summary>
    public class OpenKommentareingabeDialog : OpenOverlayViewCommand
    {
        protected override FrameworkElement createNewView()
        {
            // Overlay, so the model queue is not cleared when it opens.
            return new KommentarEingebenDialog();
        }
    }
}
