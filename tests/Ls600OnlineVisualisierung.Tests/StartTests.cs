/*
 * Checks start-up support code: the device address file in FileSystemHandler, Logger output
 * reaching the console text from another thread, the PC simulation switch driven by the page URI,
 * and the parsing and compatibility rules of version numbers.
 */
using System;
using System.IO;
using System.Threading;
using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;
using System.Windows.Browser;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    public class StartTests
    {
        [Fact]
        public void GeraeteadresseWirdGespeichertUndGeloescht()
        {
            FileSystemHandler.Instance.writeFile("deviceAddress.txt", "http://127.0.0.1:8094/");
            Stream gelesen = FileSystemHandler.Instance.readFile("deviceAddress.txt");
            // Reset so reading starts at the beginning, whatever position readFile leaves.
            gelesen.Position = 0;
            Assert.Equal("http://127.0.0.1:8094/", new StreamReader(gelesen).ReadToEnd());

            FileSystemHandler.Instance.clear();
            // After clear() the file reads as an empty stream, not as an error.
            Assert.Equal(0, FileSystemHandler.Instance.readFile("deviceAddress.txt").Length);
        }

        [Fact]
        public void LoggerTextErreichtDieKonsole()
        {
            new Thread(() => Logger.Error("Meldung aus einem Kommunikationsthread")).Start();

            // The message is logged on another thread; the console text is read on
            // Oberflaechenthread and polled for up to 5000 ms.
            Assert.True(SpinWait.SpinUntil(() => Oberflaechenthread.Ausfuehren(() => Logger.Instance.ConsolenText)
                .Contains("Meldung aus einem Kommunikationsthread"), 5000));
        }

        [Fact]
        public void TestPageSchaltetDiePcSimulationEin()
        {
            // A URI ending in TestPage.html turns the simulation on and the plain root turns it
            // off; resetting to null keeps the global page state from leaking into later tests.
            HtmlPage.Document.DocumentUri = new Uri("http://127.0.0.1:8094/TestPage.html");
            Assert.True(SystemProvider.Instance.PcSimulationAktiv);

            HtmlPage.Document.DocumentUri = new Uri("http://127.0.0.1:8094/");
            Assert.False(SystemProvider.Instance.PcSimulationAktiv);
            HtmlPage.Document.DocumentUri = null;
        }

        [Fact]
        public void SoftwareversionKommtAusDemAssemblynamen()
        {
            RenveniaVersionsNummer version = SystemProvider.Instance.SoftwareVersionOnlineVisualisierung;

            Assert.Equal("336.04.01", version.FullVersionString);
            Assert.True(version.IsFreigabeversion);
        }

        [Fact]
        public void VersionsnummernWerdenGelesenUndAufKompatibilitaetGeprueft()
        {
            RenveniaVersionsNummer testversion = new RenveniaVersionsNummer("3360401-12");
            // Digits 3360401 split into 336, 04 and 01, and the suffix 12 is padded to 012,
            // marking a test version.
            Assert.Equal("336.04.01-012", testversion.FullVersionString);
            Assert.True(testversion.IsTestversion);
            Assert.True(new RenveniaVersionsNummer("336.04.01") == new RenveniaVersionsNummer(336, 4, 1));

            RenveniaVersionsNummer freigabe = new RenveniaVersionsNummer(336, 4, 1);
            // Compatible means the same major number 336 and at least 04.01. 336.03.09 is too old
            // and 337 is another major; for the test version, 04.02 passes and 04.00 does not.
            Assert.True(RenveniaKompatibilitaetsindex.IsKompatibel(freigabe, new RenveniaVersionsNummer("336.05.00")));
            Assert.False(RenveniaKompatibilitaetsindex.IsKompatibel(freigabe, new RenveniaVersionsNummer("336.03.09")));
            Assert.False(RenveniaKompatibilitaetsindex.IsKompatibel(freigabe, new RenveniaVersionsNummer("337.04.01")));
            Assert.True(RenveniaKompatibilitaetsindex.IsKompatibel(testversion, new RenveniaVersionsNummer("336.04.02")));
            Assert.False(RenveniaKompatibilitaetsindex.IsKompatibel(testversion, new RenveniaVersionsNummer("336.04.00")));
        }
    }
}
