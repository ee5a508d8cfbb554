/*
 * Code-behind for a XAML user control; the constructor only loads its markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Renvenia.SoltaLor
{
    public partial class KreuzBitmap : UserControl
    {
        public KreuzBitmap()
        {
            InitializeComponent();
        }
    }
}
