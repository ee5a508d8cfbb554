/*
 * Opens a group's digital diagram and picks the view class from the diagram type given at
 * construction, together with the group index.
 */
using System.Windows;
using Renvenia.View;
using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Digitaldiagrammbild einer Gruppe in der am Gerät eingestellten Darstellung
    /// </summary>
    public class OpenDigitalDiagramViewCommand : OpenViewCommand
    {
        private int m_Index;
        private TDiagrammTyp m_DiagrammTyp;

        public OpenDigitalDiagramViewCommand(int index, TDiagrammTyp diagrammTyp) : base()
        {
            m_Index = index;
            m_DiagrammTyp = diagrammTyp;
        }

        protected override FrameworkElement createNewView()
        {
            // Only _horizontal selects the horizontal digital view; every other TDiagrammTyp
            // value, including an undefined one, falls through to the vertical digital view.
            if (m_DiagrammTyp == TDiagrammTyp._horizontal)
            {
                return new HorizontalDigitalDiagramView() { Index = m_Index };
            }
            return new VertikalDigitalDiagramView() { Index = m_Index };
        }
    }
}
