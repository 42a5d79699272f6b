using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Phone {

        [XmlElement(Order=0)]
        public string Number { get; set; }

        [XmlAttribute]
        public PhoneConnectionEnum Connection { get; set; }

        /// <summary>
        /// The number without spaces, slashes and other signs, e.g. "0711 / 12 34" gives "07111234".
        /// </summary>
        public string NumberWithDigitsOnly { get { return new string(Number.Where(char.IsDigit).ToArray()); } }
    }
}
