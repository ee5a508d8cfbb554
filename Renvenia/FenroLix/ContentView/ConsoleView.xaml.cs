/*
 * Code-behind for the console view; it only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.FenroLix.ContentView
{
    public partial class ConsoleView : UserControl
    {
        public ConsoleView()
        {
            InitializeComponent();
        }
    }
}
