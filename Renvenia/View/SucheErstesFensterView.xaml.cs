using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Renvenia.View
{
    /// <summary>
    /// findet und zeigt das erste vorhandene Fenster aus 
    /// Schaltbild, Bargraf, Diagramm und Dashboard
    /// </summary>
    public partial class SucheErstesFensterView : UserControl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SucheErstesFensterView()
        {
            // All behaviour of this view comes from its XAML. The code-behind only loads it.
            InitializeComponent();
        }
    }
}
