using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Renvenia.RenveniaKommunikation.DebugView
{
    public partial class KommunikationView : UserControl
    {
        public KommunikationView()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            storybordBargraphAuftraegeGesammtValue.Begin();
            storybordBargraphVerhaeltnisMaximal.Begin();
        }

        private void TextBox_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            storybordBargraphVerhaeltnisValue.Begin();
        }

        private void TextBox_TextChanged_2(object sender, TextChangedEventArgs e)
        {
            storyboardBargraphModelsValue.Begin();
        }

        private void Datendurchsatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            needleStoryboard.Begin();
        }

        private void EinheitenGesamt_TextChanged(object sender, TextChangedEventArgs e)
        {
            storybordBargraphAnzahlUebertragungseinheiten.Begin();
        }


    }
}
