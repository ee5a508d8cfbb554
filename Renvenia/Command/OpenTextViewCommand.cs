/*
 * Opens a group's text picture. The index fixed at construction is set on each new TextBildView,
 * so every execution shows the same group.
 */
using System.Windows;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Textbild einer Gruppe
    /// </summary>
    public class OpenTextViewCommand : OpenViewCommand
    {
        private int m_Index;

        public OpenTextViewCommand(int index) : base()
        {
            m_Index = index;
        }

        protected override FrameworkElement createNewView()
        {
            return new TextBildView() { Index = m_Index };
        }
    }
}
