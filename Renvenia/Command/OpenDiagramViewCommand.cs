/*
 * Opens a group's diagram and picks the view class from the diagram type given at construction,
 * together with the group index.
 */
using System.Windows;
using Renvenia.View;
using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Diagrammbild einer Gruppe in der am Gerät eingestellten Darstellung
    /// </summary>
    public class OpenDiagramViewCommand : OpenViewCommand
    {
        private int m_Index;
        private TDiagrammTyp m_DiagrammTyp;

        public OpenDiagramViewCommand(int index, TDiagrammTyp diagrammTyp) : base()
        {
            m_Index = index;
            m_DiagrammTyp = diagrammTyp;
        }

        protected override FrameworkElement createNewView()
        {
            // Only _horizontal selects the horizontal view; every other TDiagrammTyp value,
            // including an undefined one, falls through to the vertical view.
            if (m_DiagrammTyp == TDiagrammTyp._horizontal)
            {
                return new HorizontalDiagramView() { Index = m_Index };
            }
            return new VertikalDiagramView() { Index = m_Index };
        }
    }
}
