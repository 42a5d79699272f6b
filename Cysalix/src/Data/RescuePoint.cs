using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Serialization;
using Util.M4A.Geodetic;

namespace Cysalix.Data
{
    /// <summary>
    /// Id is district and number joined by a hyphen, e.g. "AB12-345"; coordinates of 0 are not set.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class RescuePoint : EntityBase, IGeodetic {

        [XmlElement(Order=1)]
        public string Id { get; set; }

        [XmlElement(Order=2)]
        public string Description { get; set; }

        [XmlElement(Order=3)]
        public double Lat { get; set; }

        [XmlElement(Order=4)]
        public double Long { get; set; }

        public string District { get { return (Id ?? "").Split('-')[0]; } }

        /// <summary>
        /// 0 where the Id has no number after its hyphen.
        /// </summary>
        public int Number {
            get {
                var parts = (Id ?? "").Split('-');
                int number;
                int.TryParse(parts[parts.Length - 1], out number);
                return parts.Length > 1 ? number : 0;
            }
        }

        /// <summary>
        /// Whole metres to the last GPS fix, computed at run time.
        /// </summary>
        [XmlIgnore]
        public int CoarseDistance { get; set; }

        public bool HasValidGeoCoordinates { get { return Lat != 0 && Long != 0; } }

        public override bool Equals(object obj) {
            var other = obj as RescuePoint;
            return other != null && Id == other.Id && Description == other.Description && Lat == other.Lat && Long == other.Long;
        }

        public override int GetHashCode() {
            return HashCode.Combine(Id, Description, Lat, Long);
        }

        #region XmlSerializer

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(RescuePoint));

        public virtual string Serialize() {
            using (var writer = new StringWriter()) {
                Serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static RescuePoint Deserialize(string xml) {
            using (var reader = new StringReader(xml)) {
                return (RescuePoint)Serializer.Deserialize(reader);
            }
        }

        #endregion
    }
}
