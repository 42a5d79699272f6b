namespace Util.M4A.AndroidFS.FilenameFilters
{
    internal enum MultiFilenameFilterPass
    {
        /// <summary>
        /// OneOrMore and One carry no comment of their own; they are listed here only as the other
        /// pass modes beside All.
        /// </summary>
        All,    // Accept = if the file successfully passes all filters --> ALL MUST ACCEPT --> AND
        OneOrMore,
        One,
    }
}
