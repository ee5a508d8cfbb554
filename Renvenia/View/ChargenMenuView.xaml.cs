/*
 * A menu view built from its XAML that, as an IMenuTyp, carries a MenuCovered dependency property
 * defaulting to false and registered with ChargenMenuView as owner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
    public partial class ChargenMenuView : UserControl, IMenuTyp
    {
        public ChargenMenuView()
        {
            InitializeComponent();
        }

        public bool MenuCovered
        {
            get { return (bool)GetValue(MenuCoveredProperty); }
            set { SetValue(MenuCoveredProperty, value); }
        }
        public static readonly DependencyProperty MenuCoveredProperty =
             DependencyProperty.Register("MenuCovered", typeof(bool), typeof(ChargenMenuView), new PropertyMetadata(false));
        

    }
}
