using System.Linq;
using System.Windows.Controls;
using Renvenia.View;

namespace Renvenia.Command
{
    /// <summary>
    /// Öffnet ein Menü über dem Fenster. Das Fenster bleibt offen, das bisher oberste Menü
    /// wird verdeckt (CloseTopMenuCommand deckt es wieder auf).
    /// </summary>
    public abstract class OpenMenuCommand : OpenViewCommand
    {
        /// <summary>
        /// Nothing is removed and the model queue is kept; only the last menu child, the topmost
        /// one, is marked covered.
        /// </summary>
        protected override void closeAllWindows()
        {
            Grid LayoutElement = MainLayoutRoot;
            if (LayoutElement != null)
            {
                IMenuTyp TopMenu = LayoutElement.Children.OfType<IMenuTyp>().LastOrDefault();
                if (TopMenu != null)
                {
                    TopMenu.MenuCovered = true;
                }
            }
        }

        /// <summary>
        /// Unlike OpenViewCommand, this sets no size or margin and records no reset picture.
        /// </summary>
        protected override void openWindow()
        {
            Grid LayoutElement = MainLayoutRoot;
            if (LayoutElement != null)
            {
                // Menüs legen ihre Lage selbst fest (mittig)
                LayoutElement.Children.Add(createNewView());
            }
        }
    }
}
