/*
 * Shows one process-picture object as an icon downloaded from the device, chosen by the object's
 * boolean state. Refresh reads visibility and the on/off value from the shared object table, picks
 * the matching image index, and starts a PNG download when that index changes. If the PNG fails, a
 * BMP with the same index is fetched, decoded with ImageTools and re-encoded as JPEG before
 * display. m_AktuellerDownload marks the one request whose result may still be shown. BildLoeschen
 * clears that marker and the image, so late results of older downloads are dropped.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Extern.KonfigSystemIO;
using ImageTools;
using ImageTools.IO.Bmp;
using ImageTools.IO.Jpeg;
using System.IO;
using Renvenia.RenveniaBasics;
using Renvenia.SoltaLor;
using Renvenia.FenroLix;

namespace Renvenia.ProzessbildObjekte
{
    public class RenveniaProzessbildObjektIcon : RenveniaRechteckElement, IProzessbildObjekt
    {
        /// <summary>
        /// Combined with m_IconName, an index and an extension, this gives the path of an icon
        /// relative to the device address.
        /// </summary>
        private const String m_PfadMitIcons = "FS/ProBild/";
        private const String m_IconName = "ProcessIcon";
        
        private RenveniaProzessbildObjekt m_ProzessbildObjektReferenz;
        private int m_ObjektNummer;
        /// <summary>
        /// Holds the index currently requested or shown; -1 means no image, and Refresh compares
        /// against it to avoid reloading the same icon.
        /// </summary>
        private int m_IndexDargestelltesBild;
        private Grid m_BitmapContent;
        /// <summary>
        /// Holds the latest WebClient started; completion handlers compare their sender against it,
        /// and null means no result is wanted.
        /// </summary>
        private WebClient m_AktuellerDownload;

        public RenveniaProzessbildObjektIcon(RenveniaProzessbildObjekt ProzessbildObjektReferenz, int ObjNr)
            : base()
        {
            m_IndexDargestelltesBild = -1;
            Grid iconHolder = new Grid();
            m_BitmapContent = iconHolder;
            this.Add(iconHolder);
            
            HorizontaleBitmapAusrichtung = HorizontalAlignment.Center;
            VertikaleBitmapAusrichtung = VerticalAlignment.Center;
            this.Fill = null;
            
            m_ProzessbildObjektReferenz = ProzessbildObjektReferenz;
            m_ObjektNummer = ObjNr;

            // The element stays collapsed and 0x0 until Refresh sets visibility and a downloaded
            // image sets the real size.
            Visibility = Visibility.Collapsed;
            Width = 0;
            Height = 0;
            base.RenveniaRahmenArt = RenveniaBorderStyle.NONE;
            this.Fill = new SolidColorBrush(Colors.Transparent);

            // The position comes from the object table once; only visibility and image change
            // afterwards.
            Canvas.SetTop(this, ProzessbildObjektReferenz.PositionY(ObjNr));
            Canvas.SetLeft(this, ProzessbildObjektReferenz.PositionX(ObjNr));

            m_IndexDargestelltesBild = -1;
            BildLoeschen();
        }

        public void Refresh()
        {
            Visibility = m_ProzessbildObjektReferenz.Visible(m_ObjektNummer);

            // Maßgebliche Status-Variable holen
            RenveniaTimeComponentT<bool> istAn = m_ProzessbildObjektReferenz.Boolwert(m_ObjektNummer);

            // Auszugebenes Bild bestimmen
            int indexAuszugebendesBild = -1;
            // Inhalt selects the on-image index when true and the off-image index otherwise;
            // either may be -1.
            if (istAn.Inhalt)
            {
                indexAuszugebendesBild = m_ProzessbildObjektReferenz.BildindexAn(m_ObjektNummer);
            }
            else
            {
                indexAuszugebendesBild = m_ProzessbildObjektReferenz.BildindexAus(m_ObjektNummer);
            }

            // Icon updaten, sofern sich der Index geändert hat
            if (indexAuszugebendesBild != m_IndexDargestelltesBild)
            {
                // An index of -1 removes the icon without starting a download.
                if (indexAuszugebendesBild == -1)
                {
                    BildLoeschen();
                }
                else
                {
                    BildQuelle(GetBitmapUri(indexAuszugebendesBild, "png"));
                }
                // The BMP fallback builds its URI from this field, so it relies on this being set
                // before the PNG download completes.
                m_IndexDargestelltesBild = indexAuszugebendesBild;
            }
        }

        /// <summary>
        /// Index 3 and "png" give "FS/ProBild/ProcessIcon3.png", appended to the device address
        /// text.
        /// </summary>
        public static Uri GetBitmapUri(int BitmapIndex, string dateiEndung)
        {
            Uri IP = RenveniaDeviceModultabelle.IpAdresseDevice;
            string filename = m_PfadMitIcons + m_IconName + BitmapIndex.ToString() + "." + dateiEndung;
            return new Uri(IP + filename, UriKind.Absolute);
        }

        public void BildQuelle(Uri UrlBildQuelle)
        {
            // Clearing first drops the old image and makes any pending download stale before the
            // new one is registered.
            BildLoeschen();

            WebClient wc = new WebClient();
            m_AktuellerDownload = wc;
            wc.OpenReadCompleted += new OpenReadCompletedEventHandler(imgDownloader_OpenReadCompletedPng);
            wc.OpenReadAsync(UrlBildQuelle);
        }

        void imgDownloader_OpenReadCompletedPng(object sender, OpenReadCompletedEventArgs e)
        {
            // Results from a superseded or cleared download are ignored, so only the newest
            // request can change the icon.
            if (sender != m_AktuellerDownload)
                return;
            if (e.Error == null && e.Result != null)
            {
                // Laden des Bildes erfolgreich
                BitmapImage image = new BitmapImage();
                image.SetSource(e.Result);

                Image bild = new Image();
                bild.Stretch = Stretch.None;
                // With Stretch.None the image keeps its pixel size, and the element takes the same
                // size, so the icon shows at native size, centred in the grid.
                bild.Width = image.PixelWidth;
                bild.Height = image.PixelHeight;
                bild.Source = image;

                m_BitmapContent.Children.Add(bild);
                Width = bild.Width;
                Height = bild.Height;
            }
            else
            {
                // Laden des PNG-Bildes nicht erfolgreich, versuche BMP-Bild zu laden
                WebClient wc = new WebClient();
                // Registering the fallback client as current lets its completion pass the sender
                // check in the BMP handler.
                m_AktuellerDownload = wc;
                wc.OpenReadCompleted += new OpenReadCompletedEventHandler(imgDownloader_OpenReadCompletedBmp);
                Uri requestUri = GetBitmapUri(this.m_IndexDargestelltesBild, "bmp");
                wc.OpenReadAsync(requestUri);                
            }
        }

        void imgDownloader_OpenReadCompletedBmp(object sender, OpenReadCompletedEventArgs e)
        {
            if (sender != m_AktuellerDownload)
                return;
            if (e.Error == null && e.Result != null)
            {
                ExtendedImage img = new ExtendedImage();
                BmpDecoder decoder = new BmpDecoder();
                JpegEncoder encoder = new JpegEncoder();
                try
                {
                    // Decode errors are logged and leave the icon empty; the element keeps its
                    // last size.
                    decoder.Decode(img, e.Result);
                }
                catch (ImageFormatException)
                {
                    Logger.Error("Prozessbildicon konnte nicht gewandelt werden");
                    return;
                }
                catch (IndexOutOfRangeException)
                {
                    Logger.Error("Prozessbildicon konnte nicht gewandelt werden");
                    return;
                }

                MemoryStream ms = new MemoryStream();
                // The decoded BMP is re-encoded as JPEG so BitmapImage receives JPEG data.
                encoder.Encode(img, ms);

                BitmapImage image = new BitmapImage();
                // After encoding, ms sits at its end, so its bytes are copied into a new stream
                // that starts at position zero.
                image.SetSource(new MemoryStream(ms.ToArray()));

                Image bild = new Image();
                bild.Stretch = Stretch.None;
                bild.Width = image.PixelWidth;
                bild.Height = image.PixelHeight;
                bild.Source = image;

                m_BitmapContent.Children.Add(bild);
                Width = bild.Width;
                Height = bild.Height;
            }
            else
            {
                // Both the PNG and the BMP download failed; only the BMP address is logged.
                Logger.Error("Prozessbildicon " + GetBitmapUri(this.m_IndexDargestelltesBild, "bmp")
                               + " nicht am Gerät");
            }
        }

        /// <summary>
        /// Width and Height keep their last values; only the image and the pending download are
        /// dropped.
        /// </summary>
        public void BildLoeschen()
        {
             m_AktuellerDownload = null;
             m_BitmapContent.Children.Clear();
        }

        /// <summary>
        /// Alignment is forwarded to the inner grid, which the constructor sets to centre.
        /// </summary>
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

        // Aus Darstellungsklasse IProzessbildObjekt
        public UIElement Graphics
        {
            get { return this; }
        }
    }
}
