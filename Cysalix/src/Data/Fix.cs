using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Util.M4A.MathConverters;

namespace Cysalix.Data
{
    /// <summary>
    /// A fixed length in centimetres.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Fix {

        [XmlText]
        public int Value { get; set; }

        public double ValueInMeter { get { return ValueConverter.CentimeterToMeter(Value); } }

        public override bool Equals(object obj) {
            var other = obj as Fix;
            return other != null && Value == other.Value;
        }

        public override int GetHashCode() {
            return Value;
        }
    }
}
