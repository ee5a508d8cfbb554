/*
 * A list-entry control that offers four dependency properties, EreignisIconSource, DatumText,
 * UhrzeitText and EreignisText, for its XAML part to bind to and for a containing list to fill per
 * item. Each property follows one pattern: a static DependencyProperty registered with
 * AlarmEventListItem as owner, plus a CLR wrapper that only calls GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
    public partial class AlarmEventListItem : UserControl
    {
        public AlarmEventListItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings and XAML write the dependency property directly and skip this wrapper, so logic
        /// added to get or set would not run for them. The registered name string must stay equal
        /// to the property name.
        /// </summary>
        public ImageSource EreignisIconSource
        {
            get { return (ImageSource)this.GetValue(EreignisIconSourceProperty); }
            set { this.SetValue(EreignisIconSourceProperty, value); }
        }
        /// <summary>
        /// Defaults to null, so no image is shown until a source is assigned.
        /// </summary>
        public static readonly DependencyProperty EreignisIconSourceProperty = DependencyProperty.Register("EreignisIconSource",
                                                                       typeof(ImageSource), 
                                                                       typeof(AlarmEventListItem),
                                                                       new PropertyMetadata(null));


        public string DatumText
        {
            get { return (string)this.GetValue(DatumTextProperty); }
            set { this.SetValue(DatumTextProperty, value); }
        }
        /// <summary>
        /// The text properties default to an empty string, so their getters return a non-null
        /// string until null is explicitly set.
        /// </summary>
        public static readonly DependencyProperty DatumTextProperty = DependencyProperty.Register("DatumText",
                                                                       typeof(string), 
                                                                       typeof(AlarmEventListItem),
                                                                       new PropertyMetadata(""));


        public string UhrzeitText
        {
            get { return (string)this.GetValue(UhrzeitTextProperty); }
            set { this.SetValue(UhrzeitTextProperty, value); }
        }
        public static readonly DependencyProperty UhrzeitTextProperty = DependencyProperty.Register("UhrzeitText",
                                                                       typeof(string), 
                                                                       typeof(AlarmEventListItem),
                                                                       new PropertyMetadata(""));


        public string EreignisText
        {
            get { return (string)this.GetValue(EreignisTextProperty); }
            set { this.SetValue(EreignisTextProperty, value); }
        }
        public static readonly DependencyProperty EreignisTextProperty = DependencyProperty.Register("EreignisText",
                                                                       typeof(string),
                                                                       typeof(AlarmEventListItem),
                                                                       new PropertyMetadata(""));
    }
}
