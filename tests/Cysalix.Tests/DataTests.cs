/*
 * Checks the data model's rules directly, without the UI: length and diameter limits, rescue-point
 * ids and coordinates, equality, and selection by working area. It also covers the newest-input
 * rule and the XML round trip of an order position with modified and deleted cut pieces.
 * `HostTest` still resets the static `AppHelper` state before each test, which the area-selection
 * and save tests rely on.
 */
using System;
using System.Linq;
using Cysalix.Data;
using Cysalix.Data.Extensions;
using Xunit;

namespace Cysalix.Tests
{
    public class DataTests : HostTest
    {
        private static readonly DateTime T0 = new DateTime(2024, 3, 4, 10, 0, 0);

        /// <summary>
        /// Each input gets its own fresh position, so changes to fixed values or size grade do not
        /// leak between cases.
        /// </summary>
        private static Input NewInput(int length, int diameter) =>
            new Input { OwnerCutPiece = TestData.AddCutPiece(TestData.OrderPosition(), 1, 400, 22, T0), Length = length, Diameter = diameter };

        [Fact]
        public void Length_is_valid_within_min_and_max_or_at_a_fix_value()
        {
            // The test position allows 300–500 and has a fixed value of 1000. The bounds are
            // inclusive, and 0 stays invalid even after a fixed value of 0 is added.
            var cases = new (int Length, bool Valid)[] { (299, false), (300, true), (500, true), (501, false), (1000, true), (0, false) };
            foreach (var (length, valid) in cases)
            {
                var input = NewInput(length, 22);
                input.OwnerCutPiece.OwnerOrderPosition.FixValues.Add(new Fix { Value = 0 });
                Assert.True(valid == input.HasValidLength, $"length {length}");
            }
        }

        [Fact]
        public void Diameter_is_valid_within_the_size_grade_and_measures_need_an_amount()
        {
            // The position's size grade allows diameters 20–24, both ends inclusive.
            // `HasValidMeasures` follows the diameter when amount and length are valid.
            var cases = new (int Diameter, bool Valid)[] { (19, false), (20, true), (24, true), (25, false) };
            foreach (var (diameter, valid) in cases)
            {
                var input = NewInput(400, diameter);
                Assert.True(valid == input.HasValidDiameter, $"diameter {diameter}");
                Assert.True(valid == input.HasValidMeasures, $"measures with diameter {diameter}");
            }
            var zero = NewInput(400, 0);
            zero.OwnerCutPiece.OwnerOrderPosition.SizeGrade = SizeGrade.All;
            // A zero diameter is rejected even when the size grade is `All`.
            Assert.False(zero.HasValidDiameter);
            var noAmount = NewInput(400, 22);
            Assert.True(noAmount.HasValidMeasures);
            noAmount.Amount = 0;
            // An amount of zero alone makes the measures invalid.
            Assert.False(noAmount.HasValidMeasures);
            Assert.False(NewInput(501, 22).HasValidMeasures);
            Assert.False(GoodsGrade.None.IsValid);
        }

        [Fact]
        public void Rescue_point_id_gives_district_and_number_and_zero_coordinates_are_not_set()
        {
            var point = TestData.RescuePoint("AB12-345");
            // The id is split at the hyphen into district and number. Without a hyphen the number
            // is 0.
            Assert.Equal(("AB12", 345), (point.District, point.Number));
            Assert.Equal(("AB12", 0), (TestData.RescuePoint("AB12").District, TestData.RescuePoint("AB12").Number));
            Assert.True(point.HasValidGeoCoordinates);
            // A zero latitude or longitude counts as not set.
            Assert.False(TestData.RescuePoint(lat: 0).HasValidGeoCoordinates);
            Assert.False(TestData.RescuePoint(lon: 0).HasValidGeoCoordinates);
            // An input needs both coordinates to be non-zero.
            Assert.False(new Input { Lat = 48.5 }.HasValidGeoCoordinates);
            Assert.True(new Input { Lat = 48.5, Long = 9.1 }.HasValidGeoCoordinates);
            var location = point.GetGpsLocation();
            Assert.Equal((48.5912, 9.0951), (location.Latitude, location.Longitude));
        }

