/*
 * Loads the view and hands its ContentGrid to the view model resource, which stores it in the
 * shared content model.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.FenroLix.ContentView
{
    public partial class DebugContentView : UserControl
    {
        public DebugContentView()
        {
            InitializeComponent();
            ((DebugContentViewModel)Resources["ViewModel"]).LayoutGrid = ContentGrid;
        }
    }
}
