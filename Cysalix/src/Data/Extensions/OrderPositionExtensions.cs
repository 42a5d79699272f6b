/*
 * Extension methods that turn an OrderPosition into filtered cut pieces and display strings. All
 * text comes from Android string resources, and numbers are inserted into those resource
 * templates. The volume text reuses the multi-position sum from OrderPositionsExtensions.
 */
using System.Collections.Generic;
using System.Linq;
using Java.Lang;
using Util.M4A.MathConverters;
using Cysalix.Data;
using Android.App;
using Android.Content.Res;

namespace Cysalix.Data.Extensions
{
    static class OrderPositionExtensions
    {
        /// <summary>
        /// Reads from the application context rather than an activity, so these helpers work
        /// without any screen being open.
        /// </summary>
        static Resources Res { get { return Android.App.Application.Context.Resources; } }

        public static IEnumerable<CutPiece> GetCutPieces(this OrderPosition orderPosition) {
            // Pieces flagged by OrderPosition.DeleteCutPiece stay in the list for the record but
            // are skipped here.
            return orderPosition.CutPieces.Where(_ => !_.Deleted);
        }

        public static string ToFormattedFixValuesString(this OrderPosition orderPosition) {
            var separator = Res.GetString(Resource.String.Seperator);
            // Each Fix.Value goes through ValueConverter.CentimeterToMeter before formatting. If
            // FixValues is empty, the join yields an empty string inside the ItemAsString_Fix
            // template.
            var values = orderPosition.FixValues.Select(f => Res.GetString(Resource.String.FixValueMeter, ValueConverter.CentimeterToMeter(f.Value))).ToArray();
            var valueString = string.Join(separator, values);
            return Res.GetString(Resource.String.ItemAsString_Fix, valueString);
        }

        public static string ToFormattedSolidCubicMeterString(this OrderPosition orderPosition) {
            // The single position is wrapped in a one-element array so that it can reuse the
            // collection sum.
            double volume = Cysalix.Data.Extensions.OrderPositionsExtensions.ComputeCutPieceSolidCubicMeterSum(new[] { orderPosition });
            return Res.GetString(Resource.String.SolidCubicMeter, volume);
        }

        public static string ToFormattedLumberAbbreviationBuyerString(this OrderPosition orderPosition) {
            return Res.GetString(Resource.String.ItemAsString_AbbreviationAndBuyer, orderPosition.Lumber.Abbreviation, orderPosition.Buyer.Name);
        }
    }
}
