/*
 * Shows one analog value of a process picture as a text element. The constructor copies layout,
 * font, alignment, border and colours for object ObjNr from the shared RenveniaProzessbildObjekt
 * and leaves the element collapsed. Each Refresh call then reads visibility, colours and the
 * formatted value string again for the same object number and passes on whether the value is
 * outdated. Graphics returns the element itself so the caller can place it.
 */
using Renvenia.Converter;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenbank;
using Renvenia.SoltaLor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Extern.KonfigSystemIO;

namespace Renvenia.ProzessbildObjekte
{
    /// <summary>
    /// Klasse zur Verwaltung von ProzessbildObjekttyp Analog.
    /// </summary>
    public class RenveniaProzessbildObjektAnalog : RenveniaTextElement, IProzessbildObjekt
    {

        /// <summary>
        /// Referenz auf Datenstruktur im PM.
        /// </summary>
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz = null;
        /// <summary>
        /// Index des ProzessbildObjekts im PM
        /// </summary>
        private int m_ObjektNummer = 0;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="ProzessbildObjektReferenz"></param>
        /// <param name="ObjNr"></param>
        public RenveniaProzessbildObjektAnalog( RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr )
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // The element stays hidden until the first Refresh takes its visibility from the
            // object data.
            this.Visibility = Visibility.Collapsed;

            RenveniaRahmenArt       = ProzessbildObjektReferenz.BorderStyle(        ObjNr   );
            this.RenveniaSchriftGroesse = ProzessbildObjektReferenz.SchriftGroesse( ObjNr   );
            this.HorizontaleTextAusrichtung = ProzessbildObjektReferenz.HorizontaleAusrichtung(ObjNr);

            // A transparent object gets a transparent brush and its configured background colour
            // is ignored; otherwise the converter turns the device colour into a brush.
            if (ProzessbildObjektReferenz.ObjektTransparent(ObjNr))
                this.Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            else
                this.Fill = new DeviceColor2SolidColorBrushConverter().Convert(ProzessbildObjektReferenz.HintergrundFarbe(ObjNr), null, null, null) as SolidColorBrush;

            TextColor = new DeviceColor2SolidColorBrushConverter().Convert(     ProzessbildObjektReferenz.Vordergrundfarbe(ObjNr), null, null, null) as SolidColorBrush;

            //-----------------------

            if (ProzessbildObjektReferenz.ObjektArt(ObjNr) == Extern.KonfigSystemIO.SystemIO.TObjektArt.OBJEKT_ART_ANALOGSIGNAL &&
                ProzessbildObjektReferenz.Orientierung(ObjNr) == Extern.KonfigSystemIO.SystemIO.TObjektTyp.OBJEKTTYP_VERTIKAL)
            {
                // Only an analog signal with vertical orientation is turned vertical, and its
                // width and height are swapped. For example, Breite 120 and Hoehe 20 make the
                // element 20 wide and 120 high.
                this.Orientierung = Orientation.Vertical;
                this.Height =   ProzessbildObjektReferenz.Breite(ObjNr);
                this.Width  =    ProzessbildObjektReferenz.Hoehe(ObjNr);
            }
            else
            {
                this.Width  =    ProzessbildObjektReferenz.Breite(ObjNr);
                this.Height =   ProzessbildObjektReferenz.Hoehe(ObjNr);
            }

            //-----------------------

            Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
            // The object's PositionX and PositionY are set as Canvas attached properties, which
            // take effect only while the element is a child of a Canvas.
            Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));
        }

	    /// <summary>
	    /// Aktualisiert die Daten im Zeichenbereich des Objekttyp.
	    /// </summary>
        public void Refresh()
        {
            // Refresh must run after construction for the element to appear, because visibility is
            // only read from Visible here.
            this.Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);

            if (m_ProzessbildObjektReferenz.ObjektTransparent(m_ObjektNummer))
                this.Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            else
                this.Fill = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.HintergrundFarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;

            TextColor = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.Vordergrundfarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;

            // The value string comes with a staleness flag: Inhalt becomes the text, and Veraltet
            // is passed to ElementEinfrieren on every call, whether true or false.
            RenveniaTimeComponentT<String> analogwertString = m_ProzessbildObjektReferenz.AnalogwertString(m_ObjektNummer);
            this.Text = analogwertString.Inhalt;

            ElementEinfrieren(analogwertString.Veraltet);
        }

        /// <summary>
        /// Rückgabe des erstellten Grafikobjekts.
        /// </summary>
        public UIElement Graphics { get { return this; } }
	}
}
