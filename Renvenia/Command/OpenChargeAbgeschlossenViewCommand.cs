/*
 * Opens one completed batch. The index fixed at construction is set on each new
 * ChargenAbgeschlossenView, so every execution reopens the same batch.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Bild einer abgeschlossenen Charge
    /// </summary>
    public class OpenChargeAbgeschlossenViewCommand : OpenViewCommand
    {
        private int m_Index;

        public OpenChargeAbgeschlossenViewCommand(int index) : base()
        {
            m_Index = index;
        }

        protected override FrameworkElement createNewView()
        {
            return new ChargenAbgeschlossenView() { Index = m_Index };
        }
    }
}
