using System;
using System.Drawing;

namespace Utilities
{
    public static class ColorHelper
    {
        private const int high = 235;
        private const int low = 20;

        /// <summary>
        /// Computes the lightening or darkening of a color based on intensity.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="intensity">Parameters ranges from -1 to 1.  Parameters less than 0 darken the color while parameters greater than 0 lighten the color.
        /// A value of -1 returns black.  A value of 1.0 returns white.  A value of 0 would return the same color back.</param>
        /// <returns></returns>
        public static Color ModifyColor(Color color, float intensity)
        {
            // Intensity goes from -1 to 1, so the scale factor is 0 to 2; for example -0.5 halves
            // each channel.
            float percent = 1 + intensity;

            var change = new System.Drawing.Imaging.ColorMatrix(
                new float[][]{   new float[]{percent,  0, 0, 0, 0}, 
                                 new float[]{0,  percent, 0, 0, 0}, 
                                 new float[]{0,  0,  percent, 0, 0}, 
                                 new float[]{0,  0,  0,       1, 0},
                                 new float[]{0,  0,  0,       0, 1}});

            // Saturated primaries and secondaries cannot be lightened by scaling, because 255
            // times anything over 1 clamps back to 255. They are handled separately.
            if (IsPureColor(color))
            {
                return ModifyPureColor(color, intensity);
            }

            return MultiplyColorMatrix(color, change);
        }

        private static Color ModifyPureColor(Color color, float intensity)
        {
            if (intensity > 0)
            {
                // When lightening, near-zero channels are raised to intensity times 255; at 0.4
                // pure red becomes (255, 102, 102).
                return Color.FromArgb(color.R < low ? (int)(intensity * 255) : color.R,
                                      color.G < low ? (int)(intensity * 255) : color.G,
                                      color.B < low ? (int)(intensity * 255) : color.B);
            }
            else
            {
                // When darkening, the intensity becomes a factor from 0 to 1 and only the
                // near-full channels are scaled by it; at -0.5, 255 becomes 127.
                intensity++;
                return Color.FromArgb(color.R > high ? (int)(intensity * color.R) : color.R,
                                      color.G > high ? (int)(intensity * color.G) : color.G,
                                      color.B > high ? (int)(intensity * color.B) : color.B);
            }
        }

        private static Color MultiplyColorMatrix(Color c, System.Drawing.Imaging.ColorMatrix cm)
        {
            // Each channel sums one column of the matrix times that channel alone, so only the
            // diagonal counts here. Alpha keeps its factor of 1.
            var r = cm[0, 0] * c.R + cm[1, 0] * c.R + cm[2, 0] * c.R + cm[3, 0] * c.R + cm[4, 0] * c.R;
            var g = cm[0, 1] * c.G + cm[1, 1] * c.G + cm[2, 1] * c.G + cm[3, 1] * c.G + cm[4, 1] * c.G;
            var b = cm[0, 2] * c.B + cm[1, 2] * c.B + cm[2, 2] * c.B + cm[3, 2] * c.B + cm[4, 2] * c.B;
            var a = cm[0, 3] * c.A + cm[1, 3] * c.A + cm[2, 3] * c.A + cm[3, 3] * c.A + cm[4, 3] * c.A;

            // Only the upper bound is clamped. Intensity stays at or above -1 in its documented
            // range, which keeps the factor at zero or more.
            if (r > 255)
            {
                r = 255;
            }

            if (g > 255)
            {
                g = 255;
            }

            if (b > 255)
            {
                b = 255;
            }

            return Color.FromArgb((int)a, (int)r, (int)g, (int)b);
        }

        // Colors must fit one of these patterns to be considered a primitive
        private static bool IsPureColor(Color color)
        {
            if (color.R > high && color.G < low && color.B < low) return true;
            if (color.R < low && color.G > high && color.B < low) return true;
            if (color.R < low && color.G < low && color.B > high) return true;
            if (color.R > high && color.G > high && color.B < low) return true;
            if (color.R > high && color.G < low && color.B > high) return true;
            if (color.R < low && color.G > high && color.B > high) return true;

            return false;
        }

        /// <summary>
        /// Converts the given color to its Hue, Saturation, Value. Saturation and 
        /// Value are true percentages, 0 to 1.0. Hue is the number of degrees 
        /// 0-360 from pure red.
        /// </summary>
        /// <param name="color"></param>
        /// <param name="hue"></param>
        /// <param name="saturation"></param>
        /// <param name="value"></param>
        public static void ColorToHSV(Color color, out double hue, out double saturation, out double value)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));

            hue = color.GetHue();
            // Black has max 0, so its saturation is set to 0 to avoid dividing by zero.
            saturation = (max == 0) ? 0 : 1d - (1d * min / max);
            value = max / 255d;
        }

        /// <summary>
        /// Converts the given hue (0-360), saturation, and value percentages into System.Drawing.Color
        /// Based upon: http://en.wikipedia.org/wiki/HSL_and_HSV
        /// </summary>
        /// <param name="hue"></param>
        /// <param name="saturation"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Color ColorFromHSV(double hue, double saturation, double value)
        {
            // Sextant 0 to 5 of the colour wheel; the modulo folds 360 back to 0. For example, hue
            // 90 gives hi 1 and f 0.5.
            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);

            // Value and saturation are expected in the range 0 to 1, and every channel scales from
            // value times 255.
            value = value * 255;

            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - f * saturation));
            int t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            else
                return Color.FromArgb(255, v, p, q);
        } 
    }
}
