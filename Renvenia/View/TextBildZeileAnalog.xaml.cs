/*
 * A single analog row of a text picture. It exposes dependency properties for a value, its unit, a
 * label, a descriptor, two brushes and a button command. None of them has a change callback, so
 * the class only stores the values for the control's markup to use and does no processing of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Input;

namespace Renvenia.View
{
    public partial class TextBildZeileAnalog : UserControl
    {
        public TextBildZeileAnalog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The value is held as a string, so any numeric formatting must happen before it is
        /// assigned. It defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty AnalogWertProperty =
            DependencyProperty.Register(
                "AnalogWert",
                typeof(string),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(""));

        public string AnalogWert
        {
            get { return (string)GetValue(AnalogWertProperty); }
            set { SetValue(AnalogWertProperty, value); }
        }

        /// <summary>
        /// The unit is kept separate from AnalogWert and also defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty EinheitAnalogWertProperty =
            DependencyProperty.Register(
                "EinheitAnalogWert",
                typeof(string),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(""));

        public string EinheitAnalogWert
        {
            get { return (string)GetValue(EinheitAnalogWertProperty); }
            set { SetValue(EinheitAnalogWertProperty, value); }
        }

        public static readonly DependencyProperty BezeichnerAnalogWertProperty =
            DependencyProperty.Register(
                "BezeichnerAnalogWert",
                typeof(string),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(""));

        public string BezeichnerAnalogWert
        {
            get { return (string)GetValue(BezeichnerAnalogWertProperty); }
            set { SetValue(BezeichnerAnalogWertProperty, value); }
        }

        /// <summary>
        /// This brush and FarbeAnalogKanal below default to null, so no brush is supplied until a
        /// caller sets one. The two brushes are independent, which lets the value and the channel
        /// be coloured differently.
        /// </summary>
        public static readonly DependencyProperty FarbeAnalogWertProperty =
            DependencyProperty.Register(
                "FarbeAnalogWert",
                typeof(Brush),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(null));

        public Brush FarbeAnalogWert
        {
            get { return (Brush)GetValue(FarbeAnalogWertProperty); }
            set { SetValue(FarbeAnalogWertProperty, value); }
        }

        public static readonly DependencyProperty FarbeAnalogKanalProperty =
            DependencyProperty.Register(
                "FarbeAnalogKanal",
                typeof(Brush),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(null));

        public Brush FarbeAnalogKanal
        {
            get { return (Brush)GetValue(FarbeAnalogKanalProperty); }
            set { SetValue(FarbeAnalogKanalProperty, value); }
        }

        /// <summary>
        /// Descriptor defaults to an empty string and is kept apart from BezeichnerAnalogWert.
        /// </summary>
        public static readonly DependencyProperty DescriptorProperty =
            DependencyProperty.Register(
                "Descriptor",
                typeof(string),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(""));

        public string Descriptor
        {
            get { return (string)GetValue(DescriptorProperty); }
            set { SetValue(DescriptorProperty, value); }
        }

        /// <summary>
        /// The command defaults to null. This class neither executes it nor checks CanExecute; it
        /// only stores whatever ICommand is assigned.
        /// </summary>
        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register(
                "ButtonCommand",
                typeof(ICommand),
                typeof(TextBildZeileAnalog),
                new PropertyMetadata(null));

        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }
    }
}
