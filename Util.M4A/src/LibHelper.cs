/*
 * Holds one shared logger whose tag is this class's namespace name.
 */
using Util.M4A.Helper;

namespace Util.M4A
{
    internal sealed class LibHelper
    {
        public static readonly LogHelper Log = new LogHelper(typeof(LibHelper).Namespace);
    }
}
