using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Renvenia.SoltaLor
{
    public class RenveniaBitmapTextButtonElement : RenveniaButtonElement
    {
        private StackPanel m_Stack = new StackPanel();
        private RenveniaTextElement m_EmbeddetText = new RenveniaTextElement();
        private RenveniaBitmapElement m_EmbeddetBitmap = new RenveniaBitmapElement();

        public RenveniaBitmapTextButtonElement()
        {
            m_Stack.Orientation = Orientation.Horizontal;
            m_Stack.HorizontalAlignment = HorizontalAlignment.Center;
            // The stack spans the full height, so the children's vertical centering works against
            // the button's height. Horizontal centering keeps the pair in the middle.
            m_Stack.VerticalAlignment = VerticalAlignment.Stretch;
            // From here the stack is the button's only content. Bitmap and text always sit inside
            // it, never directly in the button.
            base.Add(m_Stack);

            m_EmbeddetBitmap.VerticalAlignment = VerticalAlignment.Center;
            m_EmbeddetBitmap.Margin = new Thickness(0, 1, 0, 0);
            // The bitmap is added before the text, so it appears to the left of it.
            m_Stack.Children.Add(m_EmbeddetBitmap);
            
            m_EmbeddetText.VerticalAlignment = VerticalAlignment.Center;
            m_EmbeddetText.Fill = null;
            m_Stack.Children.Add(m_EmbeddetText);
        }

        /// <summary>
        /// Erzeugt ein Bitmap auf der Oberfläche des Buttons. Das Bitmap wird von einem übergebenen
        /// Uri vom Server runtergeladen, dies erfordert Zeit!
        /// </summary>
        public void BildQuelle(Uri UrlBildQuelle)
        {
            m_EmbeddetBitmap.BildQuelle(UrlBildQuelle);
        }

        /// <summary>
        /// Fügt ein Bitmap direkt in den Button ein. Der Button erhält, durch das direkte Einfügen,
        /// die Größe des Bitmaps.
        /// </summary>
        /// <remarks>Siehe Kapitel 14.1 Window Manager</remarks>
        public void BildQuelle(FrameworkElement XamlBild)
        {
            m_EmbeddetBitmap.Add(XamlBild);
        }

        /// <summary>
        /// Löscht das aktuelle Bild aus dem BitmaElement des Buttons.
        /// </summary>
        public void BildLoeschen()
        {
            m_EmbeddetBitmap.BildLoeschen();
        }

        /// <summary>
        /// Setzt den aktuellen Text in den Button.
        /// Siehe auch Kapitel 10.4.1 RenveniaTextElement
        /// </summary>
        public string Text
        {
            // This property stores nothing itself. The text lives in the embedded text element.
            set { m_EmbeddetText.Text = value; }
            get { return m_EmbeddetText.Text; }
        }

    }
}
