using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class GoodsGrade {

        /// <summary>
        /// No grade: the placeholder of a new order position and of a new input.
        /// </summary>
        public static GoodsGrade None { get { return new GoodsGrade(); } }

        [XmlElement(Order=0)]
        public string Abbreviation { get; set; }

        public bool IsValid { get { return !string.IsNullOrEmpty(Abbreviation); } }

        public override string ToString() {
            return Abbreviation;
        }

        public override bool Equals(object obj) {
            var other = obj as GoodsGrade;
            return other != null && Abbreviation == other.Abbreviation;
        }

        public override int GetHashCode() {
            return (Abbreviation ?? "").GetHashCode();
        }
    }
}
