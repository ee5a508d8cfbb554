/*
 * Removes from the main page's layout grid the first child whose runtime type equals that of the
 * element passed to the constructor, which may be a different instance of the same type; nothing
 * happens unless the root visual is exactly a MainPage.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.Command
{
    public class CloseMenuCommand : CommandBase
    {
        UIElement m_ViewToClose = null;

        public CloseMenuCommand(UIElement window) : base() 
        {
            m_ViewToClose = window;
        }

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
                Type thisType = m_ViewToClose.GetType();

                // Leaving the loop right after the removal stops the enumeration from continuing
                // over the modified collection, so at most one child is removed.
                foreach (UIElement view in LayoutElement.Children)
                {
                    if (view.GetType() == thisType)
                    {
                        LayoutElement.Children.Remove(view);
                        break;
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
