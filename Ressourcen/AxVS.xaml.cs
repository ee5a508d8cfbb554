/*
 * Control with a Descriptor string stored as a dependency property owned by AxVS, settable from
 * XAML markup, bindings or styles.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ressourcen
{
    public partial class AxVS : UserControl
    {
        public static readonly DependencyProperty DescriptorProperty = DependencyProperty.Register("Descriptor", typeof(string), typeof(AxVS), new PropertyMetadata(""));
        public string Descriptor
        {
            get { return (string)GetValue(DescriptorProperty); }
            // SetValue writes a local value, which takes precedence over a style setter.
            set { SetValue(DescriptorProperty, value); }
        }

        public AxVS()
        {
            InitializeComponent();
        }
    }
}
