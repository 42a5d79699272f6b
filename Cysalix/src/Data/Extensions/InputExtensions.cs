/*
 * Formats an Input's grades, measures and volume with localized format strings. The length is
 * passed through ValueConverter.CentimeterToMeter, while amount and diameter are used as stored.
 */
using Android.App;
using Android.Content.Res;
using Util.M4A;
using Util.M4A.MathConverters;

namespace Cysalix.Data.Extensions {
    internal static class InputExtensions {
        private static Resources Res {
            get { return Android.App.Application.Context.Resources; }
        }

        public static string ToFormattedGoodGradeSizeGradeString( this Input input ) {
            return Res.GetString( Resource.String.goodgrade_sizegrade_from, input.GoodsGrade.Abbreviation, input.OwnerCutPiece.OwnerOrderPosition.SizeGrade.Abbreviation );
        }

        public static string ToFormattedAmountLengthDiameterString( this Input input ) {
            return Res.GetString( Resource.String.amount_length_diameter, input.Amount, ValueConverter.CentimeterToMeter( input.Length ),input.Diameter );
        }

        public static string ToFormattedSolidCubicMeterString( this Input input ) {
            return Res.GetString( Resource.String.solidcubicmeterformat, input.SolidCubicMeter );
        }
    }
}
