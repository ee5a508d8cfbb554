using Renvenia.RenveniaBasics;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    public class VersionTests
    {
        [Fact]
        public void SoftwareversionKommtAusDemAssemblynamen()
        {
            RenveniaVersionsNummer version = SystemProvider.Instance.SoftwareVersionOnlineVisualisierung;

            Assert.Equal("336.04.01", version.FullVersionString);
        }
    }
}
