/*
 * Builds a button whose content is a grid holding a centred bitmap element and, stacked above it,
 * a text element stretched over the whole grid. Image, text, text colour, alignment, font size and
 * freezing are all passed through to one of these two embedded elements. The button itself keeps
 * no copy of these values, so reading a property always returns what the embedded element
 * currently holds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Resources;

namespace Renvenia.SoltaLor
{
        /// <summary>
        /// Dieses RenveniaElement ist ein Rechteck und stellt einen BitmapButton
        /// in der gegebenen Größe und mit der gegebenen Füllung dar.
        /// Außerdem ist es ein Button, bietet somit das Statefull-Verhalten eines Buttons an 
        /// experimentell
        /// </summary>
        public class RenveniaBitmapTextGridButtonElement : RenveniaButtonElement
        {
                /// <summary>
                /// Both embedded elements are created by field initializers, so they exist before
                /// the constructor places them in the grid.
                /// </summary>
                private RenveniaTextElement m_EmbeddetText = new RenveniaTextElement();
                private RenveniaBitmapElement m_EmbeddetBitmap = new RenveniaBitmapElement();

                public RenveniaBitmapTextGridButtonElement()
                {
                        //grid laden
                        Grid grid_BitmapMitText = new Grid();
                        // The grid is stretched over the button, so the centred bitmap and the
                        // stretched text follow the button's size.
                        grid_BitmapMitText.HorizontalAlignment = HorizontalAlignment.Stretch;
                        grid_BitmapMitText.VerticalAlignment = VerticalAlignment.Stretch;
                        this.Add(grid_BitmapMitText);


                        //bitmap laden
                        m_EmbeddetBitmap.VerticalAlignment = VerticalAlignment.Center;
                        m_EmbeddetBitmap.HorizontalAlignment = HorizontalAlignment.Center;
                        grid_BitmapMitText.Children.Add(m_EmbeddetBitmap);


                        //text des grids laden
                        m_EmbeddetText.HorizontalAlignment = HorizontalAlignment.Stretch;
                        m_EmbeddetText.VerticalAlignment = VerticalAlignment.Stretch;
                        m_EmbeddetText.Fill = null;
                        // Added after the bitmap, so the grid draws the text layer on top; its
                        // fill is cleared just before so the text layer paints no background over
                        // the picture.
                        grid_BitmapMitText.Children.Add(m_EmbeddetText);


                }

                /// <summary>
                /// Sets a new image from a jpg in the bundle
                /// </summary>
                /// <param name="UrlBildQuelle"></param>
                public void BildQuelle(Uri UrlBildQuelle)
                {
                        // Loading is left to the bitmap element; this overload takes the picture
                        // from a URI.
                        m_EmbeddetBitmap.BildQuelle(UrlBildQuelle);
                }

                /// <summary>
                /// Sets a new image from the xaml file
                /// </summary>
                /// <param name="XamlBild"></param>
                public void BildQuelle(FrameworkElement XamlBild)
                {
                        // Unlike the URI overload, this adds the given element as a child of the
                        // bitmap element instead of calling its BildQuelle.
                        m_EmbeddetBitmap.Add(XamlBild);
                }

                public void BildLoeschen()
                {
                        m_EmbeddetBitmap.BildLoeschen();
                }


                public string Text
                {
                        get { return this.m_EmbeddetText.Text; }
                        set { this.m_EmbeddetText.Text = value; }
                }

                public void ElementEinfrieren(bool einfrieren)
                {
                        // Only the text layer is frozen; with its default area TextUndHintergrund
                        // it also receives the freeze background, which lies over the bitmap
                        // because the text layer is stacked above it.
                        m_EmbeddetText.ElementEinfrieren(einfrieren);

                }

                public virtual HorizontalAlignment HorizontaleTextAusrichtung
                {
                        get { return m_EmbeddetText.HorizontaleTextAusrichtung; }
                        set { m_EmbeddetText.HorizontaleTextAusrichtung = value; }
                }

                public virtual Brush TextColor
                {
                        set { m_EmbeddetText.TextColor = value; }
                        get { return m_EmbeddetText.TextColor; }
                }

                public RenveniaTextElement.RenveniaFontSize RenveniaSchriftGroesse
                {
                        set { m_EmbeddetText.RenveniaSchriftGroesse = value; }
                        get { return m_EmbeddetText.RenveniaSchriftGroesse; }
                }

        }
}
