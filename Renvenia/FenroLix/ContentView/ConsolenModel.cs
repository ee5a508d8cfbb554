/*
 * Holds the single shared console log text as a dependency property and offers level-tagged
 * methods that prepend a line to it. Every change of the property raises OnConsolenTextChange
 * through the property callback. Messages posted from a thread without dispatcher access are
 * queued onto the owning dispatcher, so the text is only written on the UI thread. Newest lines
 * end up at the top.
 */
using System;
using System.Windows;

namespace Renvenia.FenroLix.ContentView
{
    public class ConsoleModelSingleton : DependencyObject
    {
        public event EventHandler OnConsolenTextChange;

        public static readonly DependencyProperty ConsolenTextProperty =
           DependencyProperty.Register("ConsolenText", typeof(string), typeof(ConsoleModelSingleton), new PropertyMetadata("", new PropertyChangedCallback(PropertyConsolenTextChanged)));

        private static void PropertyConsolenTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ConsoleModelSingleton aConsoleModelSingleton = (ConsoleModelSingleton)sender;
            if (aConsoleModelSingleton.OnConsolenTextChange != null)
            {
                aConsoleModelSingleton.OnConsolenTextChange(aConsoleModelSingleton, EventArgs.Empty);
            }
        }

        public string ConsolenText
        {
            get { return (string)GetValue(ConsolenTextProperty); }
            set { SetValue(ConsolenTextProperty, value); }
        }

        /// <summary>
        /// Created when the type is initialised; the private constructor keeps it the only
        /// instance.
        /// </summary>
        public static readonly ConsoleModelSingleton Instance = new ConsoleModelSingleton();

        private ConsoleModelSingleton()
        {
        }

        // Methods
        delegate void dlgInsertMessage(string sText);

        private void insertMessage(string text)
        {
            if (CheckAccess())
            {
                lock (this)
                {
                    // Prepending puts the newest message first: after Info("a") and then
                    // Warn("b"), the text reads "[!] b\n[i] a\n".
                    ConsolenText = text + ConsolenText;
                }
            }
            else
            {
                // Posts this same method again through the dispatcher, where CheckAccess then
                // succeeds and the text is written.
                dlgInsertMessage method = new dlgInsertMessage(insertMessage);
                Dispatcher.BeginInvoke(method, new object[] { text });
            }
        }

		public void Trace(string message)
		{
			insertMessage(message + "\n");
		}

		public void Debug(string message)
		{
			insertMessage(message + "\n");
		}

		public void Info(string message)
		{
			insertMessage("[i] " + message + "\n");
		}

		public void Timing(string message)
		{
			insertMessage("[t] " + message + "\n");
		}

		public void Warn(string message)
		{
			insertMessage("[!] " + message + "\n");
		}

		public void Error(string message)
		{
			insertMessage("[E] " + message + "\n");
		}

		public void Fatal(string message)
		{
			insertMessage("[F]" + message + "\n");
        }
    }
}
