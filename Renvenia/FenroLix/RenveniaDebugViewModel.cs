/*
 * Controls when the debug view appears. It listens to key releases on the application's root
 * visual and shows the debug model once a typed key sequence matches. Its close command hides the
 * view again. Hooking the root visual and adding the console page are queued on the dispatcher, so
 * they run after construction.
 */
using System.Windows.Input;
using System.Windows;
using System;

namespace Renvenia.FenroLix
{
    public class RenveniaDebugViewModel : DependencyObject
    {
        private RenveniaDebugModel m_DebugModel;
        public RenveniaDebugViewModel()
        {
            m_DebugModel = new RenveniaDebugModel();
            m_CloseWindowCommand = new ActionCommand(OnCloseWindowExecuted,null);

            Action action = delegate()
            {
                
                FrameworkElement mainWindow = (FrameworkElement)Application.Current.RootVisual;
                if (mainWindow != null)
                {
                    mainWindow.KeyUp += new KeyEventHandler(RootVisual_KeyUp);
                }
                else
                {
                    throw new System.NullReferenceException("Es konnte keine Referenz auf das MainWindow ermittelt werden!");
                }

                // Hier Renvenia(Debug/Bridge) ContentView...
                Renvenia.FenroLix.Content.Add(new Renvenia.FenroLix.ContentView.ConsoleView());
            };
            this.Dispatcher.BeginInvoke(action);
        }

        /// <summary>
        /// Buffer of key names typed since the last Enter, Escape, None key or size reset.
        /// </summary>
        private string m_KeyPrints = "";
        private void RootVisual_KeyUp(object sender, KeyEventArgs e)
        {
            
            if (e.Key == Key.Back)
            {
                if (m_KeyPrints.Length > 0)
                {
                    // Backspace drops one character, not one key name, so it only undoes
                    // single-character key names cleanly.
                    m_KeyPrints = m_KeyPrints.Remove(m_KeyPrints.Length - 1, 1);
                }
            }
            else
            {
                m_KeyPrints += e.Key.ToString();

                // Checked before the reset below, so the Enter key that completes the sequence
                // still counts. The buffer must end with WATCHDEBUG followed by the Enter key's
                // enum name.
                if (m_KeyPrints.Contains("WATCHDEBUG" + Key.Enter))   // WPF nennt die Eingabetaste "Return"
                {
                    DebugModel.Visibility = Visibility.Visible;
                }

                // The 1024-character limit keeps the buffer from growing without bound when no
                // Enter or Escape key is pressed.
                if ((e.Key == Key.Enter) || (e.Key == Key.Escape) || (e.Key == Key.None) || (m_KeyPrints.Length >= 1024))
                {
                    m_KeyPrints = "";
                }
            }
        }

        public RenveniaDebugModel DebugModel
        {
            get
            {
                return m_DebugModel;
            }
        }


        private ActionCommand m_CloseWindowCommand;
        public ICommand CloseWindowCommand
        {
            get
            {
                return m_CloseWindowCommand;
            }
        }

        private void OnCloseWindowExecuted(object parameter)
        {
            DebugModel.Visibility = Visibility.Collapsed;
        }
    }
}
