/*
 * Checks process picture handling. The picture file is loaded either through ProzessbildXmlModel,
 * by calling work() and waiting for PropertyChanged, or written straight into the database with
 * SchreibeStream, then read back through HandleProzessbild's static getters, keyed by picture and
 * object index. It also checks that a configuration change drops objects missing from the new
 * data, that the picture 2 view model counts as loaded only once its background colour arrives,
 * and how integers are formatted. Models and view models are created on Oberflaechenthread so
 * their notifications run through a live dispatcher.
 */
using System;
using System.IO;
using System.Text;
using Extern.KonfigSystemIO;
using Extern.Zugriffsfunktionen;
using Renvenia.Model;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.ViewModel;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Prozessbild 0 des Geräte-Stand-ins: die Prozessbilddatei über ihr Modell in der Datenbank, ihr Lesen durch HandleProzessbild, die Zahlenformatierung der Objekte;
    /// Prozessbild 2 durch sein ViewModel: wann es als geladen gilt
    /// </summary>
    public class ProzessbildTests
    {
        /// <summary>
        /// Matches the leading field of the identifiers used below, such as 2.93.7.0.0 and
        /// 2.304.0.0.0.
        /// </summary>
        private const int ModulAdresse = 2;

        private static Stream Prozessbilddatei()
        {
            // Opens a new read stream on each call, which the caller hands to SchreibeStream.
            return File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten", "process_c00_02.xml"));
        }

        /// <summary>Zugang zur Zahlenformatierung der Prozessbildobjekte</summary>
        private class Zahlen : RenveniaProzessbildObjekt
        {
            public Zahlen() : base(0) { }
            public static string Text(int wert, int digits, bool vorzeichen, bool fuehrendeNullen)
            {
                // Wraps the value with a fresh timestamp and returns only the formatted text.
                return RenveniaConvertInt2String(new RenveniaTimeComponentT<int>(wert, new RenveniaZeitstempel()), digits, vorzeichen, fuehrendeNullen).Inhalt;
            }
        }

        [Fact]
        public void ProzessbilddateiKommtUeberDasModellInDieDatenbank()
        {
            GeraetImTest.Verbinden();
            string geaendert = null;
            // Created on the dispatcher thread; the handler keeps only the name of the last
            // changed property.
            ProzessbildXmlModel model = Oberflaechenthread.Ausfuehren(() => new ProzessbildXmlModel(ModulAdresse, 0));
            model.PropertyChanged += (sender, e) => geaendert = e.PropertyName;
            model.work();

            Assert.True(GeraetImTest.Warten(() => geaendert == "ProzessbildXml"));
            SystemIO.TObjektArt[] arten = new SystemIO.TObjektArt[9];
            // Reads the kinds of objects 0 to 8, which must follow the file's order exactly;
            // object 9 must not exist.
            for (int objekt = 0; objekt < arten.Length; objekt++)
            {
                arten[objekt] = HandleProzessbild.GetObjektArt(0, objekt);
            }
            Assert.Equal(new[] { SystemIO.TObjektArt.OBJEKT_ART_RECHTECK, SystemIO.TObjektArt.OBJEKT_ART_TEXT, SystemIO.TObjektArt.OBJEKT_ART_ANALOGSIGNAL,
                SystemIO.TObjektArt.OBJEKT_ART_BINAERSIGNAL, SystemIO.TObjektArt.OBJEKT_ART_BARGRAPH, SystemIO.TObjektArt.OBJEKT_ART_ICON,
                SystemIO.TObjektArt.OBJEKT_ART_RAHMEN, SystemIO.TObjektArt.OBJEKT_ART_BARGRAPH, SystemIO.TObjektArt.OBJEKT_ART_UNIVERSELLE_ANZEIGE }, arten);
            // Objects 4 and 7 are both bargraphs, but only 7 has alarm markings.
            Assert.False(HandleProzessbild.GetBargraphMitAlarmmarkierungen(0, 4));
            Assert.True(HandleProzessbild.GetBargraphMitAlarmmarkierungen(0, 7));
            Assert.False(HandleProzessbild.GetObjektExistiert(0, 9));
        }

        [Fact]
        public void NachKonfigurationsaenderungExistiertNurWasDieNeueDateiHaelt()
        {
            GeraetImTest.Verbinden();
            RenveniaDatenbankSchnittstelle datenbank = RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz();
            // Identifiers 2.93.7.n.0 make object n of picture 7 exist, as the assertions show.
            datenbank.SchreibeStream(new MemoryStream(Encoding.UTF8.GetBytes("<Wert>2.93.7.0.0=1//2.93.7.1.0=4//2.93.7.2.0=5</Wert>")), ModulAdresse);
            Assert.True(HandleProzessbild.GetObjektExistiert(7, 2));

            // After the configuration change, only objects 0 and 1 are written again, and object 2
            // must be gone, so the old entries are cleared rather than merged.
            RenveniaDatenWaechterSingleton.Instance.KonfigurationGeaendert();
            datenbank.SchreibeStream(new MemoryStream(Encoding.UTF8.GetBytes("<Wert>2.93.7.0.0=1//2.93.7.1.0=4</Wert>")), ModulAdresse);

            Assert.True(HandleProzessbild.GetObjektExistiert(7, 1));
            Assert.False(HandleProzessbild.GetObjektExistiert(7, 2));
        }

        [Fact]
        public void ProzessbildGiltErstMitSeinerHintergrundfarbeAlsGeladen()
        {
            const string Hintergrundfarbe = "2.90.2.2.0";
            GeraetImTest.Geraet[Hintergrundfarbe] = null;   // das Gerät liefert die Farbe erst nach der Datei
            bool dateiDa = false;
            ProzessbildViewModel vm = Oberflaechenthread.Ausfuehren(() =>
            {
                ProzessbildViewModel neu = new ProzessbildViewModel();
                neu.BildIndex = 2;
                // Any property change of the file model counts as the file having arrived.
                neu.ProzessbildXmlModel.PropertyChanged += (sender, e) => dateiDa = true;
                return neu;
            });

            Assert.True(GeraetImTest.Warten(() => dateiDa));
            // The file alone is not enough while the background colour is still missing.
            Assert.False(vm.bXMLGeladen);
            GeraetImTest.Geraet[Hintergrundfarbe] = "0xFFFFFF";
            Assert.True(GeraetImTest.Warten(() => vm.bXMLGeladen));
            // The hex text 0xFFFFFF is read as the integer 16777215.
            Assert.Equal(0xFFFFFF, vm.Model.ProzessbildHintergrundFarbe.iWert);
        }

        [Fact]
        public void GanzzahlMitVorzeichenNullenOderSternen()
        {
            // Without leading zeros nothing is padded (+42). With them, -7 becomes -007, the sign
            // not counting toward the 3 digits. 12345 does not fit into 4 digits and becomes four
            // stars.
            Assert.Equal("+42", Zahlen.Text(42, 4, true, false));
            Assert.Equal("-007", Zahlen.Text(-7, 3, false, true));
            Assert.Equal("1000", Zahlen.Text(1000, 4, false, true));
            Assert.Equal("0", Zahlen.Text(0, 1, false, false));
            Assert.Equal("****", Zahlen.Text(12345, 4, true, false));
        }

        [Fact]
        public void HandleProzessbildLiestAttributeUndWerte()
        {
            GeraetImTest.Verbinden();
            RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz().SchreibeStream(Prozessbilddatei(), ModulAdresse);
            // The analog value of object 2 comes from 2.304.0.0.0, the selector that object
            // carries.
            RenveniaDatenWaechterSingleton.Instance.SchreibeId(new RenveniaIdWertPaar(new RenveniaIdentifier("2.304.0.0.0"), "42.5"));

            Assert.Equal(60.0, HandleProzessbild.GetPositionY(0, 2));
            Assert.Equal(0xFFFFFF, HandleProzessbild.GetObjektHintergrundFarbe(0, 2));
            Assert.Equal(304, HandleProzessbild.GetObjektSignalSelektorId(0, 2).FunktionsId);
            Assert.Equal(42.5, HandleProzessbild.GetAnalogwert(0, 2).Inhalt);

            RenveniaTimeComponentT<string> text = HandleProzessbild.GetTextwert(0, 1);
            Assert.Equal("Kessel 1", text.Inhalt);
            // The text comes from the file just written, so it is not stale yet.
            Assert.False(text.Veraltet);
        }
    }
}
