/*
 * Shows one analog value of a process picture as a bar. The constructor takes size, position and
 * orientation for object ObjNr from the shared RenveniaProzessbildObjekt. It leaves the element
 * collapsed with transparent colours, no border and no percent display. Refresh then reads
 * visibility, bar colours, border, scale range, and the current value with its stale flag for the
 * same object number. Graphics returns the element itself.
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
    /// Klasse zur Verwaltung von ProzessbildObjekttyp Bargraph.
    /// </summary>
    public class RenveniaProzessbildObjektBargraph : RenveniaBargraphElement, IProzessbildObjekt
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
        public RenveniaProzessbildObjektBargraph( RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr )
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // The bar stays collapsed, with transparent foreground and fill, until the first
            // Refresh supplies the real state.
            Visibility = Visibility.Collapsed;

            //-----------------------

            Width =     m_ProzessbildObjektReferenz.Breite( m_ObjektNummer );
            Height =    m_ProzessbildObjektReferenz.Hoehe(  m_ObjektNummer );

            //-----------------------

            Foreground = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            this.Fill  = new SolidColorBrush(System.Windows.Media.Colors.Transparent);

            this.RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE;
            
            // The percent display is collapsed here, and neither the constructor nor Refresh turns
            // it on.
            AnzeigeProzent = Visibility.Collapsed;

            // Unlike the text elements, the bar turns vertical whenever the orientation is
            // vertical, without checking the object kind, and width and height are not swapped.
            if (m_ProzessbildObjektReferenz.Orientierung(m_ObjektNummer) == Extern.KonfigSystemIO.SystemIO.TObjektTyp.OBJEKTTYP_VERTIKAL)
                this.Orientierung = Orientation.Vertical;

            //-----------------------

            Width =     m_ProzessbildObjektReferenz.Breite( m_ObjektNummer );     
            Height =    m_ProzessbildObjektReferenz.Hoehe(  m_ObjektNummer );

			Canvas.SetTop( this, m_ProzessbildObjektReferenz.PositionY( m_ObjektNummer ) );
			Canvas.SetLeft(this, m_ProzessbildObjektReferenz.PositionX( m_ObjektNummer ) );
        }

	    /// <summary>
	    /// Aktualisiert die Daten im Zeichenbereich des Objekttyp.
	    /// </summary>
        public void Refresh()
        {
            Visibility = m_ProzessbildObjektReferenz.Visible( m_ObjektNummer );

            // The bar colour comes from VordergrundfarbeBargraph, not from the general foreground
            // colour used by the text elements.
            Foreground = new DeviceColor2SolidColorBrushConverter().Convert(
                m_ProzessbildObjektReferenz.VordergrundfarbeBargraph( m_ObjektNummer ), null, null, null) as SolidColorBrush;


            // A transparent object also loses its border; otherwise the bar's own background
            // colour and the configured border style are applied.
            if (m_ProzessbildObjektReferenz.ObjektTransparent( m_ObjektNummer ))
            {
                Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                RenveniaRahmenArt = RenveniaRahmenElement.RenveniaBorderStyle.NONE;
            }
            else
            {
                Fill = new DeviceColor2SolidColorBrushConverter().Convert(
                    m_ProzessbildObjektReferenz.HintergrundfarbeBargraph( m_ObjektNummer ), null, null, null) as SolidColorBrush;
                RenveniaRahmenArt = m_ProzessbildObjektReferenz.BorderStyle(   m_ObjektNummer );
            }

            // Range and value are read anew on each call, so a changed scale in the object data
            // takes effect on the next Refresh.
            SkalierungsAnfang =         m_ProzessbildObjektReferenz.SkalaMin( m_ObjektNummer );
            SkalierungsEnde =           m_ProzessbildObjektReferenz.SkalaMax( m_ObjektNummer );

            // Inhalt becomes the bar value, and Veraltet is passed to ElementEinfrieren on every
            // call, whether true or false.
            RenveniaTimeComponentT<double> bargraphWert = m_ProzessbildObjektReferenz.Analogwert( m_ObjektNummer );
            Istwert = bargraphWert.Inhalt;

            ElementEinfrieren(bargraphWert.Veraltet);
        }

        /// <summary>
        /// Rückgabe des erstellten Grafikobjekts.
        /// </summary>
        public UIElement Graphics { get { return this; } }
    }



}
