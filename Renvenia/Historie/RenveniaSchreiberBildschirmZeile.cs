/*
 * Holds every value recorded for one timestamp: the timestamp itself, a group attribute bitfield,
 * and analog and binary values, each paired with a collection of per-channel attributes. Rows are
 * built empty, with only a timestamp, or with collections supplied by the caller. They are then
 * read by channel index, as RenveniaSchreiberBildschirmInhalt does when it turns one channel of
 * all rows into a track. Timestamp helpers shift the time by a sub-second amount, strip the
 * milliseconds, and format the row for display.
 */
using System.Collections.ObjectModel;

using Renvenia.RenveniaBasics;
using static Extern.KonfigSystemIO.SystemIO;
using System.Windows.Controls;
using System.Windows;

namespace Renvenia.Historie
{
    /// <summary>
    /// Beinhaltet jeweils alle Werte zu einem Zeitstempel.
    /// </summary>
    public class RenveniaSchreiberBildschirmZeile
    {
        private RenveniaDatumUhrzeit tZeitstempel;
        private RenveniaSchreiberGruppenAttribute tGruppenAttribute;
        private Collection<double> aAnalogWert;
        private Collection<RenveniaSchreiberAnalogAttribute> aAnalogAttribute;
        private Collection<bool> aBinaerWert;
        private Collection<RenveniaSchreiberBinaerAttribute> aBinaerAttribute;
        /// <summary>
        /// No constructor sets this, so it stays false until a caller marks the row.
        /// </summary>
        private bool  m_IsLetzteGueltigZeile;

        public RenveniaDatumUhrzeit Zeitstempel
        {
            get { return tZeitstempel; }
            set { tZeitstempel = value;}
        }

        public RenveniaSchreiberGruppenAttribute GruppenAttribute
        {
            get { return tGruppenAttribute; }
            set { tGruppenAttribute = value; }
        }

        /// <summary>
        /// Indexed by analog channel number; GetAnalogSpur reads AnalogWert[channel] from every
        /// row, so each row needs an entry at that index.
        /// </summary>
        public Collection<double> AnalogWert
        {
            get
            {
                return aAnalogWert;
            }
            set
            {
                aAnalogWert = value;
            }
        }

        public Collection<RenveniaSchreiberAnalogAttribute> AnalogAttribute
        {
            get
            {
                return aAnalogAttribute;
            }
            set
            {
                aAnalogAttribute = value;
            }
        }

        public Collection<bool> BinaerWert
        {
            get
            {
                return aBinaerWert;
            }
            set
            {
                aBinaerWert = value;
            }
        }

        public Collection<RenveniaSchreiberBinaerAttribute> BinaerAttribute
        {
            get
            {
                return aBinaerAttribute;
            }
            set
            {
                aBinaerAttribute = value;
            }
        }

        /// <summary>
        /// Flag ist bereits letzte mit gültigen Werten erkannt. Es gibt in get und set die Property isLetzteGueltigeZeile.
        /// </summary>
        public bool isLetzteGueltigeZeile { get { return m_IsLetzteGueltigZeile; } set { m_IsLetzteGueltigZeile = value; } }

        /// <summary>
        /// Every collection starts empty and the timestamp is a fresh default object, so a row
        /// built here has no channels until values are added.
        /// </summary>
        public RenveniaSchreiberBildschirmZeile()
        {
            this.Zeitstempel = new RenveniaDatumUhrzeit();
            this.GruppenAttribute = new RenveniaSchreiberGruppenAttribute();
            this.AnalogWert = new Collection<double>();
            this.AnalogAttribute = new Collection<RenveniaSchreiberAnalogAttribute>();
            this.BinaerWert = new Collection<bool>();
            this.BinaerAttribute = new Collection<RenveniaSchreiberBinaerAttribute>();
        }