        [Fact]
        public void Equal_values_are_equal_and_select_by_working_area_and_sort_rescue_points()
        {
            var cases = new (object A, object B, object Other)[] {
                (TestData.Area(), TestData.Area(), TestData.Area("12b")),
                (TestData.Spruce, TestData.Spruce, TestData.Beech),
                (new GoodsGrade { Abbreviation = "B" }, new GoodsGrade { Abbreviation = "B" }, GoodsGrade.None),
                (new Fix { Value = 400 }, new Fix { Value = 400 }, new Fix { Value = 500 }),
                (TestData.RescuePoint(), TestData.RescuePoint(), TestData.RescuePoint(lat: 48.6)),
            };
            foreach (var (a, b, other) in cases)
            {
                Assert.True(a.Equals(b), a.GetType().Name);
                Assert.False(a.Equals(other), a.GetType().Name);
                // `Distinct` uses hash codes as well as `Equals`, so one remaining item shows that
                // equal values also hash alike.
                Assert.Single(new[] { a, b }.Distinct());
            }

            var positions = new[] {
                TestData.OrderPosition("12a", TestData.RescuePoint("AB12-345")), TestData.OrderPosition("12a", TestData.RescuePoint("AB12-40")),
                TestData.OrderPosition("12a", TestData.RescuePoint("AA01-999")), TestData.OrderPosition("12a", TestData.RescuePoint("AB12-345")),
                TestData.OrderPosition("12b", TestData.RescuePoint("AA01-1")),
            };
            AppHelper.SetOrderPositions(positions);
            // With no working area selected, all positions are returned in their given order.
            Assert.Equal(positions, AppHelper.GetOrderPositionsOfSelectedWorkingArea());
            AppHelper.SelectedWorkingArea = TestData.Area("12a");
            Assert.Equal(positions.Take(4), AppHelper.GetOrderPositionsOfSelectedWorkingArea());
            // Rescue points of area 12a are deduplicated (two "AB12-345" become one) and sorted by
            // district, then by number as a number. That puts 40 before 345, though "345" sorts
            // before "40" as text.
            Assert.Equal(new[] { "AA01-999", "AB12-40", "AB12-345" }, AppHelper.GetRescuePointsOfSelectedWorkingArea().Select(rp => rp.Id));
        }

        [Fact]
        public void Script_list_quotes_each_value_and_escapes_quotes_backslashes_and_line_breaks()
        {
            var values = new object[] { "a", "Hof \"Nord\"", "C:\\x", "1\n2" };
            // Each value is wrapped in double quotes. Quotes and backslashes gain a backslash, and
            // a line break becomes `\n`.
            Assert.Equal("\"a\",\"Hof \\\"Nord\\\"\",\"C:\\\\x\",\"1\\n2\"",
                         Util.M4A.Web.JavascriptBuilder.Locations.OpenLayersLocation.CreateCommaSeparatedList(values));
        }

        [Fact]
        public void Current_input_is_the_newest()
        {
            var cutPiece = new CutPiece();
            // With no inputs there is no current input.
            Assert.Null(cutPiece.CurrentInput);
            foreach (var minutes in new[] { 2, 3, 1 })
                cutPiece.Inputs.Add(new Input { Number = minutes, DateTime = T0.AddMinutes(minutes) });
            // The newest is chosen by `DateTime`, not by the order added: the offsets +2, +3, +1
            // give number 3.
            Assert.Equal(3, cutPiece.CurrentInput.Number);
        }

