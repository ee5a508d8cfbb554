/*
 * A WPF user control with six dependency properties that are set or bound from outside: three
 * strings (Binaerkontakte, BeschreibungBinaerkontakte, DescriptorBinaer), two brushes, and the
 * bool BinaerWert. The wrappers only forward to GetValue and SetValue, so values arriving through
 * bindings never pass through them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.View
{
    public partial class HorizontalDigitalDiagramm : UserControl
    {
        /// <summary>
        /// The string properties default to "", so they never read as null unless null is set
        /// explicitly.
        /// </summary>
        public static readonly DependencyProperty BinaerkontakteProperty =
DependencyProperty.Register("Binaerkontakte", typeof(string), typeof(HorizontalDigitalDiagramm),
                                new PropertyMetadata(""));

        /// <summary>
        /// The null cast selects the PropertyMetadata overload that takes a change callback, so no
        /// default value is given. The brush therefore reads as null until set or bound.
        /// </summary>
        public static readonly DependencyProperty FarbeBinaerkontaktProperty =
DependencyProperty.Register("FarbeBinaerkontakt", typeof(System.Windows.Media.Brush), typeof(HorizontalDigitalDiagramm),
                                new PropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty BeschreibungBinaerkontakteProperty =
DependencyProperty.Register("BeschreibungBinaerkontakte", typeof(string), typeof(HorizontalDigitalDiagramm),
                                new PropertyMetadata(""));

        /// <summary>
        /// Like FarbeBinaerkontakt, this brush has no change callback and a null default.
        /// </summary>
        public static readonly DependencyProperty FarbeBeschreibungBinaerkontakteProperty =
DependencyProperty.Register("FarbeBeschreibungBinaerkontakte", typeof(System.Windows.Media.Brush), typeof(HorizontalDigitalDiagramm),
                                new PropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty DescriptorBinaerProperty =
DependencyProperty.Register("DescriptorBinaer", typeof(string), typeof(HorizontalDigitalDiagramm),
                                new PropertyMetadata(""));

        /// <summary>
        /// BinaerWert defaults to false. SetValue only accepts bool values, so the unboxing cast in
        /// the getter always succeeds.
        /// </summary>
        public static readonly DependencyProperty BinaerWertProperty =
DependencyProperty.Register("BinaerWert", typeof(bool), typeof(HorizontalDigitalDiagramm),
                                new PropertyMetadata(false));
        public HorizontalDigitalDiagramm()
        {
            InitializeComponent();
        }

        public string Binaerkontakte
        {
            get
            {
                return (string)GetValue(BinaerkontakteProperty);
            }

            set
            {
                SetValue(BinaerkontakteProperty, value);
            }
        }

        /// <summary>
        /// Callers must handle null here when nothing has been assigned.
        /// </summary>
        public System.Windows.Media.Brush FarbeBinaerkontakt
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(FarbeBinaerkontaktProperty);
            }

            set
            {
                SetValue(FarbeBinaerkontaktProperty, value);
            }
        }

        public string BeschreibungBinaerkontakte
        {
            get
            {
                return (string)GetValue(BeschreibungBinaerkontakteProperty);
            }

            set
            {
                SetValue(BeschreibungBinaerkontakteProperty, value);
            }
        }
        public System.Windows.Media.Brush FarbeBeschreibungBinaerkontakte
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(FarbeBeschreibungBinaerkontakteProperty);
            }

            set
            {
                SetValue(FarbeBeschreibungBinaerkontakteProperty, value);
            }
        }

        public string DescriptorBinaer
        {
            get
            {
                return (string)GetValue(DescriptorBinaerProperty);
            }

            set
            {
                SetValue(DescriptorBinaerProperty, value);
            }
        }

        /// <summary>
        /// The wrapper boxes the value on set and unboxes it on get, and it holds no state of its
        /// own.
        /// </summary>
        public bool BinaerWert
        {
            get
            {
                return (bool)GetValue(BinaerWertProperty);
            }

            set
            {
                SetValue(BinaerWertProperty, value);
            }
        }
    }
}
