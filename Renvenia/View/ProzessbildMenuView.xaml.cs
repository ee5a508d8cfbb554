/*
 * A menu view built from its XAML that, as an IMenuTyp, carries a MenuCovered dependency property
 * defaulting to false and registered with ProzessbildMenuView as owner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
    public partial class ProzessbildMenuView : UserControl, IMenuTyp
    {
        public ProzessbildMenuView()
        {
            InitializeComponent();
        }

        public bool MenuCovered
        {
            get { return (bool)GetValue(MenuCoveredProperty); }
            set { SetValue(MenuCoveredProperty, value); }
        }
        public static readonly DependencyProperty MenuCoveredProperty =
             DependencyProperty.Register("MenuCovered", typeof(bool), typeof(ProzessbildMenuView), new PropertyMetadata(false));
        

    }
}
