using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Jillzhang.GifUtility;

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Shows one image (GIF, or any format BitmapImage accepts) or one caller-supplied element,
    /// centred by default.
    /// </summary>
    public class RenveniaBitmapElement : RenveniaRechteckElement
    {
        private Grid m_BitmapContent = new Grid();

        public RenveniaBitmapElement()
        {
            // base.Add places the grid in the element itself; this.Add would place it inside the
            // grid.
            base.Add(m_BitmapContent);
            this.HorizontaleBitmapAusrichtung = HorizontalAlignment.Center;
            this.VertikaleBitmapAusrichtung = VerticalAlignment.Center;

            this.Fill = null;
        }

        /// <summary>
        /// Konstruktor zur Erzeugung eines Elements, welches eine Grafik (GIF oder JPG) enthält. Durch Vergabe einer URI für die Herkunft des Bildes muss zum Erscheinen des Elements ein Bild aus dem Web übertragen werden.
        /// </summary>
        public RenveniaBitmapElement(Uri UrlBildQuelle)
            : this()
        {
            BildQuelle(UrlBildQuelle);
        }

        /// <summary>
        /// Erlaubt das Laden eines Bitmaps anstatt einer Farbe
        /// </summary>
        /// <remarks>Siehe Kapitel 14.1 Window Manager</remarks>
        public RenveniaBitmapElement(FrameworkElement XamlBild)
            : this()
        {
            Add(XamlBild);
        }

        /// <summary>
        /// Stellt die Verbindung zwischen dem Maskobjekt und dem angewählten Hardwareobjekt her. 
        /// Zur Abfrage verschiedener Zustände bzw. zur Ausführung von Hardwareoperationen muss diese Funktion mit der entsprechenden RenveniaMessage aufgerufen werden.
		///	Siehe Kapitel 10.1 Anzeige- und Objektelemente, Unterkapitel RenveniaMessage.
        /// </summary>
        public override int Message(RenveniaMessage NeueMessage)
        {
            int functionValue = 0;
            switch (NeueMessage.Type)
            {
                default:
                    break;
            }
            functionValue = base.Message(NeueMessage);
            return functionValue;
        }

        /// <summary>
        /// Fügt alle darzustellenden Zeichenobjekte dieser Komponente per Programmierung zu.
        /// </summary>
        public override void Add(UIElement Element)
        {
            // Clears first, so the element holds at most one child at a time.
            BildLoeschen();
            
            if (Element.GetType().IsSubclassOf(typeof(RenveniaWindow)))
                throw new NeverAddRenveniaWindowException();

            m_BitmapContent.Children.Add(Element);
        }

        /// <summary>
        /// Laden eines Bitmaps (JPG GIF) vom Server auf den RENVENIA MiGA
        /// </summary>
        public void BildQuelle(Uri UrlBildQuelle)
        {
            // The old picture disappears at once. The new one appears only when the download
            // completes, and nothing appears if it fails.
            BildLoeschen();

            WebClient imgDownloader = new WebClient();
            imgDownloader.OpenReadCompleted += new OpenReadCompletedEventHandler(imgDownloader_OpenReadCompleted);
            imgDownloader.OpenReadAsync(UrlBildQuelle);
        }

        private void imgDownloader_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if ((e.Error == null) && (e.Result != null))
            {
                Image image = ShowGif(e.Result);
                m_BitmapContent.Children.Add(image);
                // The element takes on the image's pixel size.
                this.Width = image.Width;
                this.Height = image.Height;
            }
            else
            {
                // On failure only a debug line is written, and the element stays empty.
                System.Diagnostics.Debug.WriteLine("Fehler beim Übertragen eines Bitmaps");
            }
        }

        /// <summary>
        /// Chooses the decoder from the first three bytes. "GIF" goes to GIFDecoder; anything else,
        /// including streams shorter than 3 bytes, goes to BitmapImage. Images use Stretch.None at
        /// their pixel size, so they are drawn 1:1.
        /// </summary>
        private Image ShowGif(System.IO.Stream imageStream)
        {
            Image functionReturnValue;

            MemoryStream kopie = new MemoryStream();   // die Antwort ist nicht immer rücksetzbar
            imageStream.CopyTo(kopie);
            imageStream.Close();
            kopie.Position = 0;
            imageStream = kopie;
            byte[] kopf = new byte[3];
            int gelesen = imageStream.Read(kopf, 0, 3);
            // Rewinds so the decoder also sees the header bytes.
            imageStream.Seek(0, SeekOrigin.Begin);
            if (gelesen < 3 || kopf[0] != (byte)'G' || kopf[1] != (byte)'I' || kopf[2] != (byte)'F')
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.SetSource(imageStream);
                functionReturnValue = new Image();
                functionReturnValue.Stretch = Stretch.None;
                functionReturnValue.Width = bitmap.PixelWidth;
                functionReturnValue.Height = bitmap.PixelHeight;
                functionReturnValue.Source = bitmap;
                imageStream.Close();
                return functionReturnValue;
            }

            GifImage gif = GIFDecoder.Decode(imageStream);
            // Only single-frame GIFs are shown. Empty or animated ones throw NotSupportedException
            // out of the download completion handler.
            if (gif.Frames.Count == 0)
            {
                throw new NotSupportedException("Fehler bei der GIF-Wandlung");
            }
            if (gif.Frames.Count > 1)
            {
                throw new NotSupportedException("Animierte GIFs sind nicht erlaubt!");
            }
            functionReturnValue = new Image();
            functionReturnValue.Stretch = Stretch.None;
            functionReturnValue.Width = gif.Width;
            functionReturnValue.Height = gif.Height;
            functionReturnValue.Source = gif.Frames[0].Image;
            imageStream.Close();
            return functionReturnValue;
        }
        /// <summary>
        /// Löscht das aktuelle Bild aus dem BitmapElement
        /// </summary>
        public void BildLoeschen()
        {
            m_BitmapContent.Children.Clear();
        }

        /// <summary>
        /// Erlaubt das Ausrichten des Bitmaps in Horizentaler Richtung.
        /// </summary>
        public HorizontalAlignment HorizontaleBitmapAusrichtung
        {
            get { return m_BitmapContent.HorizontalAlignment; }
            set { m_BitmapContent.HorizontalAlignment = value; }
        }

        /// <summary>
        /// Erlaubt das Ausrichten des Bitmaps in Vertikaler Richtung.
        /// </summary>
        public VerticalAlignment VertikaleBitmapAusrichtung
        {
            get { return m_BitmapContent.VerticalAlignment; }
            set { m_BitmapContent.VerticalAlignment = value; }
        }

    }

}
