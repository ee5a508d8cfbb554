/*
 * Opens the detail view of one counter, passing it the index and the back command stored at
 * construction.
 */
using System.Windows;
using System.Windows.Input;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet die Detailansicht eines Zählers; der Zurück-Command führt zum Zählerbild
    /// </summary>
    public class OpenZaehlerDetailViewCommand : OpenViewCommand
    {
        private int m_Index;
        private ICommand m_ZurueckCommand;

        public OpenZaehlerDetailViewCommand(int index, ICommand zurueckCommand) : base()
        {
            m_Index = index;
            m_ZurueckCommand = zurueckCommand;
        }

        protected override FrameworkElement createNewView()
        {
            // The back command goes into the view's constructor, while Index is set by the object
            // initializer after that constructor has run.
            return new ZaehlerBildDetailView(m_ZurueckCommand) { Index = m_Index };
        }
    }
}
