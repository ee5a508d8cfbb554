/*
 * Group selection menu that, on construction, hands the requested operating picture type to its
 * view model and exposes a MenuCovered flag for the IMenuTyp contract.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Renvenia.ViewModel;
using Renvenia.RenveniaBasics;

namespace Renvenia.View
{
    /// <summary>
    /// Gruppenauswahlmenü
    /// </summary>
    public partial class GroupMenuView : UserControl, IMenuTyp
    {
        /// <summary>
        /// MenuCovered Dependency Property
        /// </summary>
        public static readonly DependencyProperty MenuCoveredProperty =
             DependencyProperty.Register(
            "MenuCovered",
            typeof(bool),
            typeof(GroupMenuView),
            new PropertyMetadata(false));



        public GroupMenuView(Bedienbild.OvBedienBild bedienBild)
        {
            InitializeComponent();

            // The view model lives in the resources loaded by InitializeComponent, so this lookup
            // must follow it. If the key is absent or holds another type, the picture type is
            // silently not set.
            GroupMenuViewModel viewModel= this.Resources["GroupMenuViewModelDataSource"] as GroupMenuViewModel;
            if (viewModel!=null)
            {
                viewModel.BedienBild = bedienBild;
            }

        }





        #region IMenuTyp-Implementierung
        public bool MenuCovered
        {
            get { return (bool)GetValue(MenuCoveredProperty); }
            set { SetValue(MenuCoveredProperty, value); }
        }
        #endregion IMenuTyp-Implementierung
    }
}
