using Renvenia.ViewModel;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    public class BildschirmTests
    {
        [Fact]
        public void Probe()
        {
            Renvenia.RenveniaBasics.RenveniaModultabelle.Instance.addModul(new Renvenia.RenveniaBasics.RenveniaModul(2, 0x0AC7D8, "", new System.Uri("http://127.0.0.1:1/"), 2, 5, Extern.Zugriffsfunktionen.Zugriffsfunktionen.isDeviceProzesswert));
            var vm = new ZaehlerBildDetailViewModel();
            System.Threading.Thread.Sleep(1000);
            Assert.Equal("**.**.**** | **:**:**", vm.ZIZeitGueltig("01.01.1984 00:00:00"));
        }
    }
}
