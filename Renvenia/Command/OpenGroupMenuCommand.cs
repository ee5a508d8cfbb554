/*
 * Opens the group selection menu for one picture kind. The OvBedienBild fixed at construction goes
 * to each new GroupMenuView, and the menu base marks the previous top menu as covered.
 */
using System.Windows;
using Renvenia.View;
using Renvenia.RenveniaBasics;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet das Gruppenauswahlmenü für eine Bildart
    /// </summary>
    public class OpenGroupMenuCommand : OpenMenuCommand
    {
        private Bedienbild.OvBedienBild m_BedienBild;

        public OpenGroupMenuCommand(Bedienbild.OvBedienBild bedienBild) : base()
        {
            m_BedienBild = bedienBild;
        }

        protected override FrameworkElement createNewView()
        {
            return new GroupMenuView(m_BedienBild);
        }
    }
}
