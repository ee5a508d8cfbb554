using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace Renvenia.View
{
    public partial class ZaehlerBildZeile : UserControl
    {
        #region Public properties

        // Using a DependencyProperty as the backing store for AnalogWert.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty AnalogWertProperty =
            DependencyProperty.Register("AnalogWert", typeof(string), typeof(ZaehlerBildZeile), new PropertyMetadata(""));

        /// <summary>
        /// The value is a string, so it must be formatted before it reaches this row. It defaults
        /// to empty text.
        /// </summary>
        public string AnalogWert
        {
            // Bindings and XAML bypass these CLR accessors and use GetValue and SetValue directly,
            // so no extra logic belongs in them.
            get { return (string)GetValue(AnalogWertProperty); }
            set { SetValue(AnalogWertProperty, value); }
        }

        // Using a DependencyProperty as the backing store for EinheitAnalogWert.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty EinheitAnalogWertProperty =
            DependencyProperty.Register("EinheitAnalogWert", typeof(string), typeof(ZaehlerBildZeile), new PropertyMetadata(""));

        /// <summary>
        /// The unit is kept separate from AnalogWert, so the two can be bound and styled
        /// independently.
        /// </summary>
        public string EinheitAnalogWert
        {
            get { return (string)GetValue(EinheitAnalogWertProperty); }
            set { SetValue(EinheitAnalogWertProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BezeichnerAnalogWert.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty BezeichnerAnalogWertProperty =
            DependencyProperty.Register("BezeichnerAnalogWert", typeof(string), typeof(ZaehlerBildZeile), new PropertyMetadata(""));

        public string BezeichnerAnalogWert
        {
            get { return (string)GetValue(BezeichnerAnalogWertProperty); }
            set { SetValue(BezeichnerAnalogWertProperty, value); }
        }

        // Using a DependencyProperty as the backing store for FarbeAnalogWert.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FarbeAnalogWertProperty =
            DependencyProperty.Register("FarbeAnalogWert", typeof(System.Windows.Media.Brush), typeof(ZaehlerBildZeile), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to null, so the value has no brush until one is set or bound.
        /// </summary>
        public System.Windows.Media.Brush FarbeAnalogWert
        {
            get { return (System.Windows.Media.Brush)GetValue(FarbeAnalogWertProperty); }
            set { SetValue(FarbeAnalogWertProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ButtonCommand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register("ButtonCommand", typeof(ICommand), typeof(ZaehlerBildZeile), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to null, so the row has no command until one is set or bound.
        /// </summary>
        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }

        // Using a DependencyProperty as the backing store for FarbeHintergrund.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FarbeHintergrundProperty =
            DependencyProperty.Register("FarbeHintergrund", typeof(System.Windows.Media.Brush), typeof(ZaehlerBildZeile), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to null, so the row background stays unset unless a brush is provided.
        /// </summary>
        public System.Windows.Media.Brush FarbeHintergrund
        {
            get { return (System.Windows.Media.Brush)GetValue(FarbeHintergrundProperty); }
            set { SetValue(FarbeHintergrundProperty, value); }
        }
        #endregion

        /// <summary>
        /// InitializeComponent loads the XAML that consumes these properties.
        /// </summary>
        public ZaehlerBildZeile()
        {
            InitializeComponent();
        }

    }
}
