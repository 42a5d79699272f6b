using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Contact {

        /// <summary>
        /// The emergency call, shown where an order position has no contact.
        /// </summary>
        public static Contact Default {
            get { return new Contact { Name = "Notruf", Phones = { new Phone { Number = "112", Connection = PhoneConnectionEnum.Service } } }; }
        }

        public Contact() {
            Phones = new List<Phone>();
        }

        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlArray(Order=1)]
        [XmlArrayItem("Phone", IsNullable=false)]
        public List<Phone> Phones { get; set; }

        #region XmlSerializer

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Contact));

        public virtual string Serialize() {
            using (var writer = new StringWriter()) {
                Serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static Contact Deserialize(string xml) {
            using (var reader = new StringReader(xml)) {
                return (Contact)Serializer.Deserialize(reader);
            }
        }

        #endregion
    }
}
