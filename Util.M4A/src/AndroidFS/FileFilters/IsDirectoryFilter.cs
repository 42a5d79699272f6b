/*
 * Java file filter that accepts only directories when passed to Java listing calls. It derives
 * from Java.Lang.Object so that Java code can call it.
 */
using Java.IO;
using Java.Lang;

namespace Util.M4A.AndroidFS.FileFilters
{
    internal class IsDirectoryFilter : Object, IFileFilter
    {
        #region Static Fields
        private static readonly IsDirectoryFilter Default = new IsDirectoryFilter();
        #endregion

        #region Methods

        #region Public
        public bool Accept(File pathname)
        {
            return pathname.IsDirectory;
        }
        #endregion Public

        #endregion Methods
    }
}
