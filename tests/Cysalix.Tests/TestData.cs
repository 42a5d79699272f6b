/*
 * Builds fresh test fixtures and stores them. Each expression-bodied member creates new objects on
 * every access, so a test can change what it gets without affecting other tests. OrderPosition
 * fills every field, and callers can override only the section, rescue point and lumber.
 * AddCutPiece appends a numbered cut piece to a position, and Save writes a position into a data
 * folder under a unique name.
 */
using System;
using System.IO;
using Cysalix.Data;

namespace Cysalix.Tests
{
    internal static class TestData
    {
        public static Lumber Spruce => new Lumber { Name = "Fichte", Abbreviation = "Fi", TreeGroup = TreeGroupEnum.Conifer };

        public static Lumber Beech => new Lumber { Name = "Buche", Abbreviation = "Bu", TreeGroup = TreeGroupEnum.Broadleaf };

        /// <summary>
        /// The default section matches the one OrderPosition uses when no section is given.
        /// </summary>
        public static WorkingArea Area(string section = "12a") => new WorkingArea { ForestDistrict = "Schönbuch", Section = section };

        public static RescuePoint RescuePoint(string id = "AB12-345", double lat = 48.5912, double lon = 9.0951) =>
            new RescuePoint { Id = id, Description = "Parkplatz Kälberstelle", Lat = lat, Long = lon };

        /// <summary>
        /// A complete order position: Min 300, Max 500, fix value 1000 (cm), size grade 2a (20-24 cm).
        /// </summary>
        public static OrderPosition OrderPosition(string section = "12a", RescuePoint rescuePoint = null, Lumber lumber = null) => new OrderPosition {
            OrderNumber = "4711-01",
            Orderer = new Orderer { Name = "Forstamt Tübingen", Abbreviation = "FA TÜ" },
            Buyer = new Buyer { Name = "Sägewerk Müller", Abbreviation = "SWM" },
            WorkingArea = Area(section),
            Lumber = lumber ?? Spruce,
            GoodsGrades = { new GoodsGrade { Abbreviation = "B" }, new GoodsGrade { Abbreviation = "C" } },
            SizeGrade = new SizeGrade { Abbreviation = "2a", From = 20, To = 24 },
            Treetop = 14,
            Min = 300,
            Max = 500,
            FixValues = { new Fix { Value = 1000 } },
            Tolerance = 10,
            EnduranceGuideline = "Nur bei Frost rücken",
            Purpose = "Bauholz",
            Note = "Zufahrt über Forstweg 3",
            Contacts = {
                new Contact { Name = "Revierleiter Maier", Phones = { new Phone { Number = "0171 / 123 45 67", Connection = PhoneConnectionEnum.Mobile },
                                                                      new Phone { Number = "07071 60 20", Connection = PhoneConnectionEnum.Fixed } } },
                new Contact { Name = "Forstamt", Phones = { new Phone { Number = "07071 60 00", Connection = PhoneConnectionEnum.Fixed } } },
            },
            RescuePoint = rescuePoint ?? RescuePoint(),
            ManagerVersion = "1.0",
            DateTimeCreated = new DateTime(2024, 3, 1, 8, 0, 0),
        };

        /// <summary>
        /// Adds a cut piece with one input of the first goods grade, as recorded by "Tester".
        /// </summary>
        public static CutPiece AddCutPiece(OrderPosition orderPosition, int amount, int length, int diameter, DateTime dateTime)
        {
            // The input created below points back to this cut piece through OwnerCutPiece.
            var cutPiece = new CutPiece { OwnerOrderPosition = orderPosition };
            // Number is taken from the count before the add below. For example, the first cut
            // piece gets 1 and the second gets 2. For the default position, the goods grade is
            // "B".
            cutPiece.Inputs.Add(new Input { OwnerCutPiece = cutPiece, GoodsGrade = orderPosition.GoodsGrades[0], Number = orderPosition.CutPieces.Count + 1,
                                            Amount = amount, Length = length, Diameter = diameter, User = "Tester", DateTime = dateTime });
            // This add must come after Number is computed, or numbering would start at 2.
            orderPosition.CutPieces.Add(cutPiece);
            return cutPiece;
        }

        /// <summary>
        /// Writes the order position as a new XML file into the data folder and returns the file's path.
        /// </summary>
        public static string Save(OrderPosition orderPosition, string dataDir)
        {
            // Creating the folder first lets Save work on a fresh test folder. If the folder
            // already exists, the call leaves it unchanged.
            Directory.CreateDirectory(dataDir);
            // A GUID file name means several positions saved into one folder never overwrite each
            // other. StartTests depends on this when it saves two positions.
            string fileName = Path.Combine(dataDir, Guid.NewGuid() + ".xml");
            orderPosition.SaveToFile(fileName);
            return fileName;
        }
    }
}