        [Fact]
        public void Order_position_with_cut_pieces_is_saved_and_loaded_with_all_parts_and_links()
        {
            // This user name is expected as each input's user and as the deleting user.
            AppHelper.DeviceInfo = new RemoteDeviceInfo { UserName = "Tester" };
            string fileName = TestData.Save(TestData.OrderPosition(), DataDir);
            var orderPosition = OrderPosition.Load(fileName);
            var kept = orderPosition.CreateNewCutPiece();
            var input = kept.CreateNewInput();
            (input.GoodsGrade, input.Amount, input.Length, input.Diameter, input.Note) = (new GoodsGrade { Abbreviation = "C" }, 2, 400, 22, " Riss ");
            (input.Lat, input.Long, input.Accuracy, input.IsFetched) = (48.59, 9.09, 4, true);
            orderPosition.AddCutPiece(kept, input);
            var modified = kept.CreateNewInput();
            (modified.GoodsGrade, modified.Amount, modified.Length, modified.Diameter) = (new GoodsGrade { Abbreviation = "B" }, 1, 1000, 24);
            // Modifying appends a second input, which then becomes the current one.
            orderPosition.ModifyCutPiece(kept, modified);
            var deleted = orderPosition.CreateNewCutPiece();
            orderPosition.AddCutPiece(deleted, deleted.CreateNewInput());
            orderPosition.DeleteCutPiece(deleted);
            orderPosition.RescuePoint.CoarseDistance = 120;
            orderPosition.Save();

            var loaded = OrderPosition.Load(fileName);

            // Identical serialized text after a reload shows that nothing is lost or added in the
            // round trip.
            Assert.Equal(orderPosition.Serialize(), loaded.Serialize());
            Assert.Equal(fileName, loaded.FullXmlFileName);
            Assert.Equal(("Fi", TreeGroupEnum.Conifer, "AB12-345", 48.5912, 0), (loaded.Lumber.Abbreviation, loaded.Lumber.TreeGroup, loaded.RescuePoint.Id, loaded.RescuePoint.Lat, loaded.RescuePoint.CoarseDistance));
            Assert.Equal(new[] { "01711234567", "070716020", "070716000" }, loaded.Contacts.SelectMany(c => c.Phones).Select(p => p.NumberWithDigitsOnly));
            Assert.Equal(new[] { 1000 }, loaded.FixValues.Select(f => f.Value));
            Assert.Equal(new[] { "B", "C" }, loaded.GoodsGrades.Select(g => g.Abbreviation));
            Assert.Equal(2, loaded.CutPieces.Count);
            // Loading must relink every cut piece to its position and every input to its cut
            // piece.
            Assert.All(loaded.CutPieces, c => Assert.Same(loaded, c.OwnerOrderPosition));
            Assert.All(loaded.CutPieces.SelectMany(c => c.Inputs.Select(i => (c, i))), x => Assert.Same(x.c, x.i.OwnerCutPiece));

            var (loadedKept, loadedDeleted) = (loaded.CutPieces[0], loaded.CutPieces[1]);
            // The kept piece is not marked deleted and carries no deletion time or user.
            Assert.Equal((false, false, (string)null), (loadedKept.Deleted, loadedKept.DeletedAtDateTimeSpecified, loadedKept.DeletedByUser));
            Assert.Equal((true, true, "Tester", deleted.DeletedAtDateTime), (loadedDeleted.Deleted, loadedDeleted.DeletedAtDateTimeSpecified, loadedDeleted.DeletedByUser, loadedDeleted.DeletedAtDateTime));
            Assert.Equal(new[] { (400, 22, "C", "Riss", 48.59, 4, true), (1000, 24, "B", (string)null, 0.0, 0, false) },
                         loadedKept.Inputs.Select(i => (i.Length, i.Diameter, i.GoodsGrade.Abbreviation, i.Note, i.Lat, i.Accuracy, i.IsFetched)));
            Assert.Equal(("Tester", input.DateTime), (loadedKept.Inputs[0].User, loadedKept.Inputs[0].DateTime));
            Assert.Same(loadedKept.Inputs[1], loadedKept.CurrentInput);
            Assert.True(loadedKept.CurrentInput.HasValidMeasures);
            // `GetCutPieces` leaves out the deleted piece.
            Assert.Single(loaded.GetCutPieces());
        }
    }
}
