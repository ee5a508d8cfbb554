using System.Windows.Controls;

namespace Renvenia.View
{
    /// <summary>
    /// Wartesicht des Home-Buttons: ihr ViewModel liest die Home-Bild-Einstellungen des Gerätes
    /// und öffnet dann dieses Bild (oder den Hinweis, dass es nicht vorhanden ist)
    /// </summary>
    public partial class SwitchToHomePictureView : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; unlike SwitchToNextView, no picture is passed in.
        /// </summary>
        public SwitchToHomePictureView()
        {
            InitializeComponent();
        }
    }
}
