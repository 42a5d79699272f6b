/*
 * Supplies the title string for the page at a given position.
 */
namespace Cysalix.ViewPagerIndicators
{
    public interface TitleProvider
    {
        string GetTitle(int position);
    }
}
