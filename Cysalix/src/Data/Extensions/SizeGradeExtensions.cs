namespace Cysalix.Data.Extensions {
    internal static class SizeGradeExtensions {
        /// <summary>
        /// E.g. "2a (20-24)": abbreviation and the diameters in centimetres.
        /// </summary>
        public static string ToFormattedAbbreviationFromToString( this SizeGrade sizeGrade ) {
            return string.Format( "{0} ({1}-{2})", sizeGrade.Abbreviation, sizeGrade.From, sizeGrade.To );
        }
    }
}
