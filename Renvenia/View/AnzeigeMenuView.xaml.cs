/*
 * Implements IMenuTyp with a single MenuCovered bool, held as a dependency property that defaults
 * to false so bindings can set it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Renvenia.RenveniaBasics;

namespace Renvenia.View
{
    public partial class AnzeigeMenuView : UserControl, IMenuTyp
    {

        // Konstruktor
        public AnzeigeMenuView()
        {
            InitializeComponent();
        }

         // Übergibt  ob ein Alarm vorhanden ist
        public bool MenuCovered
        {
            get
            {
                return (bool)GetValue(MenuCoveredProperty);
            }
            set
            {
                SetValue(MenuCoveredProperty, value);
            }
        }
        /// <summary>
        /// The owner type passed here must be AnzeigeMenuView; registering the same name twice for
        /// one owner throws when the type is initialized.
        /// </summary>
        public static readonly DependencyProperty MenuCoveredProperty = DependencyProperty.Register("MenuCovered", typeof(bool), typeof(AnzeigeMenuView), new PropertyMetadata(false));
    }
}
