/*
 * Code-behind that only loads the control's XAML layout in its constructor.
 */
using System.Windows.Controls;

namespace Ressourcen
{
    public partial class AnzeigeAnalogEinheit : UserControl
    {
        public AnzeigeAnalogEinheit()
        {
            InitializeComponent();
        }
    }
}
