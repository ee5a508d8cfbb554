/*
 * Removes from the main page's layout grid the first child of the same runtime type as the window
 * passed to the constructor, not necessarily that window itself; nothing happens unless the root
 * visual is exactly a MainPage.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.Command
{
    public class CloseViewCommand : CommandBase
    {
        UIElement m_WindowToClose = null;

        public CloseViewCommand(UIElement window) : base() 
        {
            m_WindowToClose = window;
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
                Type thisType = m_WindowToClose.GetType();

                foreach (UIElement view in LayoutElement.Children)
                {
                    // Breaking right after the removal means at most one child is removed and the
                    // enumeration never resumes on the changed collection.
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
