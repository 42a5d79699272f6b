using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Lumber {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Abbreviation { get; set; }

        [XmlElement(Order=2)]
        public TreeGroupEnum TreeGroup { get; set; }

        public override string ToString() {
            return Name + " (" + Abbreviation + ")";
        }

        public override bool Equals(object obj) {
            var other = obj as Lumber;
            return other != null && Name == other.Name && Abbreviation == other.Abbreviation && TreeGroup == other.TreeGroup;
        }

        public override int GetHashCode() {
            return HashCode.Combine(Name, Abbreviation, TreeGroup);
        }
    }
}
