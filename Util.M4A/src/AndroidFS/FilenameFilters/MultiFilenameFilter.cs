/*
 * Combines several Java filename filters into one by asking each child filter about the same
 * directory and name. A pass mode decides how many of them must accept. The constructor checks the
 * mode and the array once, and Accept reads both stored properties on each call.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Java.IO;
using JavaObject = Java.Lang.Object;

namespace Util.M4A.AndroidFS.FilenameFilters
{
    internal class MultiFilenameFilter : JavaObject, IFilenameFilter
    {
        #region Members

        #region Properties
        public IFilenameFilter[] Filters { get; private set; }
        public MultiFilenameFilterPass MultiFilenameFilterPass { get; private set; }
        #endregion Properties

        #endregion Members

        #region Methods

        #region Public
        public MultiFilenameFilter(
            MultiFilenameFilterPass multiFilenameFilterPass = MultiFilenameFilterPass.All,
            params IFilenameFilter[] filters)
        {
            // An integer cast to the enum that names no defined member is rejected here, so Accept
            // only sees defined modes.
            if (!Enum.IsDefined(typeof(MultiFilenameFilterPass), multiFilenameFilterPass))
            {
                throw new InvalidEnumArgumentException(
                    Diagnostics.Member.GetName(() => multiFilenameFilterPass), (int)multiFilenameFilterPass,
                    typeof(MultiFilenameFilterPass));
            }
            if (filters == null)
            {
                throw new ArgumentNullException(Diagnostics.Member.GetName(() => filters));
            }

            MultiFilenameFilterPass = multiFilenameFilterPass;
            // The params array is kept as passed, and an empty one is allowed.
            Filters = filters;
        }

        public virtual bool Accept(File dir, string filename)
        {
            switch (MultiFilenameFilterPass)
            {
                // With no filters, All returns true, while OneOrMore and One return false.
                case MultiFilenameFilterPass.All:
                    return Filters.All(f => f.Accept(dir, filename));
                case MultiFilenameFilterPass.OneOrMore:
                    return Filters.Any(f => f.Accept(dir, filename));
                // Exactly one filter must accept: with three filters where two accept, the count
                // is 2 and the name is rejected.
                case MultiFilenameFilterPass.One:
                    return Filters.Count(f => f.Accept(dir, filename)) == 1;
                default:
                    return false;
            }
        }
        #endregion Public

        #endregion Methods
    }
}
