/*
 * A menu control implementing IMenuTyp whose only added state is the MenuCovered bool, kept as a
 * dependency property so it can be set by binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using Renvenia.RenveniaBasics;

namespace Renvenia.View
{
    public partial class AlarmMenuView : UserControl, IMenuTyp
    {
        
        // Konstruktor
        public AlarmMenuView()
        {
            InitializeComponent();
        }

        // AlarmViewModel übergibt, das Alarmvorhanden -Flag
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
        /// Defaults to false, and bindings set this property directly, bypassing the wrapper above.
        /// </summary>
        public static readonly DependencyProperty MenuCoveredProperty = DependencyProperty.Register("MenuCovered", typeof(bool), typeof(AlarmMenuView), new PropertyMetadata(false));


    }
}
