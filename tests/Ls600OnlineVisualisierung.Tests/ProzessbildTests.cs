using System;
using System.IO;
using Extern.KonfigSystemIO;
using Extern.Zugriffsfunktionen;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Prozessbild 0 des Geräte-Stand-ins: die Prozessbilddatei in der Datenbank und ihr Lesen durch HandleProzessbild
    /// </summary>
    public class ProzessbildTests
    {
        private const int ModulAdresse = 2;

        private static Stream Prozessbilddatei()
        {
            DirectoryInfo ordner = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(ordner.FullName, "stubs")))
            {
                ordner = ordner.Parent;
            }
            return File.OpenRead(Path.Combine(ordner.FullName, "stubs", "Ls600Geraet", "Daten", "process_c00_02.xml"));
        }

        private static RenveniaIdWertPaar Lese(RenveniaDatenbankSchnittstelle datenbank, string id)
        {
            RenveniaIdWertPaar paar = new RenveniaIdWertPaar(new RenveniaIdentifier(id));
            Assert.True(datenbank.LeseId(paar));
            return paar;
        }

        [Fact]
        public void ProzessbilddateiKommtInDieDatenbank()
        {
            RenveniaDatenbankSchnittstelle datenbank = new RenveniaDatenbankSchnittstelle();
            datenbank.SchreibeStream(Prozessbilddatei(), ModulAdresse);

            Assert.Equal((int)SystemIO.TObjektArt.OBJEKT_ART_ANALOGSIGNAL, Lese(datenbank, "2.93.0.2.0").iWert);
            Assert.Equal("2.304.0.0.0", Lese(datenbank, "2.102.0.2.0").Wert);
            Assert.Equal("Kessel 1", Lese(datenbank, "2.119.0.1.0").Wert);
        }

        [Fact]
        public void HandleProzessbildLiestAttributeUndWerte()
        {
            GeraetImTest.Verbinden();
            RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz().SchreibeStream(Prozessbilddatei(), ModulAdresse);
            RenveniaDatenWaechterSingleton.Instance.SchreibeId(new RenveniaIdWertPaar(new RenveniaIdentifier("2.304.0.0.0"), "42.5"));

            Assert.True(HandleProzessbild.GetObjektExistiert(0, 2));
            Assert.False(HandleProzessbild.GetObjektExistiert(0, 50));
            Assert.Equal(SystemIO.TObjektArt.OBJEKT_ART_BARGRAPH, HandleProzessbild.GetObjektArt(0, 4));
            Assert.Equal(60.0, HandleProzessbild.GetPositionY(0, 2));
            Assert.Equal(0xFFFFFF, HandleProzessbild.GetObjektHintergrundFarbe(0, 2));
            Assert.Equal(304, HandleProzessbild.GetObjektSignalSelektorId(0, 2).FunktionsId);
            Assert.Equal(42.5, HandleProzessbild.GetAnalogwert(0, 2).Inhalt);

            RenveniaTimeComponentT<string> text = HandleProzessbild.GetTextwert(0, 1);
            Assert.Equal("Kessel 1", text.Inhalt);
            Assert.False(text.Veraltet);
        }
    }
}
