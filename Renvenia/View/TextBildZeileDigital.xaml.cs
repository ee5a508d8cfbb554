/*
 * A single digital row of a text picture. It exposes dependency properties for contact text, its
 * label and descriptor, a brush and a boolean value. No change callbacks are registered, so the
 * class only holds values for the control's markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace Renvenia.View
{
    public partial class TextBildZeileDigital : UserControl
    {
        public TextBildZeileDigital()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The contacts are held as a single string that defaults to empty, unlike BinaerWert,
        /// which is a bool.
        /// </summary>
        public static readonly DependencyProperty BinaerkontakteProperty =
            DependencyProperty.Register(
                "Binaerkontakte",
                typeof(string),
                typeof(TextBildZeileDigital),
                new PropertyMetadata(""));

        public string Binaerkontakte
        {
            get { return (string)GetValue(BinaerkontakteProperty); }
            set { SetValue(BinaerkontakteProperty, value); }
        }

        /// <summary>
        /// The brush defaults to null, so no colour is supplied until a caller sets one.
        /// </summary>
        public static readonly DependencyProperty FarbeBinaerkontaktProperty =
            DependencyProperty.Register(
                "FarbeBinaerkontakt",
                typeof(Brush),
                typeof(TextBildZeileDigital),
                new PropertyMetadata(null));

        public Brush FarbeBinaerkontakt
        {
            get { return (Brush)GetValue(FarbeBinaerkontaktProperty); }
            set { SetValue(FarbeBinaerkontaktProperty, value); }
        }

        public static readonly DependencyProperty BezeichnerBinaerkontakteProperty =
            DependencyProperty.Register(
                "BezeichnerBinaerkontakte",
                typeof(string),
                typeof(TextBildZeileDigital),
                new PropertyMetadata(""));

        public string BezeichnerBinaerkontakte
        {
            get { return (string)GetValue(BezeichnerBinaerkontakteProperty); }
            set { SetValue(BezeichnerBinaerkontakteProperty, value); }
        }

        /// <summary>
        /// This descriptor string defaults to empty and is separate from BezeichnerBinaerkontakte.
        /// </summary>
        public static readonly DependencyProperty DescriptorBinaerProperty =
            DependencyProperty.Register(
                "DescriptorBinaer",
                typeof(string),
                typeof(TextBildZeileDigital),
                new PropertyMetadata(""));

        public string DescriptorBinaer
        {
            get { return (string)GetValue(DescriptorBinaerProperty); }
            set { SetValue(DescriptorBinaerProperty, value); }
        }

        /// <summary>
        /// The boolean value defaults to false. Because no callback is registered, a change only
        /// updates the stored property.
        /// </summary>
        public static readonly DependencyProperty BinaerWertProperty =
            DependencyProperty.Register(
                "BinaerWert",
                typeof(bool),
                typeof(TextBildZeileDigital),
                new PropertyMetadata(false));

        public bool BinaerWert
        {
            get { return (bool)GetValue(BinaerWertProperty); }
            set { SetValue(BinaerWertProperty, value); }
        }
    }
}
