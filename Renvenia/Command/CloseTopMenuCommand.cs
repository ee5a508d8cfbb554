/*
 * Closes the last menu in the layout grid's child order and uncovers the menu before it by setting
 * its MenuCovered to false.
 */
using System.Windows;
using System.Windows.Controls;
using Renvenia.View;

namespace Renvenia.Command
{
    public class CloseTopMenuCommand : CommandBase
    {
        void CloseView()
        {
            Grid LayoutElement = null;

            if (Application.Current.RootVisual.GetType() == typeof(Ls600OnlineVisualisierung.MainPage))
            {
                Ls600OnlineVisualisierung.MainPage mainPage = (Ls600OnlineVisualisierung.MainPage)Application.Current.RootVisual;
                LayoutElement = mainPage.LayoutRoot;
            }

            if (LayoutElement != null)
            {
                UIElement OldMenu = null;
                UIElement TopMenu = null;

                // After the loop TopMenu is the last IMenuTyp child and OldMenu the one before it;
                // with children [menu A, view B, menu C], C is removed and A is uncovered, and
                // with a single menu nothing is uncovered.
                foreach (UIElement view in LayoutElement.Children)
                {
                    if (view is IMenuTyp)
                    {
                        OldMenu = TopMenu;
                        TopMenu = view;
                    }
                }

                if (TopMenu != null)
                {
                    LayoutElement.Children.Remove(TopMenu);
                }
                if (OldMenu != null)
                {
                    if (OldMenu is IMenuTyp)
                    {
                        ((IMenuTyp)OldMenu).MenuCovered = false;
                    }
                }
            }
        }

        public override void Execute(object parameter)
        {
            CloseView();
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
