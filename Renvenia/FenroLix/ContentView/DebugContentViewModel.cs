/*
 * Drives paging through the debug content grid held by the shared model. The next and previous
 * commands move visibility one child forward or back. Their enabled state is recomputed from the
 * visible index and the child count. The model's content-change event, the grid property callback
 * and each executed command all call InvalidateCommands, so bound buttons stay in step. LayoutGrid
 * has no storage of its own; it reads and writes the model's grid, so every instance shares one
 * grid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Automation.Provider;

namespace Renvenia.FenroLix.ContentView
{
    public class DebugContentViewModel : FrameworkElement
    {
        public static readonly DependencyProperty LayoutGridProperty =
          DependencyProperty.Register("LayoutGrid", typeof(Grid), typeof(DebugContentViewModel), new PropertyMetadata(null, new PropertyChangedCallback(LayoutGridPropertyChanged)));

        public Grid LayoutGrid
        {
            get
            {
                return Model.LayoutGrid;
            }

            set
            {
                Model.LayoutGrid = value;
            }
        }

        /// <summary>
        /// Routes a new grid value into the model and refreshes both commands; the sender is
        /// dereferenced as this type.
        /// </summary>
        private static void LayoutGridPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DebugContentViewModel viewModel = (sender as DebugContentViewModel);

            viewModel.LayoutGrid = e.NewValue as Grid;

            viewModel.InvalidateCommands();
        }


        public DebugContentViewModel()
        {
            m_Model = DebugContentModelSingleton.Instance;
            // Subscribes to the singleton's event, so the model keeps a reference to this view
            // model for as long as the model lives.
            m_Model.OnGridContentChanged += (sender, e) =>
            {
                InvalidateCommands();
            };

            m_NextContentCommand = new ActionCommand(OnNextContentExecuted, OnNextContentCanExecute);
            m_PreviousContentCommand = new ActionCommand(OnPreviousContentExecuted, OnPreviousContentCanExecute);
        }


        private DebugContentModelSingleton m_Model;
        public DebugContentModelSingleton Model
        {
            get
            {
                return m_Model;
            }
        }

        // ICommand
        private enum Direction
        {
            next,
            previous
        };

        /// <summary>
        /// Worked example: with 3 children and index 1 visible, next collapses child 1 and shows
        /// child 2. At index 2, next does nothing because EndIndex is 2. With no visible child the
        /// index is -1, and neither direction changes anything.
        /// </summary>
        private void SwitchContent(Direction direction)
        {
            int Anzahl = Model.getAnzahlElemente();
            var EndIndex = Anzahl - 1;
            int VisibleElementIndex = Model.getIndexVisibleElement();
            if (VisibleElementIndex >= 0)
            {
                if (direction == Direction.next)
                {
                    if (VisibleElementIndex < EndIndex)
                    {
                        Model.LayoutGrid.Children[VisibleElementIndex].Visibility = Visibility.Collapsed;
                        Model.LayoutGrid.Children[VisibleElementIndex + 1].Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    if (direction == Direction.previous)
                    {
                        if (VisibleElementIndex > 0)
                        {
                            Model.LayoutGrid.Children[VisibleElementIndex].Visibility = Visibility.Collapsed;
                            Model.LayoutGrid.Children[VisibleElementIndex - 1].Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }

        private ActionCommand m_PreviousContentCommand;
        public ICommand PreviousContentCommand
        {
            get
            {
                return m_PreviousContentCommand;
            }
        }
        private void OnPreviousContentExecuted(object parameter)
        {
            SwitchContent(Direction.previous);
            InvalidateCommands();
        }
        private bool OnPreviousContentCanExecute(object parameter)
        {
            // Enabled only when a page exists before the visible one, that is, when the visible
            // index is 1 or more.
            int NewIndex = Model.getIndexVisibleElement();
            if (NewIndex > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private ActionCommand m_NextContentCommand;
        public ICommand NextContentCommand
        {
            get
            {
                return m_NextContentCommand;
            }
        }
        private void OnNextContentExecuted(object parameter)
        {
            SwitchContent(Direction.next);
            InvalidateCommands();
        }
        private bool OnNextContentCanExecute(object parameter)
        {
            int NewIndex = Model.getIndexVisibleElement();
            var EndIndex = Model.getAnzahlElemente() - 1;
            // Requires a visible page with another page after it: with 3 children, indices 0 and 1
            // enable the command and index 2 does not.
            if (NewIndex >= 0 && NewIndex < EndIndex)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Raises CanExecuteChanged on both commands; needed after any change to visibility or to
        /// the child count.
        /// </summary>
        private void InvalidateCommands()
        {
            m_NextContentCommand.Invalidate();
            m_PreviousContentCommand.Invalidate();
        }
    }
}
