using System;
using System.Reflection;
using System.Threading;
using Renvenia.Historie;
using Renvenia.Historie.Verarbeitung;
using Renvenia.RenveniaBasics;
using Xunit;

namespace Ls600OnlineVisualisierung.Tests
{
    public class HistorieTests
    {
        private static readonly DateTime Jetzt = new DateTime(2024, 5, 1, 12, 0, 0);

        /// <summary>Speicher mit anzahl Zeilen im Abstand von abstand Sekunden, die jüngste zu Jetzt</summary>
        private static RenveniaHistorieSpeicher Speicher(int anzahl, int abstand, bool obenEnde, bool untenEnde)
        {
            RenveniaHistorieSpeicher speicher = new RenveniaHistorieSpeicher();
            for (int i = anzahl - 1; i >= 0; i--)
            {
                speicher.pushBildschirmZeile(new RenveniaSchreiberBildschirmZeile(Zeit(i * abstand)));
            }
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
            RenveniaHistorieSpeicher speicher = Speicher(700, 1, false, true);
            RenveniaHistorieAuftrag empfehlung;

            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(Zeit(650), RenveniaHistorieSpeicher.AbrufRichtung.rueckwaerts, out empfehlung);

            Assert.Null(empfehlung);
            Assert.Equal(640, inhalt.Count);
            Assert.Equal(Jetzt.AddSeconds(-60), inhalt[0].Zeitstempel.DatumUhrzeit);
            Assert.True(inhalt[639].isLetzteGueltigeZeile);
        }

        [Fact]
        public void FehlendeZeilenWerdenZumNachladenEmpfohlen()
        {
            RenveniaHistorieSpeicher speicher = Speicher(100, 1, false, false);
            RenveniaHistorieAuftrag empfehlung;

            Assert.Null(speicher.getBildschim(new RenveniaDatumUhrzeit(), new RenveniaHistorieCursorposition(0), out empfehlung));
            Assert.Equal(RenveniaHistorieAuftrag.HistorieAuftragsart.RueckwaertsAbruf, empfehlung.Auftragsart);
            Assert.Equal(Jetzt.AddSeconds(-99), empfehlung.Zeitpunkt.DatumUhrzeit);

            Assert.Null(speicher.getBildschim(Zeit(50), RenveniaHistorieSpeicher.AbrufRichtung.vorwaerts, out empfehlung));
            Assert.Equal(RenveniaHistorieAuftrag.HistorieAuftragsart.VorwaertsAbruf, empfehlung.Auftragsart);
            Assert.Equal(Jetzt, empfehlung.Zeitpunkt.DatumUhrzeit);
        }

        [Fact]
        public void ObereEndekennungBegrenztDenBildschirmNachOben()
        {
            RenveniaHistorieSpeicher speicher = Speicher(1000, 1, true, false);
            RenveniaHistorieAuftrag empfehlung;
            RenveniaHistorieCursorposition cursor = new RenveniaHistorieCursorposition(639);

            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(Zeit(100), cursor, out empfehlung);

            Assert.Equal(0, cursor.Position);
            Assert.Equal(Jetzt, inhalt[0].Zeitstempel.DatumUhrzeit);
            Assert.Equal(640, inhalt.Count);
        }

        [Fact]
        public void NichtGespeicherteZeitRuecktAufDieNaechstAeltereZeile()
        {
            RenveniaHistorieSpeicher speicher = Speicher(1000, 2, true, true);
            RenveniaHistorieAuftrag empfehlung;

            RenveniaSchreiberBildschirmInhalt inhalt = speicher.getBildschim(Zeit(1001), new RenveniaHistorieCursorposition(10), out empfehlung);
            Assert.Equal(Jetzt.AddSeconds(-1002), inhalt[319].Zeitstempel.DatumUhrzeit);

            inhalt = speicher.getBildschim(new RenveniaDatumUhrzeit(Jetzt.AddHours(1)), new RenveniaHistorieCursorposition(10), out empfehlung);
            Assert.Equal(Jetzt, inhalt[0].Zeitstempel.DatumUhrzeit);
        }

        [Fact]
        public void GleicherZeitstempelUeberschreibtDieZeile()
        {
            RenveniaHistorieSpeicher speicher = Speicher(10, 2, false, false);
            RenveniaSchreiberBildschirmZeile neu = new RenveniaSchreiberBildschirmZeile(Zeit(4));

            speicher.pushBildschirmZeile(neu);
            speicher.pushBildschirmZeile(new RenveniaSchreiberBildschirmZeile(Zeit(5)));

            Assert.Equal(11, speicher.Count);
            RenveniaHistorieAuftrag empfehlung;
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
            FieldInfo feld = typeof(RenveniaHistorieVerwaltung).GetField("m_Speicher", BindingFlags.NonPublic | BindingFlags.Instance);
            RenveniaHistorieSpeicher speicher = Speicher(3300, 1, false, false);
            feld.SetValue(verwaltung, speicher);

            verwaltung.PushAuftrag(new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.GarbageCollection, null, null, null, null, null));

            Assert.True(GeraetWarten(() => speicher.Count == 2560));
            Assert.Equal(Jetzt, speicher.getJuengsteZeile().Zeitstempel.DatumUhrzeit);
            verwaltung.PushAuftrag(new RenveniaHistorieAuftrag(RenveniaHistorieAuftrag.HistorieAuftragsart.CloseHistorie, null, null, null, null, null));
        }

        private static bool GeraetWarten(Func<bool> bedingung)
        {
            for (int i = 0; i < 500 && !bedingung(); i++) Thread.Sleep(20);
            return bedingung();
        }
    }
}
