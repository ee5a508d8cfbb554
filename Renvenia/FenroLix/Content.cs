/*
 * Static shortcut to the shared DebugContentModelSingleton, so any code can push a
 * FrameworkElement into the debug content grid without holding a reference to the model.
 */
using System.Windows;
using Renvenia.FenroLix.ContentView;

namespace Renvenia.FenroLix
{
    public static class Content
    {
        public static Renvenia.FenroLix.ContentView.DebugContentModelSingleton Instance
        {
            get
            {
                return Renvenia.FenroLix.ContentView.DebugContentModelSingleton.Instance;
            }
        }

        public static void Add(FrameworkElement element)
        {
            Instance.AddContent(element);
        }
    }
}
