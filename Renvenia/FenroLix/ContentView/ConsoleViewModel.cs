/*
 * Exposes the shared console model and a clear command to the console view. The command is enabled
 * only while the console text is non-empty. The constructor therefore subscribes to the model's
 * text-change event and invalidates the command on every change, including the change made by
 * clearing.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Renvenia.FenroLix.ContentView
{
    public class ConsoleViewModel
    {        
        private ConsoleModelSingleton m_ConsolenModel;
        private ActionCommand m_ClearConsoleCommand;

        public ConsoleViewModel()
        {
            m_ClearConsoleCommand = new ActionCommand(OnClearConsoleExecuted, OnClearConsoleCanExecute);
            m_ConsolenModel = ConsoleModelSingleton.Instance;
            // Without this subscription, a bound clear button would not become enabled again after
            // new log text arrives.
            m_ConsolenModel.OnConsolenTextChange += (sender, e) => m_ClearConsoleCommand.Invalidate();
        }

        public ConsoleModelSingleton ConsolenModel
        {
            get
            {
                return m_ConsolenModel;
            }
        }

        public ICommand ClearConsoleCommand
        {
            get
            {
                return m_ClearConsoleCommand;
            }
        }

        private void OnClearConsoleExecuted(object parameter)
        {
            ConsolenModel.ConsolenText = "";
        }

        private bool OnClearConsoleCanExecute(object parameter)
        {
            bool returncode = true;
            if(String.IsNullOrEmpty(m_ConsolenModel.ConsolenText))
            {
                returncode = false;
            }
            return returncode;
        }
    }
}
