/*
 * Java file filter that accepts only entries Java reports as regular files, so directories are
 * rejected. It derives from Java.Lang.Object so that Java code can call it.
 */
using Java.IO;
using Java.Lang;

namespace Util.M4A.AndroidFS.FileFilters
{
    internal class IsFileFilter : Object, IFileFilter
    {
        #region Static Fields
        private static readonly IsFileFilter Default = new IsFileFilter();
        #endregion

        #region Methods

        #region Public
        public bool Accept(File pathname)
        {
            return pathname.IsFile;
        }
        #endregion Public

        #endregion Methods
    }
}
