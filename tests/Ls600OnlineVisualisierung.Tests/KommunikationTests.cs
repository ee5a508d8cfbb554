/*
 * Checks the communication layer against the device reached through GeraetImTest. It covers the
 * start-up state machine, cyclic model updates, configuration values that refresh only after the
 * configuration counter changes, writes, the staleness of database values, file transfer, timeout
 * recovery, and the parsing of identifiers, selectors, values and request strings. Most tests set
 * a value in GeraetImTest.Geraet under a dotted identifier, trigger a read or a model's work(),
 * then poll with GeraetImTest.Warten until the expected value arrives. The singletons used here
 * are process-wide, so values written by one test stay visible to later ones; the assembly
 * disables parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Extern.Zugriffsfunktionen;
using Renvenia.Model;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.RenveniaDienste;
using Renvenia.RenveniaKommunikation;
using Renvenia.RenveniaKommunikation.DebugView;
using Renvenia.StartUp;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    public class KommunikationTests
    {
        // Die Modelle melden Änderungen über den Dispatcher des Threads, der sie erzeugt; auf dem Testthread läuft keiner.
        // Diese Modelle sammeln die Meldungen deshalb selbst.
        private class Statusleiste : StatusleisteModel
        {
            /// <summary>
            /// Collects every property name passed to OnChanged, in order, with the lock
            /// serializing the adds.
            /// </summary>
            public readonly List<string> Geaendert = new List<string>();
            public Statusleiste() : base(2) { }
            public override void OnChanged(string name) { lock (Geaendert) { Geaendert.Add(name); } }
        }

        private class Alarmliste : AlarmlisteXmlModel
        {
            /// <summary>
            /// Holds only the latest property name, so a later change overwrites an earlier one.
            /// </summary>
            public string Geaendert;
            public Alarmliste() : base(2) { }
            public override void OnChanged(string name) { Geaendert = name; }
        }

        /// <summary>
        /// Folder next to the test binaries that holds reference files such as alarmlist.xml and is
        /// handed to Ls600Geraet.Geraet.
        /// </summary>
        private static readonly string Datenordner = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten");

        /// <summary>
        /// Builds a pair without a value, lets the data guardian fill it and returns the same pair.
        /// Callers poll it inside Warten because a valid value can appear only on a later call.
        /// </summary>
        private static RenveniaIdWertPaar Lesen(string id)
        {
            RenveniaIdWertPaar paar = new RenveniaIdWertPaar(new RenveniaIdentifier(id));
            RenveniaDatenWaechterSingleton.Instance.LeseId(paar);
            return paar;
        }

        [Fact]
        public void StartLaedtDasInfopaketUndPrueftDieGeraeteversion()
        {
            GeraetImTest.Verbinden();
            IStartUpState zustand = new LadeInfopaketState();

            // The lambda stores the next state before testing its type, so each poll advances the
            // machine by exactly one step until the version check is reached.
            Assert.True(GeraetImTest.Warten(() => (zustand = zustand.operate()) is VersionsCheckState));
            Assert.Equal(6, RenveniaModultabelle.Instance.getModul(2).anzahlMoeglicheVerbindungen);
            Assert.NotNull(RenveniaModultabelle.Instance.getModul(336));
            Assert.IsType<AbschlussState>(zustand.operate());

            // A device version of 336.03.07 under 1024.2.0.0.0 is below the required 336.04.01, so
            // a fresh version check now ends in ErrorState instead of AbschlussState.
            RenveniaDatenWaechterSingleton.Instance.SchreibeId(new RenveniaIdWertPaar(new RenveniaIdentifier(1024, 2, 0, 0, 0), "336.03.07"));
            IStartUpState fehler = new VersionsCheckState().operate();
            Assert.IsType<ErrorState>(fehler);
            Assert.Contains("at least device version 336.04.01", fehler.output);
        }

        [Fact]
        public void ModellBekommtSeineWerteUndProzesswerteZyklisch()
        {
            // Preset before the model exists so the first cycles can already deliver 12;
            // Benutzername must reach Master from the device's own data.
            GeraetImTest.Geraet["2.227.0.1.0"] = "12";
            Statusleiste model = new Statusleiste();

            // work() wie die ModelVerwaltung es zyklisch aufruft
            Assert.True(GeraetImTest.Warten(() => { model.work(); return model.Benutzername.Wert == "Master" && model.Speicherauslastung.Wert == "12"; }));
            GeraetImTest.Geraet["2.227.0.1.0"] = "47";
            // Cleared so the check below proves that a change was reported after the value moved
            // from 12 to 47, not during the first phase.
            model.Geaendert.Clear();
            Assert.True(GeraetImTest.Warten(() => { model.work(); return model.Speicherauslastung.Wert == "47"; }));
            Assert.Contains("Speicherauslastung", model.Geaendert);
        }

        [Fact]
        public void KonfigurationswerteKommenEinmalUndNachKonfigurationsaenderungNeu()
        {
            GeraetImTest.Geraet["2.2.0.1.0"] = ".";
            RenveniaDiensteVerwaltung.Instance.DienstStarten(new RenveniaKonfigaenderungDienst());
            // Nothing has been read yet, so the getter throws rather than returning a default; the
            // poll below fetches the value into the database.
            Assert.Throws<KonfigWertFehltInDatenbankException>(() => HandleAllgemein.DatumTrennzeichen);
            Assert.True(GeraetImTest.Warten(() => Lesen("2.2.0.1.0").WertIstGueltig));
            Assert.Equal(".", HandleAllgemein.DatumTrennzeichen);

            GeraetImTest.Geraet["2.2.0.1.0"] = "/";
            // With no counter change the cached "." stays, even though the device now holds "/".
            System.Threading.Thread.Sleep(500);
            Assert.Equal(".", HandleAllgemein.DatumTrennzeichen);

            // Der Dienst kennt den Konfigurationszähler (er fragt alle 2 s); dann zählt das Gerät weiter
            Assert.True(GeraetImTest.Warten(() => Lesen("2.150.0.6.0").WertIstGueltig));
            // Waiting longer than one query period makes sure the service has recorded the old
            // counter, so setting it to 2 is seen as a change and triggers a fresh read.
            System.Threading.Thread.Sleep(2500);
            GeraetImTest.Geraet["2.150.0.6.0"] = "2";
            Assert.True(GeraetImTest.Warten(() => Lesen("2.2.0.1.0").Wert == "/"));
        }

        [Fact]
        public void ZweiGeschriebeneWerteKommenAmGeraetAn()
        {
            GeraetImTest.Verbinden();
            // Two neighbouring objects, 2.161.0.0.0 and 2.161.0.1.0, are written back to back; the
            // poll requires both texts at the device, so neither write may be lost or overwritten
            // by the other.
            RenveniaDatenWaechterSingleton.Instance.SchreibeId(new RenveniaIdWertPaar(new RenveniaIdentifier(2, 161, 0, 0, 0), "Ofen 3 geprüft"), true);
            RenveniaDatenWaechterSingleton.Instance.SchreibeId(new RenveniaIdWertPaar(new RenveniaIdentifier(2, 161, 0, 1, 0), "Ofen 4 geprüft"), true);

            Assert.True(GeraetImTest.Warten(() => GeraetImTest.Geraet["2.161.0.0.0"] == "Ofen 3 geprüft" && GeraetImTest.Geraet["2.161.0.1.0"] == "Ofen 4 geprüft"));
        }

        [Fact]
        public void AktuellerKonfigurationswertVeraltetNichtEinProzesswertSchon()
        {
            GeraetImTest.Verbinden();
            RenveniaDatenbankSchnittstelle datenbank = RenveniaDatenWaechterSingleton.Instance.GetDatenbankInstanz();
            // Function 146 is treated as a configuration value and function 304 as a process
            // value; both get the same instance 40 and are written straight into the database,
            // bypassing the device.
            RenveniaIdWertPaar konfigurationswert = new RenveniaIdWertPaar(new RenveniaIdentifier(2, 146, 40, 0, 0), "Temperatur 40");
            RenveniaIdWertPaar prozesswert = new RenveniaIdWertPaar(new RenveniaIdentifier(2, 304, 40, 0, 0), "40.0");
            datenbank.SchreibeId(konfigurationswert);
            datenbank.SchreibeId(prozesswert);

            // 11 s nach dem Empfang gelesen, wie die Universalanzeige des Prozessbildes es tut
            System.Threading.Thread.Sleep(11000);
            datenbank.LeseId(konfigurationswert);
            datenbank.LeseId(prozesswert);
            // After 11 s the process value's stamp counts as stale while the configuration value's
            // stamp does not, although both were written at the same moment.
            Assert.False(new RenveniaTimeComponentT<string>(konfigurationswert.Wert, konfigurationswert.Stempel).Veraltet);
            Assert.True(new RenveniaTimeComponentT<string>(prozesswert.Wert, prozesswert.Stempel).Veraltet);
        }

        [Fact]
        public void DateienKommenInsModellUndInDieDatenbank()
        {
            GeraetImTest.Verbinden();
            Alarmliste alarmliste = new Alarmliste();
            // A single work() call starts the file request; the override below records when the
            // AlarmListenXml property changes.
            alarmliste.work();

            Assert.True(GeraetImTest.Warten(() => alarmliste.Geaendert == "AlarmListenXml"));
            // The received stream must match the reference file's text exactly.
            Assert.Equal(File.ReadAllText(Path.Combine(Datenordner, "alarmlist.xml")), new StreamReader(alarmliste.AlarmListenXml.ioStream).ReadToEnd());
        }

        [Fact]
        public void GeraetOhneAntwortMeldetZeitueberschreitungUndWirdWiederGefragt()
        {
            int port = GeraetImTest.FreierPort();
            // Port from FreierPort, so that after the listener stops the device can start on the
            // same address.
            TcpListener stumm = new TcpListener(IPAddress.Loopback, port);   // nimmt die Verbindung an und antwortet nicht
            stumm.Start();
            // Module 7 points at the silent listener, so any request for it hangs until the
            // watchdog fires.
            RenveniaModul modul = new RenveniaModul(7, 0, "", new Uri("http://127.0.0.1:" + port + "/"), 7, 5, Zugriffsfunktionen.isDeviceProzesswert);
            RenveniaModultabelle.Instance.addModul(modul);
            List<RenveniaKommunikationsFehler> fehler = new List<RenveniaKommunikationsFehler>();
            // Collects every reported communication error; the finally block removes the handler
            // so later tests do not keep adding to this list.
            RenveniaKommunikationEthernet.RenveniaKommunikationsFehlerAufgetreten melden = (sender, f) => fehler.Add(f);
            GeraetImTest.Ethernet.OnRenveniaKommunikationsfehler += melden;
            // Ls600Geraet.Geraet holds 33 for 7.227.0.1.0 but only starts listening once the
            // silent listener is stopped.
            Ls600Geraet.Geraet geraet = new Ls600Geraet.Geraet(Datenordner);
            geraet["7.227.0.1.0"] = "33";
            try
            {
                // The read queues a request for module 7; exactly one transmission unit and at
                // least one order in progress show that it is stuck waiting.
                Lesen("7.227.0.1.0");
                Assert.True(GeraetImTest.Warten(() => RenveniaKommunikationEthernet.GetSchnittstelle.GetAnzahlEinheitenGesammt(7) == 1));
                Assert.True(RenveniaKommunikationsVerwaltung.GetSchnittstelle.GetAnzahlAuftraegeInBearbeitung() >= 1);

                // Die 20 s des Watchdogs sind hier sofort abgelaufen; danach antwortet das Gerät wieder
                LinkedList<RenveniaUebertragungsEinheit> einheiten = (LinkedList<RenveniaUebertragungsEinheit>)typeof(RenveniaKommunikationEthernet)
                    .GetField("m_UebertragungsListe", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GeraetImTest.Ethernet);
                RenveniaUebertragungsEinheit einheit;
                lock (einheiten)
                {
                    einheit = new List<RenveniaUebertragungsEinheit>(einheiten).Find(e => e.m_Auftrag.AuftragsModulAdresse == 7);
                }
                ((System.Threading.Timer)typeof(RenveniaUebertragungsEinheit).GetField("m_KommunikationsWatchdog", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(einheit)).Change(0, System.Threading.Timeout.Infinite);

                // The timeout shows up as an error for module 7 with no Uebertragungsfehler set.
                Assert.True(GeraetImTest.Warten(() => fehler.Exists(f => f.FehlerhafterAuftrag.AuftragsModulAdresse == 7 && f.Uebertragungsfehler == null)));
                // Stopping the listener frees the port for geraet.Start.
                stumm.Stop();
                geraet.Start(port);
                // The connection count reaching 4 and the read finally yielding 33 show that
                // module 7 is asked again after the timeout instead of being dropped.
                Assert.True(GeraetImTest.Warten(() => modul.anzahlMoeglicheVerbindungen == 4));
                Assert.True(GeraetImTest.Warten(() => Lesen("7.227.0.1.0").Wert == "33"));
            }
            finally
            {
                GeraetImTest.Ethernet.OnRenveniaKommunikationsfehler -= melden;
                stumm.Stop();
                geraet.Stop();
            }
        }

        [Fact]
        public void KommunikationViewModelZeigtDenDurchsatz()
        {
            GeraetImTest.Verbinden();
            KommunikationViewModel viewModel = new KommunikationViewModel();
            List<string> geaendert = new List<string>();
            viewModel.PropertyChanged += (sender, e) => geaendert.Add(e.PropertyName);

            // 2048 bytes per second divided by 1024 gives 2.0 kB/s, and 3.5·1024·1024 gives 3.5
            // MB/s.
            viewModel.DatenDurchsatzGemittelt = 2048;
            viewModel.DatenDurchsatzMaximum = 3.5 * 1024 * 1024;

            Assert.Equal("2.0 kB/s", viewModel.DatenDurchsatzGemitteltString);
            Assert.Equal(315.0, viewModel.DatenDruchsatzWinkel);
            Assert.Equal("3.5 MB/s", viewModel.DatenDurchsatzMaximumString);
            // The angle property, spelled DatenDruchsatzWinkel, must raise PropertyChanged when
            // the throughput values are set.
            Assert.Contains("DatenDruchsatzWinkel", geaendert);
        }

        [Fact]
        public void IdentifierUndSelektorenWerdenGelesen()
        {
            RenveniaIdentifier id = new RenveniaIdentifier("336.211.0.5.0");
            // The five dotted fields map in order to module address, function id, function
            // instance, object id and object instance; ToString gives the same string back.
            Assert.Equal(new[] { 336, 211, 0, 5, 0 }, new[] { id.ModulAdresse, id.FunktionsId, id.FunktionsInstanz, id.ObjektId, id.ObjektInstanz });
            Assert.Equal("336.211.0.5.0", id.ToString());
            // Three fields instead of five make the identifier invalid.
            Assert.True(new RenveniaIdentifier("2.10.0").IsInvalid());

            RenveniaSelektor selektor = new RenveniaSelektor("2.306.4.0.0/2.146.4.0.0");
            // For a selector with a slash, ToString gives only the part before it.
            Assert.Equal("2.306.4.0.0", selektor.ToString());
            // The type follows the function id: 306 gives Analog, 455 gives Binaer and 10 gives
            // Unbekannt.
            Assert.Equal(RenveniaSelektor.SelektorTyp.Analog, selektor.Typ);
            Assert.Equal(RenveniaSelektor.SelektorTyp.Binaer, new RenveniaSelektor("2.455.0.0.0").Typ);
            Assert.Equal(RenveniaSelektor.SelektorTyp.Unbekannt, new RenveniaSelektor("2.10.0.0.0").Typ);
            Assert.True(new RenveniaSelektor("").IsInvalid());
        }

        [Fact]
        public void WerteWerdenUmgewandelt()
        {
            Func<string, RenveniaIdWertPaar> paar = wert => new RenveniaIdWertPaar(new RenveniaIdentifier(2, 10, 0, 3, 0), wert);

            // iWert accepts hex, as in 0x1F = 31. Text that is not a number gives 0, and a number
            // beyond the int range is clamped to int.MaxValue.
            Assert.Equal(31, paar("0x1F").iWert);
            Assert.Equal(0, paar("abc").iWert);
            Assert.Equal(int.MaxValue, paar("99999999999").iWert);
            // dWert reads a comma as the decimal separator.
            Assert.Equal(1.5, paar("1,5").dWert);
            Assert.True(paar("TRUE").bWert);
            // bWert accepts TRUE but throws NotSupportedException for a digit such as 7.
            Assert.Throws<NotSupportedException>(() => paar("7").bWert);
            // The literal NULL reads as an empty string, and the HTML entity &#176; is decoded to
            // °.
            Assert.Equal("", paar("NULL").Wert);
            Assert.Equal("80,0 °C", paar("80,0 &#176;C").Wert);
            // The indexer tests positions of 5 (binary 101): position 3 is reported set, position
            // 2 clear.
            Assert.True(paar("5")[3]);
            Assert.False(paar("5")[2]);
        }

        [Fact]
        public void AntwortOhneAbschlussLaesstDenLetztenWertUngueltig()
        {
            RenveniaKommunikationsAuftragIdentifier auftrag = new RenveniaKommunikationsAuftragIdentifier(null, null, 2, true);
            RenveniaIdWertPaar benutzer = new RenveniaIdWertPaar(new RenveniaIdentifier(2, 10, 0, 1, 0), "", null, false);
            RenveniaIdWertPaar passwort = new RenveniaIdWertPaar(new RenveniaIdentifier(2, 10, 0, 2, 0), "", null, false);
            auftrag.PushId(benutzer);
            auftrag.PushId(passwort);

            // The answer has no closing </Wert>. Only the value followed by the // separator
            // becomes valid; the trailing 9200 stays invalid even though its text is present.
            auftrag.PushAntwort("<Wert>2.10.0.1.0=Master//2.10.0.2.0=9200");

            Assert.True(benutzer.WertIstGueltig);
            Assert.Equal("Master", benutzer.Wert);
            Assert.False(passwort.WertIstGueltig);
        }

        [Fact]
        public void AnfragenBleibenInnerhalbDerLaengengrenze()
        {
            foreach (bool gezippt in new[] { true, false })
            {
                RenveniaKommunikationsAuftragIdentifier auftrag = new RenveniaKommunikationsAuftragIdentifier(null, null, 2, gezippt);
                int anzahl = 0;
                // Each push uses a new object id so all identifiers differ; the push that returns
                // false is not counted.
                while (auftrag.PushId(new RenveniaIdWertPaar(new RenveniaIdentifier(336, 211, 0, anzahl, 0), "", null, false)))
                {
                    anzahl++;
                }

                Assert.Equal(RenveniaKommunikationsAuftrag.Status.IstVoll, auftrag.AuftragsStatus);
                // The zipped request, whose string starts with ZIP/, holds 15 identifiers, one
                // fewer than the 16 of the plain request.
                Assert.Equal(gezippt ? 15 : 16, anzahl);
                // The CGI directory plus the request string must stay below 255 characters in both
                // modes.
                Assert.True((RenveniaKommunikationsAuftrag.CgiVerzeichnis + auftrag.GetAuftragsString()).Length < 255);
                Assert.Equal(gezippt, auftrag.GetAuftragsString().StartsWith("ZIP/336.211.0.0.0//336.211.0.1.0//"));
            }
        }
    }
}
