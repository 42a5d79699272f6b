using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class WorkingArea {

        [XmlElement(Order=0)]
        public string ForestDistrict { get; set; }

        [XmlElement(Order=1)]
        public string Section { get; set; }

        public override bool Equals(object obj) {
            var other = obj as WorkingArea;
            return other != null && ForestDistrict == other.ForestDistrict && Section == other.Section;
        }

        public override int GetHashCode() {
            return HashCode.Combine(ForestDistrict, Section);
        }
    }
}
