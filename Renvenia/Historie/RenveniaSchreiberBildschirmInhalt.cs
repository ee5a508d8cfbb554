using Renvenia.RenveniaBasics;
using System.Collections.Generic;

namespace Renvenia.Historie
{
    /// <summary>
    /// Diese Klasse setzt die Historien Analogen und Binären Daten und deren Attribute in eine logische Bildschirmansicht so zusammen, wie sie zu einem Zeitstempel dargestellt werden müssen.
    /// </summary>
    public class RenveniaSchreiberBildschirmInhalt
    {
        List<RenveniaSchreiberBildschirmZeile> m_BildschirmZeilen;

        public RenveniaSchreiberBildschirmInhalt()
        {
            m_BildschirmZeilen = new List<RenveniaSchreiberBildschirmZeile>();
        }

        public RenveniaSchreiberBildschirmInhalt(List<RenveniaSchreiberBildschirmZeile> ZeilenListe)
        {
            // The list is stored by reference, not copied, so later changes by the caller show up
            // here.
            m_BildschirmZeilen = ZeilenListe;
        }

        public IEnumerator<RenveniaSchreiberBildschirmZeile> GetEnumerator()
        {
            return m_BildschirmZeilen.GetEnumerator();
        }

        /// <summary>
        /// Gibt die Anzahl der Zeilen im Bildschirminhalt zurück
        /// </summary>
        public int Count
        {
            get { return m_BildschirmZeilen.Count; }
        }

        /// <summary>
        /// gibt die Zeile mit der angegeben Zeilennenummer im Bildschirminhalt zurück Zeile 0 ist die älteste
        /// </summary>
        /// <param name="ZeilenNummer">Zeilennummer</param>
        /// <returns>Die Zeile</returns>
        public RenveniaSchreiberBildschirmZeile getZeile(int ZeilenNummer)
        {
            // Out-of-range numbers, including negative ones, return an empty line instead of
            // throwing.
            if (ZeilenNummer >= 0 && ZeilenNummer < m_BildschirmZeilen.Count)
            {
                return m_BildschirmZeilen[ZeilenNummer];
            }
            else
            {
                return new RenveniaSchreiberBildschirmZeile(); // um Fehler zu vermeiden.
            }
        }

        /// <summary>
        /// gibt die erste älteste Zeile im Bildschirmlinhalt zurück. Es gibt ensprechenden eine Property AeltesteZeile (praktisch in xaml Templates)
        /// </summary>
        public RenveniaSchreiberBildschirmZeile getAeltesteZeile()
        {
            // The oldest line is the last list entry; index 0 holds the youngest.
            if (m_BildschirmZeilen.Count > 0)
            {
                return m_BildschirmZeilen[m_BildschirmZeilen.Count - 1];
            }
            else
            {
                // An empty content returns a new empty line. Its collections are empty, not null,
                // so bindings do not fail.
                return new RenveniaSchreiberBildschirmZeile(); // um Fehler zu vermeiden !!!
            }
        }

        /// <summary>
        /// gibt die erste älteste Zeile im Bildschirmlinhalt zurück. Die Liste enthält die JuengsteZeile bei der Zeilennummer 0
        /// </summary>
        public RenveniaSchreiberBildschirmZeile AeltesteZeile
        {
            get { return this.getAeltesteZeile(); }
        }

        /// <summary>
        /// gibt die erste jüngste Zeile im Bildschirmlinhalt zurück. Es gibt ensprechenden eine Property JuengsteZeile (praktisch in xaml Templates)
        /// </summary>
        public RenveniaSchreiberBildschirmZeile getJuengsteZeile()
        {
            if (m_BildschirmZeilen.Count > 0)
            {
                // The youngest line is at index 0.
                return m_BildschirmZeilen[0];
            }
            else
            {
                return new RenveniaSchreiberBildschirmZeile(); // um Fehler zu vermeiden.
            }
        }

        /// <summary>
        /// gibt die erste jüngste Zeile im Bildschirmlinhalt zurück. Die Liste enthält die JuengsteZeile bei der Zeilennummer 0 
        /// </summary>
        public RenveniaSchreiberBildschirmZeile JuengsteZeile
        {
            get { return this.getJuengsteZeile(); }
        }
            

