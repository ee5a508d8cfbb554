using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.View
{
    public partial class VertikalDigitalDiagramm : UserControl
    {
        #region Public properties

        // Using a DependencyProperty as the backing store for Binaerkontakte.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BinaerkontakteProperty =
            DependencyProperty.Register("Binaerkontakte", typeof(string), typeof(VertikalDigitalDiagramm), new PropertyMetadata(""));

        /// <summary>
        /// Defaults to an empty string rather than null, so bound text starts out empty.
        /// </summary>
        public string Binaerkontakte
        {
            // XAML and bindings call GetValue and SetValue directly and skip this wrapper, so
            // logic added to these accessors would not run for them.
            get { return (string)GetValue(BinaerkontakteProperty); }
            set { SetValue(BinaerkontakteProperty, value); }
        }

        // Using a DependencyProperty as the backing store for FarbeBinaerkontakt.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FarbeBinaerkontaktProperty =
            DependencyProperty.Register("FarbeBinaerkontakt", typeof(System.Windows.Media.Brush), typeof(VertikalDigitalDiagramm), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to null, so there is no brush until one is set or bound.
        /// </summary>
        public System.Windows.Media.Brush FarbeBinaerkontakt
        {
            get { return (System.Windows.Media.Brush)GetValue(FarbeBinaerkontaktProperty); }
            set { SetValue(FarbeBinaerkontaktProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BeschreibungBinaerkontakte.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BeschreibungBinaerkontakteProperty =
            DependencyProperty.Register("BeschreibungBinaerkontakte", typeof(string), typeof(VertikalDigitalDiagramm), new PropertyMetadata(""));

        public string BeschreibungBinaerkontakte
        {
            get { return (string)GetValue(BeschreibungBinaerkontakteProperty); }
            set { SetValue(BeschreibungBinaerkontakteProperty, value); }
        }

        // Using a DependencyProperty as the backing store for FarbeBeschreibungBinaerkontakte.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FarbeBeschreibungBinaerkontakteProperty =
            DependencyProperty.Register("FarbeBeschreibungBinaerkontakte", typeof(System.Windows.Media.Brush), typeof(VertikalDigitalDiagramm), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to null like FarbeBinaerkontakt, so each colour has to be supplied separately.
        /// </summary>
        public System.Windows.Media.Brush FarbeBeschreibungBinaerkontakte
        {
            get { return (System.Windows.Media.Brush)GetValue(FarbeBeschreibungBinaerkontakteProperty); }
            set { SetValue(FarbeBeschreibungBinaerkontakteProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DescriptorBinaer.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DescriptorBinaerProperty =
            DependencyProperty.Register("DescriptorBinaer", typeof(string), typeof(VertikalDigitalDiagramm), new PropertyMetadata(""));

        /// <summary>
        /// The default is an empty string, matching the other text properties of this control.
        /// </summary>
        public string DescriptorBinaer
        {
            get { return (string)GetValue(DescriptorBinaerProperty); }
            set { SetValue(DescriptorBinaerProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BinaerWert.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BinaerWertProperty =
            DependencyProperty.Register("BinaerWert", typeof(bool), typeof(VertikalDigitalDiagramm), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to false. The cast in the getter relies on the bool type given at registration.
        /// </summary>
        public bool BinaerWert
        {
            get { return (bool)GetValue(BinaerWertProperty); }
            set { SetValue(BinaerWertProperty, value); }
        }
        #endregion

        /// <summary>
        /// InitializeComponent builds the XAML content, which reads these properties once they are
        /// set or bound.
        /// </summary>
        public VertikalDigitalDiagramm()
        {
            InitializeComponent();
        }

    }
}
