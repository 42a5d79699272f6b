/*
 * Aggregates cut pieces across order positions: it lists them newest first, sums their solid cubic
 * meters overall or per lumber, and formats the sums with localized strings. The per-lumber string
 * filters by lumber and then reuses the overall sum.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Cysalix.WoodCutServices;

namespace Cysalix.Data.Extensions {
    internal static class OrderPositionsExtensions {
        private static Resources Res {
            get { return Android.App.Application.Context.Resources; }
        }

        public static IEnumerable<CutPiece> GetCutPieces( this IEnumerable<OrderPosition> orderPositions ) {
            // Sorted by each piece's CurrentInput.DateTime, newest first.
            return orderPositions.SelectMany( a => a.GetCutPieces() ).OrderByDescending( s => s.CurrentInput.DateTime );
        }

        public static double ComputeCutPieceSolidCubicMeterSum( this IEnumerable<OrderPosition> orderPositions ) {
            // Each piece contributes its value without the constant factor, and the sum is
            // multiplied once by FACTOR_PI_BY_4E6, which equals summing the factored volumes; an
            // empty input gives 0.
            var solidCubicMeterWithoutFactor_Pi_By_4E6 =
                    orderPositions.SelectMany( a => a.GetCutPieces() ).Select( s => s.CurrentInput.SolidCubicMeterWithoutFactor_PI_BY_4E6 ).Sum();
            return BuchmanForumulaK2.FACTOR_PI_BY_4E6*solidCubicMeterWithoutFactor_Pi_By_4E6;
        }

        /// <summary>
        /// Keeps only positions whose Lumber equals the given one, then reuses the overall sum.
        /// </summary>
        public static double ComputeCutPiecesSolidCubicMeterSum( this IEnumerable<OrderPosition> orderPositions, Lumber lumber ) {
            return orderPositions.Where( a => a.Lumber.Equals( lumber ) ).ComputeCutPieceSolidCubicMeterSum();
        }

        public static string ToFormattedSolidCubicMeterString( this IEnumerable<OrderPosition> orderPositions, Lumber lumber ) {
            var cutPieceSolidCubicMeterSum = orderPositions.ComputeCutPiecesSolidCubicMeterSum( lumber );
            return Res.GetString( Resource.String.solidcubicmeterformat, cutPieceSolidCubicMeterSum );
        }

        public static string ToFormattedCutPiecesSolidCubicMeterSumString( this IEnumerable<OrderPosition> orderPositions ) {
            var cutPieceSolidCubicMeterSum = orderPositions.ComputeCutPieceSolidCubicMeterSum();
            return Res.GetString( Resource.String.solidcubicmeterformat_total, cutPieceSolidCubicMeterSum );
        }
    }
}
