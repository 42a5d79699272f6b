/*
 * Indicator drawing styles, with fixed numeric values from zero to two.
 */
namespace Cysalix.ViewPagerIndicators
{
    public enum IndicatorStyle
    {
        None = 0,
        Triangle = 1,
        Underline = 2
    }
}
