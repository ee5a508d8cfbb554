/*
 * A view built with the current Bedienbild, which it passes to its SwitchToNextViewModel resource
 * right after InitializeComponent, before the view model's data arrives; if that resource is
 * missing or has another type, the picture is dropped.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Renvenia.RenveniaBasics; 

namespace Renvenia.View
{
    public partial class SwitchToNextView : UserControl
    {
        public SwitchToNextView(Bedienbild aktuellesBild)
        {
            InitializeComponent();
            //dem ViewModel das aktuelle Bild übergeben, bevor dessen Daten eintreffen
            ViewModel.SwitchToNextViewModel vm = Resources["SwitchToNextViewModelDataSource"] as ViewModel.SwitchToNextViewModel;
            if (vm != null)
            { vm.aktuellesBild = aktuellesBild; }
        }
    }
}
