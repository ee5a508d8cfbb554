/*
 * Builds the zoom-factor dialog as an overlay and links it to the diagram view model given at
 * construction.
 */
using System.Windows;
using Renvenia.View;
using Renvenia.ViewModel;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Auswahl des Zoomfaktors der Historie über dem Diagramm
    /// </summary>
    public class OpenZoomFaktorDialog : OpenOverlayViewCommand
    {
        private DiagramViewModel m_DiagramViewModel;

        public OpenZoomFaktorDialog(DiagramViewModel diagramViewModel) : base()
        {
            m_DiagramViewModel = diagramViewModel;
        }

        protected override FrameworkElement createNewView()
        {
            ZoomFaktorDialog dialog = new ZoomFaktorDialog();
            // Each newly built dialog is pointed at the same stored DiagramViewModel before it is
            // returned, so every dialog instance acts on that one view model.
            dialog.setDestinationViewModel(m_DiagramViewModel);
            return dialog;
        }
    }
}
