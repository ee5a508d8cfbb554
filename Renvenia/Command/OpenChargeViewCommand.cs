using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Chargenbild einer Gruppe
    /// </summary>
    public class OpenChargeViewCommand : OpenViewCommand
    {
        private int m_Index;

        public OpenChargeViewCommand(int index) : base()
        {
            m_Index = index;
        }

        /// <summary>
        /// Erzeugt die View des Chargenbildes
        /// </summary>
        protected override System.Windows.FrameworkElement createNewView()
        {
            // Index is assigned after the ChargenView constructor has run, so the constructor
            // cannot use it.
            return new ChargenView() { Index = m_Index };
        }
    }
}
