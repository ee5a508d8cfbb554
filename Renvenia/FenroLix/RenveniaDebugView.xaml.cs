/*
 * Code-behind that only loads the debug view's XAML layout.
 */
using System.Windows.Controls;

namespace Renvenia.FenroLix
{
    public partial class RenveniaDebugView : UserControl
    {
        public RenveniaDebugView()
        {
            InitializeComponent();
        }
    }
}
