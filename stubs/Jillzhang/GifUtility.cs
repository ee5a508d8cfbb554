// Stand-in für Jillzhang.GifUtility, einen GIF-Decoder für Silverlight, den es nicht als NuGet-Paket gibt.
// Hier wird an WPFs BitmapDecoder weitergegeben, der GIF, JPG, PNG und BMP selbst erkennt.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Jillzhang.GifUtility
{
    public static class GIFDecoder
    {
        /// <summary>Dekodiert das Bild im Stream mit all seinen Einzelbildern</summary>
        public static GifImage Decode(Stream stream)
        {
            return new GifImage(BitmapDecoder.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad).Frames);
        }
    }

    public class GifImage
    {
        internal GifImage(IEnumerable<BitmapFrame> frames)
        {
            Frames = frames.Select(frame => new GifFrame(frame)).ToList();
        }

        public List<GifFrame> Frames { get; private set; }

        public int Width
        {
            get { return ((BitmapSource)Frames[0].Image).PixelWidth; }
        }

        public int Height
        {
            get { return ((BitmapSource)Frames[0].Image).PixelHeight; }
        }
    }

    public class GifFrame
    {
        internal GifFrame(ImageSource image)
        {
            Image = image;
        }

        public ImageSource Image { get; private set; }
    }
}
