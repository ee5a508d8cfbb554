/*
 * Builds a date and time from six text fields of a DatumUhrzeitEingebenViewModel when OK is
 * clicked, and passes it, wrapped in a RenveniaDatumUhrzeit, to a diagram view model.
 * setDestinationViewModel must be called before OK is clicked, because the click handler sends the
 * result only to the stored view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Renvenia.ViewModel;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;

namespace Renvenia.View
{
    public partial class DatumUhrzeitEingebenDialog : UserControl
    {
        public DatumUhrzeitEingebenDialog()
        {
            InitializeComponent();
        }

        private DiagramViewModel m_DiagramViewModel;

        public void setDestinationViewModel(DiagramViewModel diagramViewModel)
        {
            m_DiagramViewModel = diagramViewModel;
        }


        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button okButton = sender as Button;
                DatumUhrzeitEingebenViewModel viewModel = okButton.DataContext as DatumUhrzeitEingebenViewModel;
                
                // Each field is parsed separately. Non-numeric text, an impossible value such as
                // month 13 or 31 February, or a missing view model throws here, is only logged,
                // and leaves the diagram unchanged.
                DateTime dateTime = new DateTime(
                    int.Parse(viewModel.EingabeJahr),
                    int.Parse(viewModel.EingabeMonat),
                    int.Parse(viewModel.EingabeTag),
                    int.Parse(viewModel.EingabeStunde),
                    int.Parse(viewModel.EingabeMinuten),
                    int.Parse(viewModel.EingabeSekunden));
                RenveniaDatumUhrzeit renveniaDateTime = new RenveniaDatumUhrzeit(dateTime);
                m_DiagramViewModel.HistoryDateTimeExecuted(renveniaDateTime);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }
        }
    }
}
