/*
 * Opens one channel's detail in a group's text picture. Both indices and the back command are
 * captured at construction and passed to each new view.
 */
using System.Windows;
using System.Windows.Input;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Detailansicht eines Kanals im Textbild; der Zurück-Command führt zum aufrufenden Bild
    /// </summary>
    public class OpenTextDetailViewCommand : OpenViewCommand
    {
        private int m_GruppenIndex;
        private int m_KanalIndex;
        private ICommand m_ZurueckCommand;

        public OpenTextDetailViewCommand(int gruppenIndex, int kanalIndex, ICommand zurueckCommand) : base()
        {
            m_GruppenIndex = gruppenIndex;
            m_KanalIndex = kanalIndex;
            m_ZurueckCommand = zurueckCommand;
        }

        protected override FrameworkElement createNewView()
        {
            // The back command goes in through the constructor and the indices through the
            // initializer, so the indices are set only after the view's constructor has run.
            return new TextBildDetailView(m_ZurueckCommand) { GruppenIndex = m_GruppenIndex, KanalIndex = m_KanalIndex };
        }
    }
}
