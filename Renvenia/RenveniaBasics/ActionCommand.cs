/*
 * Adapts delegates to ICommand for command bindings. Execute forwards to the required handler, and
 * CanExecute forwards to the optional predicate or returns true when none was given. Invalidate
 * raises CanExecuteChanged so listeners query CanExecute again.
 */
using System;
using System.Windows.Input;
using System.Diagnostics.Contracts;

namespace Renvenia.RenveniaBasics
{
   public class ActionCommand : ICommand
   {

      private readonly Action<object> m_ExecuteHandler;
      private readonly Func<object, bool> m_CanExecuteHandler;

      public ActionCommand(Action<object> execute, Func<object, bool> canExecute)
      {
         // Only execute is required; a null canExecute leaves the command always enabled.
         if (execute == null)
            throw new ArgumentNullException("execute", "Execute cannot be null");

         this.m_ExecuteHandler = execute;
         this.m_CanExecuteHandler = canExecute;
      }

      public void Invalidate()
      {
         if (this.CanExecuteChanged != null)
            this.CanExecuteChanged(this, new EventArgs());
      }

      public void Execute(object parameter)
      {
         this.m_ExecuteHandler(parameter);
      }

      public bool CanExecute(object parameter)
      {
         if (this.m_CanExecuteHandler == null)
            return true;

         return this.m_CanExecuteHandler(parameter);
      }

      public event EventHandler CanExecuteChanged;
   }
}
