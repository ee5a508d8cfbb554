/*
 * Supplies a SolidColorBrush of a random opaque color, newly drawn on each read of Brush.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Klasse zur Bereitstellung einer Brush mit einer zufälligen Farbe. 
    /// </summary>
    public class RandomColorBrush
    {
        private List<Color> m_ColorBlacklist = new List<Color>
        { Colors.Transparent,
          Colors.White,
          Colors.Black};

        /// <summary>
        /// Brush mit einer zufälligen Farbe
        /// </summary>
        public Brush Brush
        {
            get
            {
                // The color starts as black, which is on the list, so the loop draws at least once
                // and keeps drawing until the color is not on the list; each read creates its own
                // Random.
                Random randomColorGenerator = new Random();
                Color randomColor = Colors.Black;

                while (m_ColorBlacklist.Contains(randomColor))
                {
                    randomColor = Color.FromArgb(255, (byte)(randomColorGenerator.Next(256)), (byte)(randomColorGenerator.Next(256)), (byte)(randomColorGenerator.Next(256)));
                }

                return new SolidColorBrush(randomColor);
            }
        }
    }
}
