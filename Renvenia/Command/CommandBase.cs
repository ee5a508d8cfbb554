/*
 * Abstract ICommand base whose Invalidate raises CanExecuteChanged so listeners re-query
 * CanExecute.
 */
using System;
using System.Windows.Input;
using Renvenia.RenveniaBasics;
using Renvenia.Model;
using System.Windows.Controls;
using System.Windows;

namespace Renvenia.Command
{
    public abstract class CommandBase : ICommand
    {
        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);

        /// <summary>
        /// Starting with an empty delegate lets Invalidate raise the event without a null check
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler CanExecuteChanged = delegate { };

        public void Invalidate()
        {
            CanExecuteChanged(this, new EventArgs());
        }
    }
}
