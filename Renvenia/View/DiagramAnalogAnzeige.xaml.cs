/*
 * A display control for one analog channel. It holds a label, a value, a unit, descriptor text and
 * two brushes as dependency properties, so they can be set or bound from markup. No change
 * callbacks are registered, so the values only take effect through whatever is bound to them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.View
{
    public partial class DiagramAnalogAnzeige : UserControl
    {
        /// <summary>
        /// Text properties default to the empty string, so reading an unset one returns an empty
        /// string and not null.
        /// </summary>
        public static readonly DependencyProperty KanalBezeichnungProperty =
            DependencyProperty.Register("KanalBezeichnung", typeof(string), typeof(DiagramAnalogAnzeige), new PropertyMetadata(""));

        /// <summary>
        /// The value is held as text, so any number formatting must be done before it is set.
        /// </summary>
        public static readonly DependencyProperty AnalogWertProperty =
           DependencyProperty.Register("AnalogWert", typeof(string), typeof(DiagramAnalogAnzeige), new PropertyMetadata(""));

        public static readonly DependencyProperty EinheitProperty =
          DependencyProperty.Register("Einheit", typeof(string), typeof(DiagramAnalogAnzeige), new PropertyMetadata(""));

        public static readonly DependencyProperty DescriptorProperty =
            DependencyProperty.Register("Descriptor", typeof(string), typeof(DiagramAnalogAnzeige), new PropertyMetadata(""));

        /// <summary>
        /// Defaults to a transparent brush, so the descriptor colour stays invisible until a caller
        /// sets one. This one default brush instance is shared by every control that leaves the
        /// property unset.
        /// </summary>
        public static readonly DependencyProperty DescriptorColorProperty =
            DependencyProperty.Register("DescriptorColor", typeof(Brush), typeof(DiagramAnalogAnzeige), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        /// <summary>
        /// Defaults to blue until a caller supplies an alarm colour. Like the brush above, the
        /// default instance is shared across all controls.
        /// </summary>
        public static readonly DependencyProperty AnalogwertFarbeAlarmProperty =
            DependencyProperty.Register("AnalogwertFarbeAlarm", typeof(Brush), typeof(DiagramAnalogAnzeige), new PropertyMetadata(new SolidColorBrush(Colors.Blue)));

        public DiagramAnalogAnzeige()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The wrapper properties only forward to GetValue and SetValue. Bindings set the
        /// dependency property directly, so logic added to these accessors would be bypassed.
        /// </summary>
        public string KanalBezeichnung
        {
            get { return (string)GetValue(KanalBezeichnungProperty); }
            set { SetValue(KanalBezeichnungProperty, value); }
        }

        public string AnalogWert
        {
            get { return (string)GetValue(AnalogWertProperty); }
            set { SetValue(AnalogWertProperty, value); }
        }

        public string Einheit
        {
            get { return (string)GetValue(EinheitProperty); }
            set { SetValue(EinheitProperty, value); }
        }

        public string Descriptor
        {
            get { return (string)GetValue(DescriptorProperty); }
            set { SetValue(DescriptorProperty, value); }
        }

        public Brush DescriptorColor
        {
            get { return (Brush)GetValue(DescriptorColorProperty); }
            set { SetValue(DescriptorColorProperty, value); }
        }

        public Brush AnalogwertFarbeAlarm
        {
            get { return (Brush)GetValue(AnalogwertFarbeAlarmProperty); }
            set { SetValue(AnalogwertFarbeAlarmProperty, value); }
        }
    }
}
