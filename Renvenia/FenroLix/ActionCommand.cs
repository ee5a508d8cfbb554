/*
 * Wraps a pair of delegates as an ICommand so view models can expose commands to bindings. Execute
 * forwards to the action and CanExecute forwards to the optional predicate. Owners call Invalidate
 * whenever the state behind the predicate changes, so bound controls query CanExecute again.
 */
using System;
using System.Windows.Input;

namespace Renvenia.FenroLix
{
    public class ActionCommand : ICommand
    {
        private readonly Action<object> m_ExecuteHandler = null;
        private readonly Func<object, bool> m_CanExecuteHandler = null;

        /// <summary>
        /// The execute delegate is required. The canExecute delegate may be null, in which case
        /// CanExecute returns true for every parameter.
        /// </summary>
        public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("Execute cannot be null");
            }

            m_ExecuteHandler = execute;
            m_CanExecuteHandler = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public void Invalidate()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }

        public void Execute(object parameter)
        {
            m_ExecuteHandler(parameter);
        }

        public bool CanExecute(object parameter)
        {
            if (m_CanExecuteHandler == null)
            {
                return true;
            }
            else
            {
                return m_CanExecuteHandler(parameter);
            }
        }
    }
}
