using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Orderer {

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Abbreviation { get; set; }

        public override string ToString() {
            return Name + " (" + Abbreviation + ")";
        }
    }
}
