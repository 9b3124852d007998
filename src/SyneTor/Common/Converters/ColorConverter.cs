/*
 * Turns a "#AARRGGBB" string into a SolidColorBrush.
 */
using System;
using System.Windows.Media;

namespace SyneTor.Common.Converters
{
    public class ColorConverter
    {
        public static SolidColorBrush GetColorFromHex(string myColor)
        {
            // Skips index 0 and reads four hex pairs as alpha, red, green, blue; "#FF00FF00" gives
            // opaque green, and strings shorter than nine characters throw.
            return new SolidColorBrush(Color.FromArgb(Convert.ToByte(myColor.Substring(1, 2), 16),
                        Convert.ToByte(myColor.Substring(3, 2), 16),
                        Convert.ToByte(myColor.Substring(5, 2), 16),
                        Convert.ToByte(myColor.Substring(7, 2), 16)));
        }
    }
}
