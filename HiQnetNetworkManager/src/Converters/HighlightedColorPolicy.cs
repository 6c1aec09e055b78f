/*
 * Central lookup that turns a logical colour plus highlight and mouse-over flags into one of nine
 * static SolidColorBrush instances, shared across all calls.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace HiQnetNetworkManager.Converters
{
    public static class HighlightedColorPolicy
    {
        private static readonly Brush WHITE =new SolidColorBrush(Color.FromRgb(255, 255, 255));
        private static readonly Brush BLACK = new SolidColorBrush(Color.FromRgb(0, 0, 0));
        private static readonly Brush RED = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        private static readonly Brush LIGHT_RED = new SolidColorBrush(Color.FromRgb(255, 120, 120));
        private static readonly Brush LIGHT_GRAY = new SolidColorBrush(Color.FromRgb(180, 180,180));
        private static readonly Brush GRAY = new SolidColorBrush(Color.FromRgb(120, 120, 120));
        private static readonly Brush GREEN = new SolidColorBrush(Color.FromRgb(0, 255, 0));
        private static readonly Brush BLUE = new SolidColorBrush(Color.FromRgb(120, 180, 255));
        private static readonly Brush YELLOW = new SolidColorBrush(Color.FromRgb(255, 255, 0));

        public static Brush GetBrush(HighlightableColors color, bool isHighlighted, bool isMouseOver)
        {
            // Mouse-over on an unhighlighted item overrides the colour entirely and returns black;
            // on a highlighted item, mouse-over is ignored.
            if (isMouseOver && (false == isHighlighted))
            {
                return HighlightedColorPolicy.BLACK;
            }

            switch (color)
            {
                // Highlighted items get the stronger shade: black for BlackAndWhite, Green, Blue
                // and Yellow, and the darker red or gray. Unhighlighted items get white or the
                // lighter or plain colour; for example, Red unhighlighted gives (255,120,120).
                case HighlightableColors.BlackAndWhite:
                    return (isHighlighted ? BLACK : WHITE);
                case HighlightableColors.Red:
                    return (isHighlighted ? RED : LIGHT_RED);
                case HighlightableColors.Gray:
                    return (isHighlighted ? GRAY : LIGHT_GRAY);
                case HighlightableColors.Green:
                    return (isHighlighted ? BLACK : GREEN);
                case HighlightableColors.Blue:
                    return (isHighlighted ? BLACK : BLUE);
                case HighlightableColors.Yellow:
                    return (isHighlighted ? BLACK : YELLOW);
                default:
                    // Reached only for an enum value outside the six handled members.
                    throw new ArgumentException("Unknown Color");
            }
        }
    }
}
