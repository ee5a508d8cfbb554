using Renvenia.RenveniaBasics;
using Xunit;
using static Extern.KonfigSystemIO.SystemIO;
using static Renvenia.RenveniaBasics.Bedienbild;

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Fensterverwaltung der Shell: Bedienbilder aus den Einstellungen des Gerätes
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void EinstellungDesGeraetesWirdZumBedienbild()
        {
            // "Anzeige nach Neustart" / Home-Bild: Bildtyp als Zahl vom Gerät, Index 1-basiert
            Bedienbild bild = new Bedienbild((TBedienBild)3, 2 - 1);

            Assert.Equal(OvBedienBild.ProcessPicture, bild.Typ);
            Assert.Equal("ProcessPicture(1)", bild.ToString());
        }

        [Fact]
        public void LetztesBildUeberstehtDenNeustart()
        {
            LetztesBildVorResetHandler.schreibeAktuellesBild(new Bedienbild(OvBedienBild.TextPicture, 3));

            Bedienbild gelesen = LetztesBildVorResetHandler.leseLetztesBildVorReset();
            Assert.Equal(OvBedienBild.TextPicture, gelesen.Typ);
            Assert.Equal(3, gelesen.Index);

            LetztesBildVorResetHandler.letztesBildLoeschen();
            Assert.Null(LetztesBildVorResetHandler.leseLetztesBildVorReset());
        }
    }
}
