using System.IO;
using System.Threading;
using Renvenia.FenroLix;
using Renvenia.RenveniaBasics;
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
            gelesen.Position = 0;
            Assert.Equal("http://127.0.0.1:8094/", new StreamReader(gelesen).ReadToEnd());

            FileSystemHandler.Instance.clear();
            Assert.Equal(0, FileSystemHandler.Instance.readFile("deviceAddress.txt").Length);
        }

        [Fact]
        public void LoggerTextErreichtDieKonsole()
        {
            new Thread(() => Logger.Error("Meldung aus einem Kommunikationsthread")).Start();

            Assert.True(SpinWait.SpinUntil(() => Oberflaechenthread.Ausfuehren(() => Logger.Instance.ConsolenText)
                .Contains("Meldung aus einem Kommunikationsthread"), 5000));
        }

        [Fact]
        public void SoftwareversionKommtAusDemAssemblynamen()
        {
            RenveniaVersionsNummer version = SystemProvider.Instance.SoftwareVersionOnlineVisualisierung;

            Assert.Equal("336.04.01", version.FullVersionString);
            Assert.True(version.IsFreigabeversion);
        }
    }
}
