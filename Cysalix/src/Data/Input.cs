using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Cysalix.WoodCutServices;
using Util.M4A.Geodetic;
using Util.M4A.MathConverters;

namespace Cysalix.Data
{
    /// <summary>
    /// One recording of a cut piece: amount pieces of one length and diameter, both in centimetres.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Input : EntityBase, IGeodetic {

        public Input() {
            GoodsGrade = GoodsGrade.None;
            Amount = 1;
        }

        [XmlElement(Order=1)]
        public GoodsGrade GoodsGrade { get; set; }

        [XmlElement(Order=2)]
        public int Number { get; set; }

        [XmlElement(Order=3)]
        public int Amount { get; set; }

        [XmlElement(Order=4)]
        public int Length { get; set; }

        [XmlElement(Order=5)]
        public int Diameter { get; set; }

        [XmlElement(Order=6)]
        public bool IsFetched { get; set; }

        [XmlElement(Order=7)]
        public bool IsUncutPart { get; set; }

        [XmlElement(Order=8)]
        public double Lat { get; set; }

        [XmlElement(Order=9)]
        public double Long { get; set; }

        /// <summary>
        /// GPS accuracy in whole metres, 0 where no location is set.
        /// </summary>
        [XmlElement(Order=10)]
        public int Accuracy { get; set; }

        [XmlAttribute]
        public string User { get; set; }

        [XmlAttribute]
        public DateTime DateTime { get; set; }

        [XmlIgnore]
        public CutPiece OwnerCutPiece { get; set; }

        public double LengthInMeter { get { return ValueConverter.CentimeterToMeter(Length); } }

        /// <summary>
        /// A length within the position's Min and Max, or one of its fix values.
        /// </summary>
        public bool HasValidLength {
            get {
                var orderPosition = OwnerCutPiece.OwnerOrderPosition;
                return Length > 0 && ((Length >= orderPosition.Min && Length <= orderPosition.Max) || orderPosition.FixValues.Any(f => f.Value == Length));
            }
        }

        /// <summary>
        /// A diameter within the size grade of the position.
        /// </summary>
        public bool HasValidDiameter {
            get {
                var sizeGrade = OwnerCutPiece.OwnerOrderPosition.SizeGrade;
                return Diameter > 0 && Diameter >= sizeGrade.From && Diameter <= sizeGrade.To;
            }
        }

        public bool HasValidMeasures { get { return Amount > 0 && HasValidLength && HasValidDiameter; } }

        public bool HasValidGeoCoordinates { get { return Lat != 0 && Long != 0; } }

        /// <summary>
        /// Amount x diameter squared x length in cubic centimetres; times FACTOR_PI_BY_4E6 gives cubic metres.
        /// </summary>
        public double SolidCubicMeterWithoutFactor_PI_BY_4E6 { get { return (double)Amount * Diameter * Diameter * Length; } }

        public double SolidCubicMeter { get { return BuchmanForumulaK2.FACTOR_PI_BY_4E6 * SolidCubicMeterWithoutFactor_PI_BY_4E6; } }

        #region XmlSerializer

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Input));

        public virtual string Serialize() {
            using (var writer = new StringWriter()) {
                Serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static Input Deserialize(string xml) {
            using (var reader = new StringReader(xml)) {
                return (Input)Serializer.Deserialize(reader);
            }
        }

        #endregion
    }
}