        /// <summary>
        /// Über den Index wird auch die jüngste Zeile erreicht 0
        /// </summary>
        public RenveniaSchreiberBildschirmZeile this[int Index]
        {
            get { return getZeile(Index); }
        }

        /// <summary>
        /// Erstellt eine geordnete Analogspur zu einem angegebenen Analogkanal
        /// </summary>
        /// <param name="iAnalogKanal">Nummer des analogen Kanals</param>
        /// <returns>geordnete Analogspur</returns>
        public RenveniaAnalogSpur GetAnalogSpur(int iAnalogKanal)
        {
            // One value per line, in list order, so value 0 belongs to the youngest line. Every
            // line must hold at least iAnalogKanal + 1 analog values, or the Collection indexer
            // throws ArgumentOutOfRangeException.
            double[] aWerte = new double[this.m_BildschirmZeilen.Count];

            for (int i = 0; i < aWerte.Length; i++)
            {
                aWerte[i] = this.m_BildschirmZeilen[i].AnalogWert[iAnalogKanal];
            }
            RenveniaAnalogSpur AnalogSpur = new RenveniaAnalogSpur();
            AnalogSpur.PushLine(aWerte);

            return AnalogSpur;
        }

        /// <summary>
        /// Erstellt eine geordnete Binaerspur zu einem angegebenen Binaerkanal
        /// </summary>
        /// <param name="iBinaerKanal">Nummer des binaeren Kanals</param>
        /// <returns>geordnete Binaerspur</returns>
        public RenveniaBinaerSpur GetBinaerSpur(int iBinaerKanal)
        {
            // Binary states are turned into 1.0 (set) and 0.0 (not set) so they can be drawn as a
            // trace. Every line needs at least iBinaerKanal + 1 entries.
            double[] aWerte = new double[this.m_BildschirmZeilen.Count];

            for (int i = 0; i < aWerte.Length; i++)
            {
                if (this.m_BildschirmZeilen[i].BinaerWert[iBinaerKanal])
                {
                    aWerte[i] = 1.0;
                }
                else
                {
                    aWerte[i] = 0.0;
                }
            }
            RenveniaBinaerSpur BinaerSpur = new RenveniaBinaerSpur();
            BinaerSpur.PushLine(aWerte);

            return BinaerSpur;
        }

        /// <summary>
        /// Findet die Zeilennummer der Zeile
        /// </summary>
        /// <param name="tDatumUhrzeit">Zeitstempel für den gesucht werden soll</param>
        /// <returns>Gibt die Zeilennummer zurück. -1 = nicht gefunden</returns>
        public int GetZeilenNummerBeiZeitstempel(RenveniaDatumUhrzeit tDatumUhrzeit)
        {
            int iZeilenNummer = -1;
            foreach (RenveniaSchreiberBildschirmZeile Zeile in m_BildschirmZeilen)
            {
                // Compared with RenveniaDatumUhrzeit's == operator, so millisecond differences
                // depend on that operator.
                if (Zeile.Zeitstempel == tDatumUhrzeit)
                {
                    // Only the first matching line is returned; a timestamp that appears twice
                    // yields the younger one.
                    iZeilenNummer = m_BildschirmZeilen.IndexOf(Zeile);
                    break;
                }
            }
            return iZeilenNummer;
        }

        /// <summary>
        /// Funktion liefert die Nummer der AeltestenZeile
        /// </summary>
        /// <returns>Zeilennummer AeltestenZeile</returns>
        public int getZeilennummerAeltesteZeile()
        {
           // Returns -1 for an empty content, the same as getZeilennummerJuengsteZeile. With 640
           // lines, it returns 639.
           return m_BildschirmZeilen.Count - 1;
        }

        /// <summary>
        /// Funktion liefert die Nummer der neuesten Zeile im Bildschirminhalt
        /// </summary>
        public int getZeilennummerJuengsteZeile()
        {
            if (m_BildschirmZeilen.Count > 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
}
