/*
 * Joins the abbreviations of a set of goods grades with a localized separator, for example A and B
 * become A + separator + B; an empty set gives an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;

namespace Cysalix.Data.Extensions {
    internal static class GoodsGradesExtensions {
        private static Resources Res {
            get { return Android.App.Application.Context.Resources; }
        }

        public static string ToStringByResources( this IEnumerable<GoodsGrade> goodsGrades ) {
            var separator = Res.GetString( Resource.String.dotted_eicrclesep );
            var abbreviations = goodsGrades.Select( h => h.Abbreviation ).ToArray();
            return string.Join( separator, abbreviations );
        }
    }
}
