/*
 * Keeps a view model's BildIndex in step with this WPF control's integer Index dependency
 * property. Setting Index, in code or through a binding, runs the static IndexChanged callback,
 * which writes the new value into the view model kept in the control's resources. Bild pairs the
 * same Index with the ChargenAbgeschlossenPicture screen kind.
 */
using System.Windows;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class ChargenAbgeschlossenView : UserControl, IFensterTyp
    {
        public ChargenAbgeschlossenView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new Bedienbild is built on each read, so it always carries the current Index.
        /// </summary>
        public Bedienbild Bild { get { return new Bedienbild(Bedienbild.OvBedienBild.ChargenAbgeschlossenPicture, Index); } }

        public int Index
        {
            get { return (int)this.GetValue(ChargenAbgeschlossenView.IndexProperty); }
            set { this.SetValue(ChargenAbgeschlossenView.IndexProperty, value); }
        }

        /// <summary>
        /// The default is 0, and WPF only runs the callback when the value changes. Leaving Index
        /// at 0 therefore never writes to the view model.
        /// </summary>
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register(
                "Index", typeof(int), typeof(ChargenAbgeschlossenView),
                new PropertyMetadata(0, ChargenAbgeschlossenView.IndexChanged));

        private static void IndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ChargenAbgeschlossenView view = sender as ChargenAbgeschlossenView;
            int neuerIndex = (int)e.NewValue;

            ChargenAbgeschlossenViewModel viewModel = view.Resources["ChargenAbgeschlossenViewModelDataSource"] as ChargenAbgeschlossenViewModel;

            // A missing resource key or a resource of another type leaves viewModel null, and the
            // update is skipped.
            if (null != viewModel)
            {
                viewModel.BildIndex = neuerIndex;
            }
        }
    }
}
