/*
 * Turns an 8-bit device color index into an opaque SolidColorBrush. The index packs three bits of
 * red, three bits of green and two bits of blue; each part is unpacked and looked up in a fixed
 * intensity table. ColorBrush recomputes the brush from RenveniaColorIndex on every read, and the
 * static Komplementaerfarbe inverts the color of any brush.
 */
using System.Windows.Media;

namespace Renvenia.SoltaLor
{
    public class RenveniaColorValue
    {
        /// <summary>
        /// The default index 0 unpacks to 0, 0, 0 and so yields black.
        /// </summary>
        public RenveniaColorValue ()
        {
            this.RenveniaColorIndex = 0;
        }

        public RenveniaColorValue (int iRenveniaColorIndex)
        {
            this.RenveniaColorIndex = iRenveniaColorIndex;
        }

        int o_RenveniaColorIndex;
        public int RenveniaColorIndex {
            get { return o_RenveniaColorIndex; }
            set { o_RenveniaColorIndex = value; }
        }

        /// <summary>
        /// A new brush is built on every get. A change to RenveniaColorIndex therefore shows on the
        /// next read, while brushes handed out earlier keep their color.
        /// </summary>
        public SolidColorBrush ColorBrush
        {
            get
            {
                return ColorChange(this.RenveniaColorIndex);
            }
        }

        private SolidColorBrush ColorChange(int deviceColor)
        {
            SolidColorBrush color = new SolidColorBrush(Colors.Black);

            // Indexes outside 0 to 255, including negative ones, skip the conversion and return
            // the opaque black brush created above.
            if ((deviceColor >= 0) && (deviceColor <= 255))
            {
                //Ermitteln der RGB-Werte aus der Indexzahl
                //Umrechnen der Indexzahl nach Normalwerten
                byte Rot = (byte)System.Math.Floor(deviceColor / 32.0);
                // Red is the top three bits and green the next three, each in the range 0 to 7.
                // For example, index 200 gives red floor(200/32) = 6 and green floor((200 - 192) /
                // 4) = 2.
                byte Gruen = (byte)System.Math.Floor((deviceColor - (Rot * 32)) / 4.0);
                // The lowest two bits give blue, 0 to 3. For index 200 this is 200 - 192 - 8 = 0,
                // so the tables below map 6, 2, 0 to RGB 208, 80, 0.
                byte Blau = (byte)(deviceColor - (Rot * 32) - (Gruen * 4));

                // Red and green use the same eight-step table. Index 255 unpacks to 7, 7, 3 and
                // becomes white.
                switch (Rot)
                {
                    case 0:
                        Rot = 0;
                        break;
                    case 1:
                        Rot = 47;
                        break;
                    case 2:
                        Rot = 80;
                        break;
                    case 3:
                        Rot = 127;
                        break;
                    case 4:
                        Rot = 128;
                        break;
                    case 5:
                        Rot = 175;
                        break;
                    case 6:
                        Rot = 208;
                        break;
                    case 7:
                        Rot = 255;
                        break;
                    default:
                        Rot = 0;
                        break;
                }

                switch (Gruen)
                {
                    case 0:
                        Gruen = 0;
                        break;
                    case 1:
                        Gruen = 47;
                        break;
                    case 2:
                        Gruen = 80;
                        break;
                    case 3:
                        Gruen = 127;
                        break;
                    case 4:
                        Gruen = 128;
                        break;
                    case 5:
                        Gruen = 175;
                        break;
                    case 6:
                        Gruen = 208;
                        break;
                    case 7:
                        Gruen = 255;
                        break;
                    default:
                        Gruen = 0;
                        break;
                }

                // Blue has only four steps, so its table is coarser than the red and green tables.
                switch (Blau)
                {
                    case 0:
                        Blau = 0;
                        break;
                    case 1:
                        Blau = 95;
                        break;
                    case 2:
                        Blau = 160;
                        break;
                    case 3:
                        Blau = 255;
                        break;
                    default:
                        Blau = 0;
                        break;
                }
                //Rückgabe des entsprechenden SolidColorBrush aus den RGB-Werten
                color = new SolidColorBrush(Color.FromArgb(255, Rot, Gruen, Blau));
            }

            return color;
        }

        /// <summary>
        /// Keeps alpha and subtracts each of R, G and B from 255, so 208, 80, 0 becomes 47, 175,
        /// 255. Returns a new brush and leaves the argument unchanged.
        /// </summary>
        public static SolidColorBrush Komplementaerfarbe(SolidColorBrush farbe)
        {
            Color neueFarbe = Color.FromArgb(farbe.Color.A, (byte)(255 - farbe.Color.R), (byte)(255 - farbe.Color.G), (byte)(255 - farbe.Color.B));
            return new SolidColorBrush(neueFarbe);
        }
    }
}
