/*
 * Code-behind of the communication debug view. It takes the view model from its own resources as
 * DataContext. Whenever one of the bound text boxes changes, it restarts the matching storyboards
 * from the resources so the bar graphs and the needle animate toward the new value.
 */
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
            // DataContext der ganzen View (auch der Storyboards in den Ressourcen) erst nach InitializeComponent:
            // das erste TextChanged startet Storyboards, deren Ziele erst dann alle im Namensbereich stehen
            DataContext = Resources["KommViewModel"];
        }

        /// <summary>
        /// Begin(this) runs the storyboard in this control's name scope, so its targets resolve
        /// against the named elements of this view. This handler starts two storyboards for a
        /// single text change.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((Storyboard)Resources["storybordBargraphAuftraegeGesammtValue"]).Begin(this);
            ((Storyboard)Resources["storybordBargraphVerhaeltnisMaximal"]).Begin(this);
        }

        private void TextBox_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            ((Storyboard)Resources["storybordBargraphVerhaeltnisValue"]).Begin(this);
        }

        private void TextBox_TextChanged_2(object sender, TextChangedEventArgs e)
        {
            ((Storyboard)Resources["storyboardBargraphModelsValue"]).Begin(this);
        }

        /// <summary>
        /// Restarts the needle animation every time the throughput text changes, so the needle
        /// always moves from its current state to the newly bound value.
        /// </summary>
        private void Datendurchsatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((Storyboard)Resources["needleStoryboard"]).Begin(this);
        }

        /// <summary>
        /// Same pattern as the other handlers: one text change restarts exactly one bar graph
        /// storyboard.
        /// </summary>
        private void EinheitenGesamt_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((Storyboard)Resources["storybordBargraphAnzahlUebertragungseinheiten"]).Begin(this);
        }


    }
}
