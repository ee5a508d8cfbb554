/*
 * Draws a rectangle whose content area is painted with the Fill brush and can be turned to
 * vertical. The constructor binds the content area's background to Fill, so setting Fill later
 * repaints it with no further code. Orientierung only swaps the element's layout transform.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Gefülltes Rechteck: die Füllung Fill malt die Fläche innerhalb des Rahmens.
    /// Bei vertikaler Orientierung wird der Inhalt um 90° gedreht dargestellt.
    /// </summary>
    public class RenveniaRechteckElement : RenveniaRahmenElement
    {
        #region Objektdeklarationen

        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(RenveniaRechteckElement),
                    new PropertyMetadata(Brushes.Transparent));

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        private Orientation m_Orientierung = Orientation.Horizontal;

        #endregion

        #region Methoden

        public RenveniaRechteckElement()
        {
            // A binding rather than a one-time copy, so every later change of Fill reaches
            // m_Content; the default Transparent leaves the area unpainted.
            m_Content.SetBinding(Panel.BackgroundProperty, new Binding { Source = this, Path = new PropertyPath(FillProperty) });
        }

        public virtual Orientation Orientierung
        {
            get { return m_Orientierung; }
            set
            {
                m_Orientierung = value;
                // A layout transform makes layout use the rotated size, so a 200×40 element takes
                // up 40×200 when vertical; any other value restores the identity transform.
                LayoutTransform = (m_Orientierung == Orientation.Vertical) ? new RotateTransform(-90) : Transform.Identity;
            }
        }

        #endregion
    }
}
