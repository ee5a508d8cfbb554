// Steht für den Schreiber des LS600 (Historie): das Gerät zeichnet die Kanäle jeder Gruppe fortlaufend auf und
// liefert Ausschnitte daraus über Aufträge (UE/history.xml&…) und deren Ergebnis (UE/getRecorderData.xml&Job-ID=n).
// Die Zeilen entstehen, während der Stand-in läuft, aus seinen eigenen aktuellen Kanalwerten: je Gruppe g und Kanal k
// zeigt der Selektor 2.83.(g*6+k).0.0 (analog) bzw. 2.84.(g*6+k).0.0 (binär) auf die Id des Werts; Alarm 1/2 eines
// Analogeingangs 2.304.i.0.0 sind 2.321.i.0.0/2.321.i.1.0, die Betriebsart steht in 2.172.g.5.0.
// Jede Abtastung rückt die Geräteuhr um eine Sekunde (Speicherrate 1 s) vor; abtastMillisekunden < 1000 ist Zeitraffer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Ls600Geraet
{
    public partial class Geraet
    {
        private Historie m_Historie;

        /// <summary>Abstand der Schreiberabtastungen in Echtzeit (ms); jede rückt die Geräteuhr um 1 s vor, unter 1000 ist Zeitraffer</summary>
        public int SchreiberTakt
        {
            set { SchreiberStarten().Takt = value; }
        }

        /// <summary>Der Schreiber des Geräts; er zeichnet vom ersten Aufruf an auf</summary>
        public Historie SchreiberStarten()
        {
            lock (m_Werte)
            {
                return m_Historie ?? (m_Historie = new Historie(id => this[id], 1000));
            }
        }

        /// <summary>Datum und Uhrzeit des Gerätes: seine Uhr, mit der auch der Schreiber stempelt</summary>
        private const string UhrzeitId = "2.150.0.5.0";

        private string Uhrzeit()
        {
            return SchreiberStarten().Uhr.ToString("HH:mm:ss dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        partial void HistorieBeantworten(string auftrag, ref byte[] antwort)
        {
            string text = SchreiberStarten().Beantworte(auftrag);
            antwort = text == null ? null : Encoding.UTF8.GetBytes(text);
        }
    }

    public class Historie
    {
        private const int Gruppen = 10, Kanaele = 6, MaxZeilen = 20000;
        private static readonly TimeSpan Bearbeitungszeit = TimeSpan.FromMilliseconds(50);

        private class Zeile
        {
            public long Nr;
            public int Zeit;
            public ulong Gruppe;
            public string[] Analog = new string[Kanaele];
            public ulong[] AnalogAttribute = new ulong[Kanaele];
            public bool[] Binaer = new bool[Kanaele];
        }

        private class Auftrag
        {
            public DateTime BereitAb;
            public string Daten;
        }

        private readonly Func<string, string> m_Wert;
        private readonly List<Zeile>[] m_Zeilen = new List<Zeile>[Gruppen];
        private readonly Dictionary<int, Auftrag> m_Auftraege = new Dictionary<int, Auftrag>();
        private volatile int m_Takt;
        private int m_Uhr;
        private long m_ZeilenNr;
        private int m_NaechsteJobId = 1;

        /// <param name="wertLesen">liest den aktuellen Wert zu einer Id aus dem Wertespeicher (null, wenn unbekannt)</param>
        /// <param name="abtastMillisekunden">Abstand der Abtastungen in Echtzeit</param>
        public Historie(Func<string, string> wertLesen, int abtastMillisekunden)
        {
            m_Wert = wertLesen;
            for (int g = 0; g < Gruppen; g++) m_Zeilen[g] = new List<Zeile>();
            m_Uhr = (int)(DateTime.Now - new DateTime(1984, 1, 1)).TotalSeconds;
            m_Takt = abtastMillisekunden;
            new Thread(() => { while (true) { Abtasten(); Thread.Sleep(m_Takt); } }) { IsBackground = true, Name = "Schreiber" }.Start();
        }

        /// <summary>Abstand der Abtastungen in Echtzeit (ms)</summary>
        public int Takt
        {
            set { m_Takt = value; }
        }

        /// <summary>Die Geräteuhr (Zeit der jüngsten Zeile)</summary>
        public DateTime Uhr
        {
            get { lock (m_Zeilen) return new DateTime(1984, 1, 1).AddSeconds(m_Uhr); }
        }

        /// <summary>Anzahl der bisher aufgezeichneten Zeilen einer Gruppe</summary>
        public int Anzahl(int gruppe)
        {
            lock (m_Zeilen) return m_Zeilen[gruppe].Count;
        }

        private string Wert(string id)
        {
            string wert = m_Wert(id);
            return string.IsNullOrEmpty(wert) ? null : wert.Trim();
        }

        private string KanalWert(int funktion, int gruppe, int kanal)
        {
            string selektor = Wert("2." + funktion + "." + (gruppe * Kanaele + kanal) + ".0.0");
            return selektor == null ? null : Wert(selektor.Split('/')[0]);
        }

        private void Abtasten()
        {
            lock (m_Zeilen)
            {
                m_Uhr++;
                for (int g = 0; g < Gruppen; g++)
                {
                    Zeile zeile = new Zeile { Nr = m_ZeilenNr, Zeit = m_Uhr };
                    switch (Wert("2.172." + g + ".5.0"))
                    {
                        case "2": zeile.Gruppe = 0x40; break;
                        case "3": zeile.Gruppe = 0x20; break;
                        case "4": zeile.Gruppe = 0x80; break;
                    }
                    for (int k = 0; k < Kanaele; k++)
                    {
                        zeile.Analog[k] = KanalWert(83, g, k) ?? "0";
                        string[] selektor = (Wert("2.83." + (g * Kanaele + k) + ".0.0") ?? "").Split('.');
                        if (selektor.Length == 5 && selektor[1] == "304")
                        {
                            zeile.AnalogAttribute[k] = (Wert("2.321." + selektor[2] + ".0.0") == "1" ? 1UL : 0UL)
                                                     | (Wert("2.321." + selektor[2] + ".1.0") == "1" ? 2UL : 0UL);
                        }
                        string binaer = KanalWert(84, g, k);
                        zeile.Binaer[k] = binaer == "1" || "true".Equals(binaer, StringComparison.OrdinalIgnoreCase);
                    }
                    m_Zeilen[g].Add(zeile);
                    if (m_Zeilen[g].Count > MaxZeilen) m_Zeilen[g].RemoveAt(0);
                }
                m_ZeilenNr++;
            }
        }

        /// <summary>
        /// Beantwortet eine Anfrage unter UE/ (ohne "UE/"), falls sie zur Historie gehört; sonst null.
        /// Ein angehängtes "&amp;ZIP" packt der Server.
        /// </summary>
        public string Beantworte(string anfrage)
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            string[] teile = anfrage.Split('&');
            for (int i = 1; i < teile.Length; i++)
            {
                int gleich = teile[i].IndexOf('=');
                if (gleich > 0) p[teile[i].Substring(0, gleich)] = teile[i].Substring(gleich + 1);
            }

            if (teile[0] == "history.xml") return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<History>\n<Job-ID>" + AuftragAnlegen(p) + "</Job-ID>\n</History>\n";
            if (teile[0] == "getRecorderData.xml") return Ergebnis(int.Parse(p["Job-ID"]));
            return null;
        }

        private int AuftragAnlegen(Dictionary<string, string> p)
        {
            int gruppe = int.Parse(p["group"]);
            if (gruppe < 0 || gruppe >= Gruppen) return -1;

            int anzahl = int.Parse(p["num"]), art = int.Parse(p["id"]), zeit = int.Parse(p["time"]);
            int zoom = Math.Max(1, int.Parse(p["zoom"])), cursor = int.Parse(p["cursor"]);

            // Die Zeilen des Zoomfaktors, jüngste zuerst
            List<Zeile> zeilen = new List<Zeile>();
            lock (m_Zeilen)
            {
                for (int i = m_Zeilen[gruppe].Count - 1; i >= 0; i--)
                {
                    if (m_Zeilen[gruppe][i].Nr % zoom == 0) zeilen.Add(m_Zeilen[gruppe][i]);
                }
            }

            // Ankerzeile (Index, jüngste = 0) und ihre Position im Ausschnitt
            int anker = zeilen.FindIndex(z => z.Zeit <= zeit);
            if (anker < 0) anker = zeilen.Count;
            switch (art)
            {
                case 0: // vorwärts: die Zeilen ab zeit, an die ältere anschließend
                    anker = zeilen.FindLastIndex(z => z.Zeit >= zeit);
                    cursor = anzahl - 1;
                    break;
                case 1: // rückwärts: die Zeilen bis zeit
                    cursor = 0;
                    break;
                case 3: // Erstabruf: die jüngsten Zeilen
                    anker = 0;
                    cursor = 0;
                    break;
                default: // Zoom, Suchen: zeit steht an der Cursorposition
                    anker = Math.Max(0, Math.Min(anker, zeilen.Count - 1));
                    break;
            }

            int anfang = Math.Max(0, anker - cursor), ende = Math.Min(zeilen.Count, anker - cursor + anzahl);
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<RecorderData>\n<State>ready</State>\n");
            xml.Append("<GroupIndex>" + gruppe + "</GroupIndex>\n<DataForward>" + Math.Max(0, anker) + "</DataForward>\n<DataBackward>"
                       + Math.Max(0, zeilen.Count - anker) + "</DataBackward>\n<RecordedLines>\n");
            for (int i = anfang; i < ende; i++)
            {
                Zeile z = zeilen[i];
                xml.Append("<Line Timestamp=\"" + z.Zeit + "\">\n<Group Attributes=\"" + z.Gruppe + "\"/>\n");
                for (int k = 0; k < Kanaele; k++)
                {
                    xml.Append("<Analog Index=\"" + k + "\" Value=\"" + z.Analog[k] + "\" Attributes=\"" + z.AnalogAttribute[k] + "\"/>\n");
                }
                for (int k = 0; k < Kanaele; k++)
                {
                    xml.Append("<Binary Index=\"" + k + "\" State=\"" + (z.Binaer[k] ? 1 : 0) + "\" Attributes=\"0\"/>\n");
                }
                xml.Append("</Line>\n");
            }
            xml.Append("</RecordedLines>\n</RecorderData>\n");

            lock (m_Auftraege)
            {
                m_Auftraege[m_NaechsteJobId] = new Auftrag { BereitAb = DateTime.Now + Bearbeitungszeit, Daten = xml.ToString() };
                return m_NaechsteJobId++;
            }
        }

        private string Ergebnis(int jobId)
        {
            string zustand = "error";
            lock (m_Auftraege)
            {
                Auftrag auftrag;
                if (m_Auftraege.TryGetValue(jobId, out auftrag))
                {
                    if (DateTime.Now < auftrag.BereitAb)
                    {
                        zustand = "busy";
                    }
                    else
                    {
                        m_Auftraege.Remove(jobId);
                        return auftrag.Daten;
                    }
                }
            }
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<RecorderData>\n<State>" + zustand + "</State>\n</RecorderData>\n";
        }
    }
}
