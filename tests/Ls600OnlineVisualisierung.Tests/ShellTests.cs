/*
 * Writes a Bedienbild of type TextPicture with index 3 through LetztesBildVorResetHandler and
 * reads it back with both fields intact.
 */
using Renvenia.RenveniaBasics;
using Xunit;
using static Renvenia.RenveniaBasics.Bedienbild;

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Fensterverwaltung der Shell: Bedienbilder aus den Einstellungen des Gerätes
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void LetztesBildUeberstehtDenNeustart()
        {
            LetztesBildVorResetHandler.schreibeAktuellesBild(new Bedienbild(OvBedienBild.TextPicture, 3));

            Bedienbild gelesen = LetztesBildVorResetHandler.leseLetztesBildVorReset();
            Assert.Equal(OvBedienBild.TextPicture, gelesen.Typ);
            Assert.Equal(3, gelesen.Index);

            // After deletion, reading returns null rather than an empty picture.
            LetztesBildVorResetHandler.letztesBildLoeschen();
            Assert.Null(LetztesBildVorResetHandler.leseLetztesBildVorReset());
        }
    }
}
