/*
 * Dialog that turns the zoom factor chosen in its ZoomFaktorViewModel into a menu position and
 * passes it to a DiagramViewModel. setDestinationViewModel must be called before OK is clicked;
 * otherwise m_DiagramViewModel is null and the click only logs the exception.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Renvenia.RenveniaBasics;
using Renvenia.FenroLix;
using Renvenia.ViewModel;

namespace Renvenia.View
{
    public partial class ZoomFaktorDialog : UserControl
    {
        private DiagramViewModel m_DiagramViewModel;
        public ZoomFaktorDialog()
        {
            InitializeComponent();
        }

        public void setDestinationViewModel(DiagramViewModel diagramViewModel)
        {
            m_DiagramViewModel = diagramViewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
         {
            // Any failure here is logged instead of propagated, such as a missing view model or an
            // unset target.
            try
            {
                Button clickedButton = sender as Button;
                ZoomFaktorViewModel zoomFaktorViewModel = clickedButton.DataContext as ZoomFaktorViewModel;
                object auswahlMenuEntry = zoomFaktorViewModel.AuswahlZoomfaktor;
                // The selection is matched by its string form, so its text must equal a MenuEntrys
                // item.
                int auswahlIndex = zoomFaktorViewModel.MenuEntrys.IndexOf(auswahlMenuEntry.ToString());
                m_DiagramViewModel.HistoryZoomExecuted(auswahlIndex);
            }
            catch (Exception exp)
            {
                Logger.Error(exp.ToString());
            }
        }
    }
}
