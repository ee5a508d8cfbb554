/*
 * Opens one process picture. The index fixed at construction is set on each new ProzessbildView,
 * so repeated executions open the same picture.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet ein Prozessbild
    /// </summary>
    public class OpenProzessbildViewCommand : OpenViewCommand
    {
        private int m_Index;

        public OpenProzessbildViewCommand(int index) : base()
        {
            m_Index = index;
        }

        protected override FrameworkElement createNewView()
        {
            return new ProzessbildView() { Index = m_Index };
        }
    }
}
