/*
 * Control with a string Descriptor held in a dependency property, so XAML can set it through
 * bindings or styles.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ressourcen
{
    public partial class AxHL : UserControl
    {
        public static readonly DependencyProperty DescriptorProperty = DependencyProperty.Register("Descriptor", typeof(string), typeof(AxHL), new PropertyMetadata(""));
        public string Descriptor
        {
            // The wrapper only forwards to GetValue and SetValue and adds no logic.
            get { return (string)GetValue(DescriptorProperty); }
            set { SetValue(DescriptorProperty, value); }
        }

        public AxHL()
        {
            InitializeComponent();
        }
    }
}
