/*
 * Removes every child implementing IMenuTyp from the main page's layout grid, and does nothing
 * when the root visual is not exactly a MainPage.
 */
using System.Windows.Controls;
using System.Windows;
using Renvenia.View;
using System.Collections.Generic;

namespace Renvenia.Command
{
    public class CloseAllMenusCommand : CommandBase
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
                List<UIElement> removelist = new List<UIElement>();

                // Menus are collected first and removed in a second loop, since removing children
                // while enumerating the collection would break the enumeration.
                foreach (UIElement view in LayoutElement.Children)
                {
                    if (view is IMenuTyp)
                    {
                        removelist.Add(view);
                    }
                }

                foreach (UIElement view in removelist)
                {
                    LayoutElement.Children.Remove(view);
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
