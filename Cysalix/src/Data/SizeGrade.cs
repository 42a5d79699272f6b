using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    /// <summary>
    /// A range of diameters in centimetres, From and To included.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class SizeGrade {

        /// <summary>
        /// Every diameter the input dialog offers, 0 to 99 cm.
        /// </summary>
        public static SizeGrade All {
            get { return new SizeGrade { Abbreviation = "*", From = 0, To = 99 }; }
        }

        [XmlElement(Order=0)]
        public string Abbreviation { get; set; }

        [XmlElement(Order=1)]
        public int From { get; set; }

        [XmlElement(Order=2)]
        public int To { get; set; }

        public override string ToString() {
            return Abbreviation;
        }
    }
}
