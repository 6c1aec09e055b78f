/*
 * Read-only integer sizes for scroll bar extent, scroll bar margin and slider cap width, plus four
 * strings for the scroll bar line directions.
 */
namespace Foundation.Interfaces
{
    public interface IKioskModeProperties
    {
        int ScrollBarExtent { get; }
        int ScrollBarMargin { get; }
        int SliderCapWidth { get; }

        string ScrollBarLineLeft { get; }
        string ScrollBarLineRight { get; }
        string ScrollBarLineUp { get; }
        string ScrollBarLineDown { get; }
    }
}
