/*
 * Shows the text of one process-picture object. The constructor takes border, font size,
 * alignment, size and position from the shared object table and starts transparent and collapsed.
 * Each Refresh reads visibility, background and foreground colour and the current text value. It
 * passes the value's staleness to ElementEinfrieren.
 */
using System;
using System.Windows.Media;

using Extern.KonfigSystemIO;
using Renvenia.Converter;
using Renvenia.RenveniaBasics;
using Renvenia.SoltaLor;
using SystemIO = Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.ProzessbildObjekte
{
    public class RenveniaProzessbildObjektText : RenveniaTextElement, IProzessbildObjekt
    {
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz;
        private int m_ObjektNummer;

        public RenveniaProzessbildObjektText(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr)
            : base()
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            Visibility = System.Windows.Visibility.Collapsed;
            base.RenveniaRahmenArt = ProzessbildObjektReferenz.BorderStyle(ObjNr);
            base.RenveniaSchriftGroesse = ProzessbildObjektReferenz.SchriftGroesse(ObjNr);
            this.HorizontaleTextAusrichtung = ProzessbildObjektReferenz.HorizontaleAusrichtung(ObjNr);
            // Both fill and text start transparent, so nothing shows until Refresh sets the device
            // colours.
            Fill = new SolidColorBrush(Colors.Transparent);
            TextColor = new SolidColorBrush(Colors.Transparent);

            // Only a text object with vertical orientation is turned; for it, width and height are
            // swapped, so Breite 100 and Hoehe 20 give Height 100 and Width 20.
            if (ProzessbildObjektReferenz.ObjektArt(ObjNr) == SystemIO.TObjektArt.OBJEKT_ART_TEXT
                && ProzessbildObjektReferenz.Orientierung(ObjNr) == SystemIO.TObjektTyp.OBJEKTTYP_VERTIKAL)
            {
                this.Orientierung = System.Windows.Controls.Orientation.Vertical;
                Height = ProzessbildObjektReferenz.Breite(ObjNr);
                Width = ProzessbildObjektReferenz.Hoehe(ObjNr);
            }
            else 
            {
                Width = ProzessbildObjektReferenz.Breite(ObjNr);
                Height = ProzessbildObjektReferenz.Hoehe(ObjNr);
            }
            
            System.Windows.Controls.Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
            System.Windows.Controls.Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));
        }

        public void Refresh()
        {
            Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);
            // If the object is transparent, the background colour is ignored; otherwise it is
            // converted like the text colour.
            if (m_ProzessbildObjektReferenz.ObjektTransparent(m_ObjektNummer))
            {
                Fill = new SolidColorBrush(Colors.Transparent);
            }
            else
            {
                Fill = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.HintergrundFarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;
            }
            TextColor = new DeviceColor2SolidColorBrushConverter().Convert(m_ProzessbildObjektReferenz.Vordergrundfarbe(m_ObjektNummer), null, null, null) as SolidColorBrush;

            // The text value comes with a time component whose Veraltet flag drives the frozen
            // display on every refresh, so it is set and cleared with each value.
            RenveniaTimeComponentT<String> tcString = m_ProzessbildObjektReferenz.Textwert(m_ObjektNummer);
            Text = tcString.Inhalt;
            base.ElementEinfrieren(tcString.Veraltet);
        }

        // Aus Darstellungsklasse IProzessbildObjekt
        public System.Windows.UIElement Graphics
        {
            get { return this; }
        }
    }
}
