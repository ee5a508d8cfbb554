/*
 * Rectangle element that shows a picture loaded from a URI inside an inner Grid. BildQuelle starts
 * an asynchronous download of the given address. If that yields no stream, it retries with the
 * same path ending in .bmp, decodes the result with ImageTools and re-encodes it as JPEG, because
 * BitmapImage loads PNG and JPEG but not BMP. Each loaded image is added to the Grid at its pixel
 * size, and the element takes on that size.
 */
using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ImageTools;
using ImageTools.IO.Bmp;
using ImageTools.IO.Jpeg;
using Renvenia.FenroLix;

namespace Renvenia.SoltaLor
{
    public class RenveniaBitmapElementPngOrBmp : RenveniaRechteckElement
    {
        private Grid m_BitmapContent;
        private string m_BildPfadAbsolut;

        /// <summary>
        /// Konstruktor für RenveniaBitmapElement
        /// </summary>
        public RenveniaBitmapElementPngOrBmp()
        {
            // Content goes into this Grid rather than into the base, so the alignment properties
            // below position the picture within the element.
            this.m_BitmapContent = new Grid();
            this.m_BildPfadAbsolut = "";
            base.Add(this.m_BitmapContent);
            this.HorizontaleBitmapAusrichtung = HorizontalAlignment.Center;
            this.VertikaleBitmapAusrichtung = VerticalAlignment.Center;
            // No fill, so only the picture is drawn.
            this.Fill = null;
        }

        /// <summary>
        /// Konstruktor für RenveniaBitmapElement
        /// </summary>
        public RenveniaBitmapElementPngOrBmp(Uri UrlBildQuelle)
            : this()
        {
            BildQuelle(UrlBildQuelle);
        }

        public override int Message(RenveniaMessage NeueMessage)
        {
            int iRetVal = 0;
            RenveniaMessage.MessageType m_Type = NeueMessage.Type;
            iRetVal = base.Message(NeueMessage);
            return iRetVal;
        }

        public override void Add(UIElement Element)
        {
            // The Grid is cleared before the type check, so even a refused element removes the
            // current picture; types derived from RenveniaWindow raise
            // NeverAddRenveniaWindowException.
            BildLoeschen();
            if (Element.GetType().IsSubclassOf(typeof(RenveniaWindow))) { throw new NeverAddRenveniaWindowException(); }
            this.m_BitmapContent.Children.Add(Element);
        }

        /// <summary>
        /// Erzeugt die Bitmap Uri neu, da es keine weitere Möglichkeit gibt an den
        /// Dateipfad des Bitmaps zu kommen. Debugging über Uri ist nicht wirklich
        /// möglich, da immer NotFound Fehler kommen und schlecht von Prozessbildfehlern
        /// die aus dem Dateisystem laufen zu unterscheiden ist.
        /// </summary>
        public Uri GetBitmapUri(string dateiEndung)
        {
            // Example: a picture path ending in anlage.png with dateiEndung bmp gives the same
            // path ending in anlage.bmp; String.Replace swaps every occurrence of the old
            // extension text.
            string strBMP = m_BildPfadAbsolut.Replace(System.IO.Path.GetExtension(m_BildPfadAbsolut), "." + dateiEndung);
            return new Uri(strBMP, UriKind.Absolute);
        }

        public void BildQuelle(Uri UrlBildQuelle)
        {
            BildLoeschen();
            // The absolute address is kept so the BMP fallback can derive its URI from it.
            m_BildPfadAbsolut = UrlBildQuelle.AbsoluteUri;
            WebClient imgDownloader = new WebClient();
            imgDownloader.OpenReadCompleted += imgDownloader_OpenReadCompletedPng;
            imgDownloader.OpenReadAsync(UrlBildQuelle);
        }

        private void imgDownloader_OpenReadCompletedPng(object sender, OpenReadCompletedEventArgs e)
        {
            // A download error or missing stream falls through to the BMP attempt.
            if ((e.Error == null) && (e.Result != null))
            {
                BitmapImage imgPng = new BitmapImage();
                imgPng.SetSource(e.Result);

                Image image = new Image
                {
                    Stretch = Stretch.None,
                    Width = imgPng.PixelWidth,
                    Height = imgPng.PixelHeight,
                    Source = imgPng
                };

                m_BitmapContent.Children.Add(image);

                // The element is resized to the picture's pixel size, matching Stretch.None.
                base.Width = image.Width;
                base.Height = image.Height;
            }
            else
            {
                WebClient imgDownloader = new WebClient();
                imgDownloader.OpenReadCompleted += imgDownloader_OpenReadCompletedBmp;
                imgDownloader.OpenReadAsync(GetBitmapUri("bmp"));
            }
        }

        private void imgDownloader_OpenReadCompletedBmp(object sender, OpenReadCompletedEventArgs e)
        {
            if ((e.Error == null) && (e.Result != null))
            {
                ImageTools.ExtendedImage img = new ExtendedImage();
                BmpDecoder bw = new BmpDecoder();
                JpegEncoder je = new JpegEncoder();

                try
                {
                    // Data that does not decode as BMP is logged and nothing is shown.
                    bw.Decode(img, e.Result);
                }
                catch (ImageTools.ImageFormatException)
                {
                    Logger.Error("Prozessbildicon konnte nicht gewandelt werden");
                    return;
                }

                // The decoded image is re-encoded as JPEG in memory, and BitmapImage loads a copy
                // of those bytes.
                var streamVar = new MemoryStream();
                je.Encode(img, streamVar);

                BitmapImage imgBmp = new BitmapImage();
                imgBmp.SetSource(new MemoryStream(streamVar.ToArray()));

                Image image = new Image
                {
                    Stretch = Stretch.None,
                    Width = imgBmp.PixelWidth,
                    Height = imgBmp.PixelHeight,
                    Source = imgBmp
                };

                m_BitmapContent.Children.Add(image);

                base.Width = image.Width;
                base.Height = image.Height;
            }
            else
            {
                // Both attempts failed; the log names the BMP address.
                Logger.Error("Prozessbildicon " + GetBitmapUri("bmp").ToString() + " nicht am Gerät");
            }
        }
        public void BildLoeschen()
        {
            // Removes every child of the Grid, including elements added through Add.
            m_BitmapContent.Children.Clear();
        }

        public HorizontalAlignment HorizontaleBitmapAusrichtung
        {
            get { return m_BitmapContent.HorizontalAlignment; }
            set { m_BitmapContent.HorizontalAlignment = value; }
        }

        public VerticalAlignment VertikaleBitmapAusrichtung
        {
            get { return m_BitmapContent.VerticalAlignment; }
            set { m_BitmapContent.VerticalAlignment = value; }
        }
    }
}
