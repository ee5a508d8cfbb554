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
            this.Loaded += (sender, e) =>
            {
                //beim Laden dem ViewModel das aktuelle Bild übergeben
                SwitchToNextView usc = sender as SwitchToNextView;
                ViewModel.SwitchToNextViewModel vm = usc.Resources["SwitchToNextViewModelDataSource"] as ViewModel.SwitchToNextViewModel;
                if (vm != null)
                { vm.aktuellesBild = aktuellesBild; }
            };
        }
    }
}
