using System.Windows;
using Renvenia.View;
using Renvenia.ViewModel;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Eingabe von Datum und Uhrzeit der Historie über dem Diagramm
    /// </summary>
    public class OpenDatumUhrzeitEingabeDialog : OpenOverlayViewCommand
    {
        private DiagramViewModel m_DiagramViewModel;

        public OpenDatumUhrzeitEingabeDialog(DiagramViewModel diagramViewModel) : base()
        {
            m_DiagramViewModel = diagramViewModel;
        }

        protected override FrameworkElement createNewView()
        {
            DatumUhrzeitEingebenDialog dialog = new DatumUhrzeitEingebenDialog();
            // The target view model is set before the dialog is added to the grid; as an overlay,
            // the diagram and its models stay open.
            dialog.setDestinationViewModel(m_DiagramViewModel);
            return dialog;
        }
    }
}
