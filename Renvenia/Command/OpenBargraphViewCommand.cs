/*
 * Opens the bargraph picture of one group. The index fixed at construction is set on each new
 * BargraphView, so repeated executions show the same group.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Bargraphbild einer Gruppe
    /// </summary>
    public class OpenBargraphViewCommand : OpenViewCommand
    {
        private int m_Index;

        public OpenBargraphViewCommand(int index) : base()
        {
            m_Index = index;
        }

        protected override FrameworkElement createNewView()
        {
            return new BargraphView() { Index = m_Index };
        }
    }
}
