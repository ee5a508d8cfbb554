using System.Windows;
using Renvenia.View;
using Renvenia.ViewModel;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Wartesicht, die die Darstellung (vertikal/horizontal) des Diagrammbildes liest und dann das Diagramm öffnet
    /// </summary>
    public class OpenDiagrammAusrichtungAuswahlViewCommand : OpenViewCommand
    {
        private int m_Index;
        private DiagrammAusrichtungAuswahlViewModel.DiagrammArt m_DiagrammArt;

        public OpenDiagrammAusrichtungAuswahlViewCommand(int index, DiagrammAusrichtungAuswahlViewModel.DiagrammArt diagrammArt) : base()
        {
            m_Index = index;
            m_DiagrammArt = diagrammArt;
        }

        /// <summary>
        /// Opens the waiting view, not the diagram; index and DiagrammArt go to its constructor,
        /// and the diagram is opened from there.
        /// </summary>
        protected override FrameworkElement createNewView()
        {
            return new DiagrammAusrichtungAuswahlView(m_Index, m_DiagrammArt);
        }
    }
}
