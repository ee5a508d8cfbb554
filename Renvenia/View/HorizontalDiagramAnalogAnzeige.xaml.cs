/*
 * A WPF user control that holds six dependency properties for binding: four strings
 * (KanalBezeichnung, AnalogWert, Einheit, Descriptor) and two brushes (DescriptorColor,
 * AnalogwertFarbeAlarm). Each CLR property only wraps GetValue and SetValue on its registered
 * field. Bindings, styles and defaults therefore all resolve through the dependency property
 * system, not through the wrappers.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renvenia.View
{
    public partial class HorizontalDiagramAnalogAnzeige : UserControl
    {
        /// <summary>
        /// The string properties default to an empty string, so reading one that was never set or
        /// bound gives "" rather than null.
        /// </summary>
        public static readonly DependencyProperty KanalBezeichnungProperty =
DependencyProperty.Register("KanalBezeichnung", typeof(string), typeof(HorizontalDiagramAnalogAnzeige),
                                new PropertyMetadata(""));
        public static readonly DependencyProperty AnalogWertProperty =
DependencyProperty.Register("AnalogWert", typeof(string), typeof(HorizontalDiagramAnalogAnzeige),
                                new PropertyMetadata(""));
        public static readonly DependencyProperty EinheitProperty =
DependencyProperty.Register("Einheit", typeof(string), typeof(HorizontalDiagramAnalogAnzeige),
                                new PropertyMetadata(""));
        public static readonly DependencyProperty DescriptorProperty =
DependencyProperty.Register("Descriptor", typeof(string), typeof(HorizontalDiagramAnalogAnzeige),
                                new PropertyMetadata(""));
        /// <summary>
        /// The default is a transparent SolidColorBrush. It is created once at registration, so
        /// every instance without its own value shares this one brush object.
        /// </summary>
        public static readonly DependencyProperty DescriptorColorProperty =
                        DependencyProperty.Register("DescriptorColor", typeof(System.Windows.Media.Brush),
                        typeof(HorizontalDiagramAnalogAnzeige),
                    new PropertyMetadata(
                        new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent)));
        /// <summary>
        /// AnalogwertFarbeAlarm defaults to a single shared blue brush unless a caller sets or
        /// binds another one.
        /// </summary>
        public static readonly DependencyProperty AnalogwertFarbeAlarmProperty =
                DependencyProperty.Register("AnalogwertFarbeAlarm", typeof(System.Windows.Media.Brush),
                typeof(HorizontalDiagramAnalogAnzeige),
                    new PropertyMetadata(
                        new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Blue)));
        public HorizontalDiagramAnalogAnzeige()
        {
            // InitializeComponent builds the children declared in the markup, and it must run
            // before any of them are touched.
            InitializeComponent();
        }


        /// <summary>
        /// XAML bindings and styles set the dependency property directly and skip this setter.
        /// Logic added to a wrapper setter would therefore not run for bound values.
        /// </summary>
        public string KanalBezeichnung
        {
            get
            {
                return (string)GetValue(KanalBezeichnungProperty);
            }

            set
            {
                SetValue(KanalBezeichnungProperty, value);
            }
        }

        public string AnalogWert
        {
            get
            {
                return (string)GetValue(AnalogWertProperty);
            }

            set
            {
                SetValue(AnalogWertProperty, value);
            }
        }
        public string Einheit
        {
            get
            {
                return (string)GetValue(EinheitProperty);
            }

            set
            {
                SetValue(EinheitProperty, value);
            }
        }

        public string Descriptor
        {
            get
            {
                return (string)GetValue(DescriptorProperty);
            }

            set
            {
                SetValue(DescriptorProperty, value);
            }
        }
        /// <summary>
        /// The cast assumes the stored value is a Brush. The registered type makes SetValue reject
        /// any other type.
        /// </summary>
        public System.Windows.Media.Brush DescriptorColor
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(DescriptorColorProperty);
            }
            set
            {
                SetValue(DescriptorColorProperty, value);
            }
        }
        public System.Windows.Media.Brush AnalogwertFarbeAlarm
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(AnalogwertFarbeAlarmProperty);
            }
            set
            {
                SetValue(AnalogwertFarbeAlarmProperty, value);
            }
        }
    }
}
