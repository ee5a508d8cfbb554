/*
 * Static facade over the shared console model, so any code can write log lines by level without a
 * reference to the model. Each method forwards the message unchanged. The model adds the level tag
 * and the newline, and moves the write to the UI dispatcher when needed.
 */
using System.Windows;
using Renvenia.FenroLix.ContentView;

namespace Renvenia.FenroLix
{
    public static class Logger
    {
        public static Renvenia.FenroLix.ContentView.ConsoleModelSingleton Instance
        {
            get
            {
                return Renvenia.FenroLix.ContentView.ConsoleModelSingleton.Instance;
            }
        }

		public static void Trace(string message)
		{
			Instance.Trace(message);
		}

		public static void Debug(string message)
		{
			Instance.Debug(message);
		}

		public static void Info(string message)
		{
			Instance.Info(message);
		}

		public static void Timing(string message)
		{
			Instance.Timing(message);
		}

		public static void Warn(string message)
		{
			Instance.Warn(message);
		}

		public static void Error(string message)
		{
			Instance.Error(message);
		}

		public static void Fatal(string message)
		{
			Instance.Fatal(message);
		}
    }
}
