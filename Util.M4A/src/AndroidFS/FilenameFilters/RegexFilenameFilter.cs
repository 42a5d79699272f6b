/*
 * Java filename filter that accepts a name when a .NET regular expression matches it; the
 * directory argument is ignored. Static instances cover names that start with a dot and names that
 * end in a few extensions, the extensions matched without regard to case. Callers can also supply
 * their own Regex or pattern.
 */
using System;
using System.Text.RegularExpressions;
using Java.IO;
using JavaObject = Java.Lang.Object;

namespace Util.M4A.AndroidFS.FilenameFilters
{
    internal sealed class RegexFilenameFilter : JavaObject, IFilenameFilter
    {
        #region Static Fields
        public static readonly RegexFilenameFilter All = new RegexFilenameFilter(new Regex(string.Empty));
        /// <summary>
        /// Built from a pattern string with no options, so this match is case-sensitive.
        /// </summary>
        public static readonly RegexFilenameFilter Hidden = new RegexFilenameFilter("^\\.");
        public static readonly RegexFilenameFilter EndsWithBak = new RegexFilenameFilter(new Regex(@"\.bak$", RegexOptions.IgnoreCase));
        public static readonly RegexFilenameFilter EndsWithHtml = new RegexFilenameFilter(new Regex(@"\.html$", RegexOptions.IgnoreCase));
        public static readonly RegexFilenameFilter EndsWithIni = new RegexFilenameFilter(new Regex(@"\.ini$", RegexOptions.IgnoreCase));
        public static readonly RegexFilenameFilter EndsWithTxt = new RegexFilenameFilter(new Regex(@"\.txt$", RegexOptions.IgnoreCase));
        public static readonly RegexFilenameFilter EndsWithXml = new RegexFilenameFilter(new Regex(@"\.xml$", RegexOptions.IgnoreCase));
        #endregion

        #region Members
        #region Properties
        public Regex Regex { get; private set; }
        #endregion Properties
        #endregion Members

        #region Methods
        #region Public
        public RegexFilenameFilter(Regex regex)
        {
            // Rejecting null here also covers the string constructor, which always builds a Regex
            // before it chains to this one.
            if (regex == null)
            {
                throw new ArgumentNullException(Diagnostics.Member.GetName(() => regex));
            }

            Regex = regex;
        }

        /// <summary>
        /// A null pattern does not throw and is replaced with an empty pattern; an invalid pattern
        /// throws from the Regex constructor.
        /// </summary>
        public RegexFilenameFilter(string pattern, RegexOptions options = RegexOptions.None)
            : this(new Regex(pattern ?? string.Empty, options))
        {
        }

        public bool Accept(File dir, string filename)
        {
            // IsMatch looks for a match anywhere in the name, so the anchors in the static
            // patterns decide the position: "notes.TXT" ends with ".txt" ignoring case and passes
            // EndsWithTxt.
            return Regex.IsMatch(filename);
        }

        #endregion Public
        #endregion Methods
    }
}
