/*
 * Maps a lumber's tree group to the drawable for it: broadleaf and conifer get their own tree
 * icon, any other group the blank one.
 */
namespace Cysalix.Data.Extensions {
    internal static class LumberExtensions {
        public static int ToTreeGroupResourceDrawableId( this Lumber lumber ) {
            switch ( lumber.TreeGroup ) {
                case TreeGroupEnum.Broadleaf:
                    return Resource.Drawable.tree;
                case TreeGroupEnum.Conifer:
                    return Resource.Drawable.tree_2;
                default:
                    return Resource.Drawable.Blank;
            }
        }
    }
}
