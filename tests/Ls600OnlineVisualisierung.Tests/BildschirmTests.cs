/*
 * Runs the text screen, counter detail, batch screens and event list against the device that
 * GeraetImTest connects once per process. View models are built on the UI thread by Bauen, and
 * every PropertyChanged name they raise is collected in a list. A test waits for a steady first
 * state, clears the lists with Vergessen, writes a value into the device and then polls with
 * Gemeldet for the expected name. Because all tests share one device, a test that writes a value
 * writes the old one back at its end.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Extern.KonfigSystemIO;
using Renvenia.Model;
using Renvenia.RenveniaBasics;
using Renvenia.ViewModel;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    /// <summary>
    /// Textbild, Zähler, Chargen, Alarm- und Ereignisliste gegen den Geräte-Stand-in. Textbild und Chargen laufen durch ihre ViewModels,
    /// gebaut auf dem Oberflächen-Thread wie von der View; die Zählerdetails auf einem ViewModel ohne Konstruktor, dem das Modell gesetzt wird.
    /// </summary>
    public class BildschirmTests
    {
        /// <summary>
        /// The tests give this text to the detail view model as its zeitwertungueltig field, and
        /// they expect times outside the accepted range to come back as exactly this string.
        /// </summary>
        private const string Ungueltig = "**.**.**** | **:**:**";

        /// <summary>
        /// Passes 2 to the base, the same number as the module that GeraetImTest registers, and
        /// records the last name given to OnChanged in place of the base handling.
        /// </summary>
        private class Eventliste : EventlisteXmlModel
        {
            /// <summary>
            /// Stays null until a change is reported; the test sets it back to null to find out
            /// whether another report follows.
            /// </summary>
            public string Geaendert;
            public Eventliste() : base(2) { }
            public override void OnChanged(string name) { Geaendert = name; }
        }

        /// <summary>Holt die Werte des Modells, wie die ModelVerwaltung es zyklisch tut, bis die Bedingung gilt</summary>
        private static bool Holen(IModel model, Func<bool> bedingung)
        {
            // Connects first so that work has a device to read from; Warten calls work and then
            // checks the condition every 20 ms, for at most 10 s.
            GeraetImTest.Verbinden();
            return GeraetImTest.Warten(() => { model.work(); return bedingung(); });
        }

        /// <summary>Baut das ViewModel auf dem Oberflächen-Thread und sammelt dort seine Änderungsmeldungen</summary>
        private static T Bauen<T>(List<string> geaendert) where T : ViewModelBase, new()
        {
            // The view model and its handler are created inside Ausfuehren; Gemeldet and Vergessen
            // also touch the list only through Ausfuehren.
            GeraetImTest.Verbinden();
            return Oberflaechenthread.Ausfuehren(() =>
            {
                T vm = new T();
                vm.PropertyChanged += (sender, e) => geaendert.Add(e.PropertyName);
                return vm;
            });
        }

        /// <summary>Wartet, bis der Name gemeldet ist</summary>
        private static bool Gemeldet(List<string> geaendert, string name)
        {
            // Each poll runs Contains on the UI thread, so notifications already queued there are
            // delivered between the polls.
            return GeraetImTest.Warten(() => Oberflaechenthread.Ausfuehren(() => geaendert.Contains(name)));
        }

        /// <summary>Vergisst die Meldungen bis jetzt, nachdem der Oberflächen-Thread die schon wartenden zugestellt hat</summary>
        private static void Vergessen(params List<string>[] listen)
        {
            // Returns true only because Ausfuehren expects a function with a result.
            Oberflaechenthread.Ausfuehren(() => { foreach (List<string> liste in listen) liste.Clear(); return true; });
        }

        /// <summary>
        /// feldUndWert alternates a private instance field name and its value, so
        /// ("m_ZaehlerModel", zaehler, "zeitwertungueltig", Ungueltig) sets two fields; an odd
        /// count or an unknown name throws.
        /// </summary>
        private static T OhneKonstruktor<T>(params object[] feldUndWert)
        {
            // No constructor runs, so every field not named here keeps its default value.
            object vm = FormatterServices.GetUninitializedObject(typeof(T));
            for (int i = 0; i < feldUndWert.Length; i += 2)
            {
                typeof(T).GetField((string)feldUndWert[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(vm, feldUndWert[i + 1]);
            }
            return (T)vm;
        }

        [Fact]
        public void TextbildFaerbtDenWertWennAmGeraetEinAlarmKommt()
        {
            List<string> geaendert = new List<string>();
            TextBildViewModel vm = Bauen<TextBildViewModel>(geaendert);
            RenveniaIdWertPaar alarm1 = vm.Model.Alarm1ProzesswertAnalogwert2;
            // Waits until the alarm reads FALSE and all six analog values are filled, so that the
            // later notification comes from the alarm and not from the first load.
            Assert.True(GeraetImTest.Warten(() => alarm1.Wert == "FALSE" && Array.TrueForAll(new[] { 0, 1, 2, 3, 4, 5 }, i => vm.Analogwert(i).Wert != "")));
            Vergessen(geaendert);

            // Writing into the device acts like an input at the device; only the alarm flag
            // changes.
            GeraetImTest.Geraet[alarm1.Id.ToString()] = "TRUE";   // Wert 17.3 bleibt

            Assert.True(Gemeldet(geaendert, "AnalogwertFarbeAlarm2"));
            GeraetImTest.Geraet[alarm1.Id.ToString()] = "FALSE";
        }

        [Fact]
        public void ZaehlerDetailZeigtTypWerteUndZeitenDesGewaehltenZaehlers()
        {
            ZaehlerModel zaehler = Oberflaechenthread.Ausfuehren(() => new ZaehlerModel(2));
            // die gelesenen Werte des Zählers 2; sie kommen in mehreren Antworten
            string[] attribute = { "Beschreibung", "Typ", "Wert", "StartAkt", "StopAkt", "StartAb", "Alarm1PW" };
            // Holen calls work until all seven attributes under the prefix ZaehlerIntegrator2 are
            // non-empty, because they arrive in several replies.
            Assert.True(Holen(zaehler, () => Array.TrueForAll(attribute, a => zaehler.PropertyDictionary["ZaehlerIntegrator2" + a].Wert != "")));

            ZaehlerBildDetailViewModel detail = OhneKonstruktor<ZaehlerBildDetailViewModel>("m_ZaehlerModel", zaehler, "zeitwertungueltig", Ungueltig);
            List<string> geaendert = new List<string>();
            detail.PropertyChanged += (sender, e) => geaendert.Add(e.PropertyName);
            detail.ZIIndex = 1;

            Assert.Equal("Energie", detail.ZIBeschreibung.Wert);
            Assert.Equal(6, detail.Get_ZITyp(detail.ZIIndex));   // Gesamtzähler
            Assert.Equal("41234.5", detail.ZIWert.Wert);
            Assert.Equal("01.01.2026 | 00:00:00", detail.ZIStartZeitAkt);
            Assert.Equal(Ungueltig, detail.ZIStopZeitAkt);   // 06.02.2120 06:28:15
            Assert.Equal(Ungueltig, detail.ZIStartZeitAb);   // 01.01.1984 00:00:00
            Assert.True(detail.isAlarm1Aktiv);
            Assert.Contains("ZIStartZeitAb", geaendert);   // die Werte der letzten Periode folgen dem gewählten Zähler
        }

        [Fact]
        public void ZeitOhneUhrzeitBleibtWieSie()
        {
            // Only zeitwertungueltig is set; the model field stays null.
            ZaehlerBildDetailViewModel detail = OhneKonstruktor<ZaehlerBildDetailViewModel>("zeitwertungueltig", Ungueltig);

            // Per these asserts, a value without a time part is returned unchanged, and null
            // becomes the empty string.
            Assert.Equal("10.12.26", detail.ZIZeitGueltig("10.12.26"));
            Assert.Equal("", detail.ZIZeitGueltig(null));
        }

        [Fact]
        public void ChargenZeigenTitelUndEineAmGeraetUmbenannteZeile()
        {
            List<string> geaendert = new List<string>(), geaendertAbgeschlossen = new List<string>();
            ChargenViewModel charge = Bauen<ChargenViewModel>(geaendert);
            ChargenAbgeschlossenViewModel abgeschlossen = Bauen<ChargenAbgeschlossenViewModel>(geaendertAbgeschlossen);
            // Both view models must show their first row text and their titles before the lists
            // are cleared.
            Assert.True(GeraetImTest.Warten(() => charge.LinkeSpalte3 == "Bediener" && abgeschlossen.LinkeSpalte3 == "Bediener"
                && charge.TitelZeilenText.EndsWith(" - Charge 1") && abgeschlossen.TitelZeilenText.EndsWith(" - Charge 4710")));
            Vergessen(geaendert, geaendertAbgeschlossen);

            // Both values are changed before waiting, and each view model has to report
            // LinkeSpalte3 in its own list.
            GeraetImTest.Geraet["2.175.2.0.0"] = "Schichtleiter";
            GeraetImTest.Geraet["2.180.2.0.0"] = "Schichtleiter";

            Assert.True(Gemeldet(geaendert, "LinkeSpalte3") && Gemeldet(geaendertAbgeschlossen, "LinkeSpalte3"));
            Assert.Equal("Schichtleiter", charge.LinkeSpalte3);
            Assert.Equal("Schichtleiter", abgeschlossen.LinkeSpalte3);
            GeraetImTest.Geraet["2.175.2.0.0"] = "Bediener";
            GeraetImTest.Geraet["2.180.2.0.0"] = "Bediener";
        }

        [Fact]
        public void EreignislisteWirdErstNachAktualisierenNeuGeholt()
        {
            // Eventliste is built directly and not through Bauen, so the connection is made here.
            GeraetImTest.Verbinden();
            Eventliste liste = new Eventliste();
            liste.work();
            Assert.True(GeraetImTest.Warten(() => liste.Geaendert == "EventListenXml"));

            liste.Geaendert = null;
            // A second work call without reset must not fetch again; the 500 ms sleep gives a late
            // report time to show up.
            liste.work();
            System.Threading.Thread.Sleep(500);
            Assert.Null(liste.Geaendert);

            // After reset the next work call fetches and reports again.
            liste.reset();
            liste.work();
            Assert.True(GeraetImTest.Warten(() => liste.Geaendert == "EventListenXml"));
        }
    }
}
