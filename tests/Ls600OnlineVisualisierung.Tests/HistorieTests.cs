/*
 * Tests the history buffer RenveniaHistorieSpeicher on its own with made-up rows, and then the
 * complete flows through RenveniaHistorieSchnittstelle and DiagramModel against the shared device.
 * A screen holds 640 rows, with index 0 the youngest and 639 the oldest. getBildschim returns
 * either a screen or null with a recommended order in empfehlung for fetching the missing rows.
 * isLetzteGueltigeZeile marks that the stored data reaches the end of what the device has. The
 * device group is set up only once and under a lock, and each flow test ends with Close or Destroy
 * so that its history processing stops.
 */
using System;
using System.Reflection;
using System.Threading;
using Ls600Geraet;
using Renvenia.Model;
using Renvenia.Historie;
using Renvenia.Historie.Verarbeitung;
using Renvenia.RenveniaBasics;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    public class HistorieTests
    {
        /// <summary>
        /// Fixed reference time; every test row is placed a number of seconds before it.
        /// </summary>
        private static readonly DateTime Jetzt = new DateTime(2024, 5, 1, 12, 0, 0);

        /// <summary>Speicher mit anzahl Zeilen im Abstand von abstand Sekunden, die jüngste zu Jetzt</summary>
        private static RenveniaHistorieSpeicher Speicher(int anzahl, int abstand, bool obenEnde, bool untenEnde)
        {
            RenveniaHistorieSpeicher speicher = new RenveniaHistorieSpeicher();
            // Rows are pushed oldest first; anzahl 3 and abstand 2 push the times Jetzt-4 s,
            // Jetzt-2 s and Jetzt.
            for (int i = anzahl - 1; i >= 0; i--)
            {
                speicher.pushBildschirmZeile(new RenveniaSchreiberBildschirmZeile(Zeit(i * abstand)));
            }
            // The two flags tell getBildschim whether the buffer reaches the youngest or the
            // oldest end of the data; without them it recommends fetching more.
            speicher.getJuengsteZeile().isLetzteGueltigeZeile = obenEnde;
            speicher.getAeltesteZeile().isLetzteGueltigeZeile = untenEnde;
            return speicher;
        }

        private static RenveniaDatumUhrzeit Zeit(int sekundenVorJetzt)
        {
            return new RenveniaDatumUhrzeit(Jetzt.AddSeconds(-sekundenVorJetzt));
        }

        [Fact]
        public void FensterAmUnterenEndeEnthaeltDieAeltesteZeile()
        {
            // The rows lie from 0 s to 699 s before Jetzt, and only the oldest end is marked.
            RenveniaHistorieSpeicher speicher = Speicher(700, 1, false, true);
            RenveniaHistorieAuftrag empfehlung;

            // Going backward from 650 s would need rows down to 1289 s, but the buffer ends at 699
            // s; the screen shifts up to 60 s to 699 s (699 - 639 = 60) and needs no fetch.
            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(Zeit(650), RenveniaHistorieSpeicher.AbrufRichtung.rueckwaerts, out empfehlung);

            Assert.Null(empfehlung);
            Assert.Equal(640, inhalt.Count);
            Assert.Equal(Jetzt.AddSeconds(-60), inhalt[0].Zeitstempel.DatumUhrzeit);
            Assert.True(inhalt[639].isLetzteGueltigeZeile);
        }

        [Fact]
        public void FehlendeZeilenWerdenZumNachladenEmpfohlen()
        {
            // No end is marked, so screens that run past either end return null together with a
            // fetch order.
            RenveniaHistorieSpeicher speicher = Speicher(100, 1, false, false);
            RenveniaHistorieAuftrag empfehlung;

            // Cursor 0 with a default time needs older rows: the recommendation is a backward
            // fetch from the oldest stored row, at 99 s.
            Assert.Null(speicher.getBildschim(new RenveniaDatumUhrzeit(), new RenveniaHistorieCursorposition(0), out empfehlung));
            Assert.Equal(RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf, empfehlung.Auftragsart);
            Assert.Equal(Jetzt.AddSeconds(-99), empfehlung.Zeitpunkt.DatumUhrzeit);

            // A forward screen from 50 s runs past the youngest row, so a forward fetch from Jetzt
            // is recommended.
            Assert.Null(speicher.getBildschim(Zeit(50), RenveniaHistorieSpeicher.AbrufRichtung.vorwaerts, out empfehlung));
            Assert.Equal(RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf, empfehlung.Auftragsart);
            Assert.Equal(Jetzt, empfehlung.Zeitpunkt.DatumUhrzeit);
        }

        [Fact]
        public void ObereEndekennungBegrenztDenBildschirmNachOben()
        {
            RenveniaHistorieSpeicher speicher = Speicher(1000, 1, true, false);
            RenveniaHistorieAuftrag empfehlung;
            // With cursor 639 at 100 s, the youngest row would fall 539 rows before index 0; the
            // marked top end pins index 0 to Jetzt instead.
            RenveniaHistorieCursorposition cursor = new RenveniaHistorieCursorposition(639);

            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(Zeit(100), cursor, out empfehlung);

            Assert.Equal(Jetzt, inhalt[0].Zeitstempel.DatumUhrzeit);
            Assert.Equal(640, inhalt.Count);

            // Der Speicher endet auch unten, mit weniger als 640 Zeilen nach dem Ausgangspunkt: der Bildschirm bleibt oben
            inhalt = Speicher(645, 1, true, true).getBildschim(Zeit(10), new RenveniaHistorieCursorposition(319), out empfehlung);
            Assert.Equal(Jetzt, inhalt[0].Zeitstempel.DatumUhrzeit);
        }

        [Fact]
        public void NichtGespeicherteZeitRuecktAufDieNaechstAeltereZeile()
        {
            // The rows lie every 2 s at 0, 2 … 1998 s, so an odd number of seconds is never
            // stored.
            RenveniaHistorieSpeicher speicher = Speicher(1000, 2, true, true);
            RenveniaHistorieAuftrag empfehlung;

            // 1001 s is not stored; the test expects the next older row, at 1002 s, at index 319.
            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(Zeit(1001), new RenveniaHistorieCursorposition(10), out empfehlung);
            Assert.Equal(Jetzt.AddSeconds(-1002), inhalt[319].Zeitstempel.DatumUhrzeit);

            // A time after the youngest row starts the screen at the youngest row.
            inhalt = speicher.getBildschim(new RenveniaDatumUhrzeit(Jetzt.AddHours(1)), new RenveniaHistorieCursorposition(10), out empfehlung);
            Assert.Equal(Jetzt, inhalt[0].Zeitstempel.DatumUhrzeit);
        }

        [Fact]
        public void GleicherZeitstempelUeberschreibtDieZeile()
        {
            // Ten rows at 0, 2 … 18 s.
            RenveniaHistorieSpeicher speicher = Speicher(10, 2, false, false);
            RenveniaSchreiberBildschirmZeile neu = new RenveniaSchreiberBildschirmZeile(Zeit(4));

            // A push with an existing timestamp (4 s) replaces that row, while 5 s is new, so the
            // count goes from 10 to 11.
            speicher.pushBildschirmZeile(neu);
            speicher.pushBildschirmZeile(new RenveniaSchreiberBildschirmZeile(Zeit(5)));

            Assert.Equal(11, speicher.Count);
            RenveniaHistorieAuftrag empfehlung;
            // Marking both ends lets getBildschim return the rows instead of a fetch order; the
            // order is then 0, 2, 4 (the new object) and 5 s.
            speicher.getAeltesteZeile().isLetzteGueltigeZeile = true;
            speicher.getJuengsteZeile().isLetzteGueltigeZeile = true;
            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(new RenveniaDatumUhrzeit(), new RenveniaHistorieCursorposition(0), out empfehlung);
            Assert.Same(neu, inhalt[2]);
            Assert.Equal(Jetzt.AddSeconds(-5), inhalt[3].Zeitstempel.DatumUhrzeit);
        }

        [Fact]
        public void SpeicherUeber3200ZeilenWirdAuf2560Gekuerzt()
        {
            RenveniaHistorieVerwaltung verwaltung = new RenveniaHistorieVerwaltung(0);
            // The buffer is swapped in through the private field so that the trimming runs on
            // known rows.
            FieldInfo feld = typeof(RenveniaHistorieVerwaltung).GetField("m_Speicher", BindingFlags.NonPublic | BindingFlags.Instance);
            RenveniaHistorieSpeicher speicher = Speicher(3300, 1, false, false);
            feld.SetValue(verwaltung, speicher);

            // The order is handled asynchronously, so the count is polled; the youngest row
            // survives, and 3300 shrink to 2560.
            verwaltung.PushAuftrag(new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.GarbageCollection, null, null, null, null, null));

            Assert.True(GeraetImTest.Warten(() => speicher.Count == 2560));
            Assert.Equal(Jetzt, speicher.getJuengsteZeile().Zeitstempel.DatumUhrzeit);
            // Closing ends the processing that the verwaltung started.
            verwaltung.PushAuftrag(new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.CloseHistorie, null, null, null, null, null));
        }

        // ---- Abläufe gegen den Geräte-Stand-in ----

        private const int Gruppe = 3;
        /// <summary>
        /// Set under the lock by the first test that reaches GruppeEinrichten, so the device is
        /// prepared only once per process.
        /// </summary>
        private static bool s_Eingerichtet;

        /// <summary>Kanal 1 der Gruppe zeigt auf Analogeingang 5 und Binäreingang 5; der Schreiber hat schon über 1300 Zeilen</summary>
        private static Geraet GruppeEinrichten()
        {
            // Fetched before the lock; reading Geraet also connects.
            Geraet geraet = GeraetImTest.Geraet;
            lock (typeof(HistorieTests))
            {
                if (!s_Eingerichtet)
                {
                    s_Eingerichtet = true;
                    // Points channel 1 of the group at two device values and gives them the values
                    // that later tests read back in row 0: 12.5 and true.
                    geraet["2.83.18.0.0"] = "2.304.5.0.0";
                    geraet["2.84.18.0.0"] = "2.311.5.0.0";
                    geraet["2.304.5.0.0"] = "12.5";
                    geraet["2.311.5.0.0"] = "1";
                    // A takt of 1 fills the recorder quickly until the group holds over 1300 rows,
                    // more than two screens of 640; the takt then goes back to 1000, and the tests
                    // expect 1 s between rows.
                    geraet.SchreiberTakt = 1;
                    Assert.True(GeraetImTest.Warten(() => geraet.SchreiberStarten().Anzahl(Gruppe) > 1300));
                    geraet.SchreiberTakt = 1000;
                }
            }
            return geraet;
        }

        /// <summary>
        /// Collects what the history interface delivers: the latest screen and how often it
        /// reported work in progress.
        /// </summary>
        private class Anzeige
        {
            public RenveniaSchreiberBildschirmInhalt Inhalt;
            public int InArbeit;
            public readonly RenveniaHistorieSchnittstelle Historie;

            public Anzeige()
            {
                GruppeEinrichten();
                // The callbacks only store values; the assert after Erstabruf waits for the first
                // screen.
                Historie = new RenveniaHistorieSchnittstelle(Gruppe, inhalt => Inhalt = inhalt, () => InArbeit++);
                Historie.Erstabruf();
                Assert.True(GeraetImTest.Warten(() => Inhalt != null));
            }

            /// <summary>Führt den Aufruf aus und wartet auf den neuen Bildschirminhalt</summary>
            public RenveniaSchreiberBildschirmInhalt Neu(Action aufruf)
            {
                // The screens are compared by reference, so any newly delivered screen ends the
                // wait, even one with the same content.
                RenveniaSchreiberBildschirmInhalt alt = Inhalt;
                aufruf();
                Assert.True(GeraetImTest.Warten(() => Inhalt != alt));
                return Inhalt;
            }
        }

        /// <summary>
        /// Time between two rows of a screen; the younger row has the smaller index.
        /// </summary>
        private static TimeSpan Abstand(RenveniaSchreiberBildschirmInhalt inhalt, int juenger, int aelter)
        {
            return inhalt[juenger].Zeitstempel.DatumUhrzeit - inhalt[aelter].Zeitstempel.DatumUhrzeit;
        }

        [Fact]
        public void ErstabrufFuelltDenBildschirmMitDenJuengsten640Zeilen()
        {
            Anzeige anzeige = new Anzeige();

            Assert.Equal(640, anzeige.Inhalt.Count);
            Assert.True(anzeige.InArbeit > 0);
            Assert.Equal(TimeSpan.FromSeconds(639), Abstand(anzeige.Inhalt, 0, 639));
            Assert.Equal(12.5, anzeige.Inhalt[0].AnalogWert[0]);
            Assert.True(anzeige.Inhalt[0].BinaerWert[0]);
            Assert.False(anzeige.Inhalt[0].AnalogAttribute[0].AnalogAlarmEins);
            anzeige.Historie.Close();
        }

        [Fact]
        public void ZurueckblaetternHoltAeltereZeilen()
        {
            Anzeige anzeige = new Anzeige();
            RenveniaDatumUhrzeit aelteste = anzeige.Inhalt[639].Zeitstempel;

            // Paging backward from the oldest row shown makes that row index 0 of a new full
            // screen.
            RenveniaSchreiberBildschirmInhalt inhalt = anzeige.Neu(() => anzeige.Historie.Rueckwaets(aelteste));

            Assert.Equal(640, inhalt.Count);
            Assert.Equal(aelteste.DatumUhrzeit, inhalt[0].Zeitstempel.DatumUhrzeit);
            Assert.Equal(TimeSpan.FromSeconds(639), Abstand(inhalt, 0, 639));
            anzeige.Historie.Close();
        }

        [Fact]
        public void VorblaetternZeigtNeueWerteDesGeraets()
        {
            Anzeige anzeige = new Anzeige();
            GeraetImTest.Geraet["2.304.5.0.0"] = "20";
            // Waits over 2 s so that the recorder has written rows holding the new value before
            // paging forward.
            Thread.Sleep(2100);

            RenveniaSchreiberBildschirmInhalt inhalt = anzeige.Neu(() => anzeige.Historie.Vorwaerts(anzeige.Inhalt.JuengsteZeile.Zeitstempel));

            Assert.Equal(640, inhalt.Count);
            Assert.Equal(20.0, inhalt[0].AnalogWert[0]);
            Assert.True(inhalt[0].isLetzteGueltigeZeile);
            // Writes the old value back, because the device is shared.
            GeraetImTest.Geraet["2.304.5.0.0"] = "12.5";
            anzeige.Historie.Close();
        }

        [Fact]
        public void ZoomFragtZusammengefassteZeilenNeuAn()
        {
            Anzeige anzeige = new Anzeige();
            RenveniaDatumUhrzeit zeit = anzeige.Inhalt[300].Zeitstempel;

            // At 1:10 the rows are 10 s apart, so the recorded range yields fewer than 640 rows,
            // and both ends are marked.
            RenveniaSchreiberBildschirmInhalt inhalt = anzeige.Neu(() => anzeige.Historie.Zoom(
                new RenveniaHistorieZoom(RenveniaHistorieZoom.RenveniaZoomFaktor.Zoom_1_10), zeit, new RenveniaHistorieCursorposition(319)));

            Assert.True(inhalt.Count > 100 && inhalt.Count < 640);
            Assert.Equal(TimeSpan.FromSeconds(10), Abstand(inhalt, 0, 1));
            Assert.True(inhalt[0].isLetzteGueltigeZeile && inhalt.AeltesteZeile.isLetzteGueltigeZeile);
            anzeige.Historie.Close();
        }

        [Fact]
        public void SucheStelltDieZeitAnDieCursorposition()
        {
            Anzeige anzeige = new Anzeige();
            RenveniaDatumUhrzeit zeit = anzeige.Inhalt[400].Zeitstempel;

            // Search puts the chosen time at the cursor row, index 100.
            RenveniaSchreiberBildschirmInhalt inhalt = anzeige.Neu(() => anzeige.Historie.Suche(zeit, new RenveniaHistorieCursorposition(100)));

            Assert.Equal(640, inhalt.Count);
            Assert.Equal(zeit.DatumUhrzeit, inhalt[100].Zeitstempel.DatumUhrzeit);
            anzeige.Historie.Close();
        }

        [Fact]
        public void ZoomNaheDemJuengstenEndeBehaeltDieJuengstenZeilen()
        {
            GruppeEinrichten();
            // Built on the UI thread, with module 2 and the test group.
            DiagramModel model = Oberflaechenthread.Ausfuehren(() => new DiagramModel(2, Gruppe));
            Assert.True(GeraetImTest.Warten(() => model.AktuellerBildschirminhalt != null));
            RenveniaSchreiberBildschirmInhalt alt = model.AktuellerBildschirminhalt;
            DateTime zeit = alt[100].Zeitstempel.DatumUhrzeit;

            // 1:1: die gewählte Zeile steht in der Zoomreihe, keine 319 Zeilen über ihr
            model.ZoomUmschalten((int)RenveniaHistorieZoom.RenveniaZoomFaktor.Zoom_1_1, 100);
            Assert.True(GeraetImTest.Warten(() => model.AktuellerBildschirminhalt != alt));

            RenveniaSchreiberBildschirmInhalt inhalt = model.AktuellerBildschirminhalt;
            Assert.True(inhalt[0].isLetzteGueltigeZeile && inhalt[0].Zeitstempel.DatumUhrzeit >= alt[0].Zeitstempel.DatumUhrzeit);
            // With 1 s between rows, the index of the chosen time is its distance in seconds from
            // row 0; if row 0 is 105 s younger, row 105 must hold that time.
            Assert.Equal(zeit, inhalt[(int)(inhalt[0].Zeitstempel.DatumUhrzeit - zeit).TotalSeconds].Zeitstempel.DatumUhrzeit);
            model.Destroy();
        }

        [Fact]
        public void DiagrammZeigtAlarmUndBinaerwertDerZeile()
        {
            Geraet geraet = GruppeEinrichten();
            geraet["2.321.5.0.0"] = "1";
            Thread.Sleep(2100);

            DiagramModel model = Oberflaechenthread.Ausfuehren(() => new DiagramModel(2, Gruppe));
            Assert.True(GeraetImTest.Warten(() => model.AktuellerBildschirminhalt != null));

            Assert.Equal("TRUE", model.AlarmMinAnalogwert1(0));
            Assert.Equal("FALSE", model.AlarmMaxAnalogwert1(0));
            Assert.True(model.Binaerwert1(0));
            Assert.False(model.LadefensterSichtbarkeit);
            geraet["2.321.5.0.0"] = "0";
            model.Destroy();
        }
    }
}
