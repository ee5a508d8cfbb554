/*
 * Keeps a shared reference to the grid that hosts debug content pages and treats its children as
 * pages, of which one is visible. AddContent shows the first element added and collapses later
 * ones. The two query methods report the index of the first visible child and the child count.
 * They return -1 and 0 when no grid is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.FenroLix.ContentView
{
    public class DebugContentModelSingleton : FrameworkElement
    {
        public static readonly DebugContentModelSingleton Instance = new DebugContentModelSingleton();

        private DebugContentModelSingleton()
        {}

        // Events
        public event EventHandler OnGridContentChanged;

        private void triggerGridContentEvent()
        {
            if (OnGridContentChanged != null)
            {
                OnGridContentChanged(this, EventArgs.Empty);
            }
        }

        // Properties
        public Grid LayoutGrid
        {
            get { return m_LayoutGrid; }
            set { m_LayoutGrid = value; }
        }
        private Grid m_LayoutGrid;

        public void AddContent(FrameworkElement element)
        {
            if (element != null)
            {
                // LayoutGrid must be assigned before this call. The first page added becomes the
                // visible one, so after adding three pages only index 0 is shown.
                if (LayoutGrid.Children.Count == 0)
                {
                    element.Visibility = Visibility.Visible;
                }
                else
                {
                    element.Visibility = Visibility.Collapsed;
                }

                LayoutGrid.Children.Add(element);
                // Lets listeners re-evaluate the navigation commands now that the child count has
                // changed.
                triggerGridContentEvent();
            }
        }

        public int getIndexVisibleElement()
        {
            int returnIndex = -1;

            if (LayoutGrid != null)
            {
                foreach (UIElement element in LayoutGrid.Children)
                {
                    if (element.Visibility == Visibility.Visible)
                    {
                        returnIndex = LayoutGrid.Children.IndexOf(element);
                        break;
                    }
                }
            }

            return returnIndex;
        }

        public int getAnzahlElemente()
        {
            int returnValue = 0;

            if (LayoutGrid != null)
            {
                returnValue = LayoutGrid.Children.Count;
            }

            return returnValue;
        }
    }
}
