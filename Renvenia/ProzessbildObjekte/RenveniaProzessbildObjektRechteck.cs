/*
 * Shows a filled rectangle for one process-picture object. The constructor reads size, border
 * style, fill colour and canvas position from the shared object table for ObjNr. Refresh only
 * changes visibility, so the fill colour stays as read at construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Resources;
using System.Text;
using System.Windows.Markup;

using Extern.KonfigSystemIO;
using Renvenia.Converter;
using Renvenia.RenveniaBasics;
using Renvenia.SoltaLor;

namespace Renvenia.ProzessbildObjekte
{
    public class RenveniaProzessbildObjektRechteck : RenveniaRechteckElement, IProzessbildObjekt
    {
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz;
        private int m_ObjektNummer;

        public RenveniaProzessbildObjektRechteck(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr )
            :base()
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // Starts collapsed until the first Refresh reads the visibility.
            Visibility = System.Windows.Visibility.Collapsed;
            Width = ProzessbildObjektReferenz.Breite(ObjNr);
            Height = ProzessbildObjektReferenz.Hoehe(ObjNr);
            base.RenveniaRahmenArt = ProzessbildObjektReferenz.BorderStyle(ObjNr);

            // The device colour goes through the same converter used by the text objects; a
            // non-brush result becomes null through the as cast.
            Fill = new DeviceColor2SolidColorBrushConverter().Convert(ProzessbildObjektReferenz.FuellFarbe(ObjNr), null, null, null) as SolidColorBrush;
            
            System.Windows.Controls.Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));
            System.Windows.Controls.Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
        }

        public void Refresh()
        {
            // Only visibility is refreshed; colour and size stay fixed.
            Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);
        }

        // Aus Darstellungsklasse IProzessbildObjekt
        public System.Windows.UIElement Graphics
        {
            get { return this; }
        }
    }
}
