/*
 * Shows a frame for one process-picture object. The constructor copies size, border style and
 * canvas position from the shared object table for object number ObjNr. Refresh only updates
 * visibility from the same table; size and border are not read again.
 */
using Extern.KonfigSystemIO;
using Renvenia.RenveniaBasics;
using Renvenia.SoltaLor;

namespace Renvenia.ProzessbildObjekte
{
    public class RenveniaProzessbildObjektRahmen : RenveniaRahmenElement, IProzessbildObjekt
    {
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz;
        private int m_ObjektNummer;

        public RenveniaProzessbildObjektRahmen(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr)
            : base()
        {
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // Starts collapsed so nothing shows before the first Refresh.
            Visibility = System.Windows.Visibility.Collapsed;
            Width = ProzessbildObjektReferenz.Breite(ObjNr);
            Height = ProzessbildObjektReferenz.Hoehe(ObjNr);
            base.RenveniaRahmenArt = ProzessbildObjektReferenz.BorderStyle(ObjNr);

            System.Windows.Controls.Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
            System.Windows.Controls.Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));
        }

        public void Refresh()
        {
            Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);
        }

        // Aus Darstellungsklasse IProzessbildObjekt
        public System.Windows.UIElement Graphics
        {
            // Returns the element itself so the owner can place it on the canvas.
            get { return this; }
        }
    }
}
