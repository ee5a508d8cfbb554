/*
 * Works like the completed-batches view, but for the ChargenPicture screen kind. Changes to Index
 * reach the BildIndex of the ChargenViewModel stored under "ChargenViewModelDataSource" in the
 * control's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class ChargenView : UserControl, IFensterTyp
    {
        public ChargenView()
        {
            InitializeComponent();
        }

        public Bedienbild Bild { get { return new Bedienbild(Bedienbild.OvBedienBild.ChargenPicture, Index); } }

        public int Index
        {
            get { return (int)this.GetValue(ChargenView.IndexProperty); }
            set { this.SetValue(ChargenView.IndexProperty, value); }
        }

        /// <summary>
        /// The callback does not run for the initial default of 0. The view model only sees values
        /// that differ from the previous one, for example a change from 0 to 2.
        /// </summary>
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register(
                "Index", typeof(int), typeof(ChargenView),
                new PropertyMetadata(0, ChargenView.IndexChanged));

        private static void IndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ChargenView view = sender as ChargenView;
            int neuerIndex = (int)e.NewValue;

            ChargenViewModel viewModel = view.Resources["ChargenViewModelDataSource"] as ChargenViewModel;

            // The update is skipped if the resource is absent or is not a ChargenViewModel.
            if (null != viewModel)
            {
                viewModel.BildIndex = neuerIndex;
            }
        }
    }
}
