using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Klasse zur Repräsentation einer Farbe. Interne Speicherung und Repräsentation der Farbe
    /// ist die System.Windows.Media.Colorstruktur.
    /// </summary>
    public class TRGBColor : Control
    {
        private System.Windows.Media.Color m_Color;
        public System.Windows.Media.Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        /// <summary>
        /// Konstruktor für einen leeren TRGBColor. Initialisiert die Farbe auf
        /// durchsichtig.
        /// </summary>
        public TRGBColor()
        {
            Color = System.Windows.Media.Colors.Transparent;
        }

        public TRGBColor(Color color)
        {
            Color = color;
        }

        /// <summary>
        /// Konstruktor für die Synthetisierung einer Farbe aus einem Systemfarbwert. Der Farbwert
        /// muss aus einem DWord Speicher mit der byteweisen Farbwertspeicherung im Little-Endian-Layout bestehen
        /// </summary>
        /// <param name="systemFarbwert">Farbe als LittelEndian Int (z.B. 0xFF0080 => #8000FF)</param>
        public TRGBColor(int systemFarbwert)
        {
            // BitConverter uses machine byte order; on little-endian, byte 0 is the lowest. For
            // example, 0x00FF0080 gives bytes 80, 00, FF, so red 0x80, green 0x00, blue 0xFF, i.e.
            // #8000FF.
            byte[] byteWerte = BitConverter.GetBytes(systemFarbwert);
            byte red = byteWerte[0];
            byte green = byteWerte[1];
            byte blue = byteWerte[2];
            // The top byte is ignored; the colour is always opaque.
            byte alpha = 255;

            Color = System.Windows.Media.Color.FromArgb(alpha, red, green, blue);
        }
    }
}