        /// <summary>
        /// Keeps the given timestamp object itself and starts with empty value and attribute
        /// collections.
        /// </summary>
        public RenveniaSchreiberBildschirmZeile(RenveniaDatumUhrzeit tDatumUhrzeit)
        {
            this.Zeitstempel = tDatumUhrzeit;
            this.GruppenAttribute = new RenveniaSchreiberGruppenAttribute();
            this.AnalogWert = new Collection<double>();
            this.AnalogAttribute = new Collection<RenveniaSchreiberAnalogAttribute>();
            this.BinaerWert = new Collection<bool>();
            this.BinaerAttribute = new Collection<RenveniaSchreiberBinaerAttribute>();
        }

        /// <summary>
        /// Konstruiert die Zeile mit Zeitstempel und Werten
        /// </summary>
        public RenveniaSchreiberBildschirmZeile(RenveniaDatumUhrzeit tDatumUhrzeit, RenveniaSchreiberGruppenAttribute tGruppenAttribute, Collection<double> aAnalogWerte, Collection<double> aAnalogXKoordinaten, Collection<RenveniaSchreiberAnalogAttribute> aAnalogAttribute, Collection<bool> aBinaerWerte, Collection<RenveniaSchreiberBinaerAttribute> aBinaerAttribute)
        {
            // Stores the caller's collections by reference, so later changes to them show up in
            // this row.
            this.Zeitstempel = tDatumUhrzeit;
            this.GruppenAttribute = tGruppenAttribute;
            this.AnalogWert = aAnalogWerte;
            this.AnalogAttribute = aAnalogAttribute;
            this.BinaerWert = aBinaerWerte;
            this.BinaerAttribute = aBinaerAttribute;
        }
    
        /// <summary>
        /// Es wird geprüft ob ein gültiger Zeitstempel existiert
        /// </summary>
        public bool isValid
        {
            // Validity depends only on the timestamp; values and attributes are not checked.
            get { return tZeitstempel.isValid;
        }
        }

        /// <summary>
        /// Fügt Millisekunden zum aktuellen Zeitstempel 
        /// </summary>
        /// <param name="millisekunden">Millisekunden</param>
        public void AddMillisekunden(int millisekunden)
        {      
            // Only 1 to 999 ms are applied; zero, negative values and whole seconds or more are
            // ignored without notice.
            if (millisekunden > 0 && millisekunden < 1000)
            {
                // Changes the timestamp object in place, e.g. 12:00:00.250 plus 500 gives
                // 12:00:00.750; any other holder of that object sees the change.
                Zeitstempel.DatumUhrzeit += new System.TimeSpan(0, 0, 0, 0, millisekunden);
            }
        }

        /// <summary>
        /// gibt Zeitstempel ohne Millisekunden zurück
        /// </summary>
        public RenveniaDatumUhrzeit ZeitstempelOhneMillisekunden
        {
            get
            {
                // Rebuilds the time from its parts down to seconds, so 12:34:56.789 becomes
                // 12:34:56.000 in a new object, leaving Zeitstempel untouched.
                return new RenveniaDatumUhrzeit(new System.DateTime(Zeitstempel.DatumUhrzeit.Year, Zeitstempel.DatumUhrzeit.Month, Zeitstempel.DatumUhrzeit.Day, Zeitstempel.DatumUhrzeit.Hour, Zeitstempel.DatumUhrzeit.Minute, Zeitstempel.DatumUhrzeit.Second));
            }
        }
        
        /// <summary>
        /// Default ToString Methode
        /// </summary>
        public override string ToString()
        {
            // Puts the time with milliseconds first and the date after, in the form "HH:mm:ss.fff
            // - dd.MM.yyyy", e.g. "12:34:56.789 - " followed by the day.
            string szTmp1 = "{0:HH:mm:ss.fff}";
            string szTmp2 = string.Format(szTmp1, this.Zeitstempel.DatumUhrzeit);
            
            string szTmp3 = "{0:dd.MM.yyyy}";
            string szTmp4 = string.Format(szTmp3, this.Zeitstempel.DatumUhrzeit);
            
            return szTmp2 + " - " + szTmp4;
        }

    }
}
