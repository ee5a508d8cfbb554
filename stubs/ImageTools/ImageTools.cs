// Stand-in für die Bibliothek ".NET Image Tools for Silverlight" (ImageTools, ImageTools.IO.Bmp, ImageTools.IO.Jpeg),
// die es nicht als NuGet-Paket gibt. Das Programm wandelt damit BMP-Prozessbildicons in JPEG, weil Silverlights
// BitmapImage kein BMP las. Hier wird an die Decoder und Encoder von WPF weitergegeben.
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace ImageTools
{
    /// <summary>Ein dekodiertes Bild</summary>
    public class ExtendedImage
    {
        /// <summary>
        /// This stub keeps only the decoded WPF frame, unlike ImageTools' ExtendedImage, which also
        /// exposes the image's size and pixels.
        /// </summary>
        internal BitmapSource Bild { get; set; }
    }

    /// <summary>Das Bild ließ sich nicht dekodieren</summary>
    public class ImageFormatException : Exception
    {
        public ImageFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace ImageTools.IO.Bmp
{
    public class BmpDecoder
    {
        /// <summary>Liest ein BMP aus dem Stream in das Bild</summary>
        public void Decode(ExtendedImage image, Stream stream)
        {
            try
            {
                image.Bild = new BmpBitmapDecoder(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad).Frames[0];
            }
            catch (Exception fehler)
            {
                throw new ImageFormatException("Kein gültiges BMP", fehler);
            }
        }
    }
}

namespace ImageTools.IO.Jpeg
{
    public class JpegEncoder
    {
        /// <summary>Schreibt das Bild als JPEG in den Stream</summary>
        public void Encode(ExtendedImage image, Stream stream)
        {
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image.Bild));
            encoder.Save(stream);
        }
    }
}
