/*
 * Shows one binary signal of a process picture as a text element whose text and text colour depend
 * on the signal state. The constructor takes size, font, alignment, border, orientation and
 * position for object ObjNr from the shared RenveniaProzessbildObjekt. It leaves the element
 * collapsed, with empty text and transparent colours. Each Refresh reads visibility, background,
 * the bool value and its stale flag, then picks the on or the off text and colour. Graphics
 * returns the element itself.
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
    /// Klasse zur Verwaltung von ProzessbildObjekttyp Binaersignal.
    /// </summary>
    public class RenveniaProzessbildObjektBinaersignal : RenveniaTextElement, IProzessbildObjekt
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
        /// Konstruktor
        /// </summary>
        /// <param name="ProzessbildObjektReferenz"></param>
        /// <param name="ObjNr"></param>
        public RenveniaProzessbildObjektBinaersignal(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr)
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // The element stays collapsed until the first Refresh; until then its fill and text
            // colour stay transparent and its text empty.
            Visibility = Visibility.Collapsed;

            Width =  ProzessbildObjektReferenz.Breite(ObjNr);
            Height = ProzessbildObjektReferenz.Hoehe(ObjNr);

            RenveniaRahmenArt = ProzessbildObjektReferenz.BorderStyle(ObjNr);
            this.Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);


            TextColor = new SolidColorBrush(System.Windows.Media.Colors.Transparent);

            RenveniaSchriftGroesse = ProzessbildObjektReferenz.SchriftGroesse(ObjNr);
            this.Text = "";

            this.HorizontaleTextAusrichtung = ProzessbildObjektReferenz.HorizontaleAusrichtung(ObjNr);

            //-----------------------

            if (ProzessbildObjektReferenz.ObjektArt(ObjNr) == Extern.KonfigSystemIO.SystemIO.TObjektArt.OBJEKT_ART_BINAERSIGNAL &&
                ProzessbildObjektReferenz.Orientierung(ObjNr) == Extern.KonfigSystemIO.SystemIO.TObjektTyp.OBJEKTTYP_VERTIKAL)
            {
                // Only a binary signal with vertical orientation is turned vertical, and its width
                // and height are swapped. For example, Breite 80 and Hoehe 16 make the element 16
                // wide and 80 high.
                this.Orientierung = Orientation.Vertical;
                this.Height = ProzessbildObjektReferenz.Breite(ObjNr);
                this.Width = ProzessbildObjektReferenz.Hoehe(ObjNr);
            }
            else
            {
                this.Width = ProzessbildObjektReferenz.Breite(ObjNr);
                this.Height = ProzessbildObjektReferenz.Hoehe(ObjNr);
            }

            //-----------------------

            Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
            // The object's PositionX and PositionY are set as Canvas coordinates, which apply once
            // the element sits in a Canvas.
            Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));
        }

	    /// <summary>
	    /// Aktualisiert die Daten im Zeichenbereich des Objekttyp.
	    /// </summary>
        public void Refresh()
        {
            this.Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);

            // The background follows the transparency flag on every Refresh; the transparent fill
            // from the constructor is only the starting state.
            if (m_ProzessbildObjektReferenz.ObjektTransparent(m_ObjektNummer))
                this.Fill = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            else
                this.Fill = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.HintergrundFarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;

            // The bool value chooses between the on pair (TextAn, FarbeAn) and the off pair
            // (TextAus, FarbeAus). This element does not use the general foreground colour.
            RenveniaTimeComponentT<Boolean> booleanWert = m_ProzessbildObjektReferenz.Boolwert(m_ObjektNummer);

            if (booleanWert.Inhalt == true)
            {
                this.Text = m_ProzessbildObjektReferenz.TextAn(m_ObjektNummer);
                TextColor = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.FarbeAn(m_ObjektNummer), null, null, null) as SolidColorBrush;
            }
            else
            {
                this.Text = m_ProzessbildObjektReferenz.TextAus(m_ObjektNummer);
                TextColor = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.FarbeAus(m_ObjektNummer), null, null, null) as SolidColorBrush;
            }

            // The staleness flag is passed on every Refresh, whether true or false, after text and
            // colour have been set.
            ElementEinfrieren(booleanWert.Veraltet);
        }

        /// <summary>
        /// Rückgabe des erstellten Grafikobjekts.
        /// </summary>
        public UIElement Graphics { get { return this; } }
    }
}
