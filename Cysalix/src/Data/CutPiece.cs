using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    /// <summary>
    /// A cut piece keeps every input made for it; a deletion only marks it.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class CutPiece {

        public CutPiece() {
            Inputs = new List<Input>();
        }

        [XmlArray(Order=0)]
        [XmlArrayItem("Input", IsNullable=false)]
        public List<Input> Inputs { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Deleted { get; set; }

        [XmlAttribute]
        public string DeletedByUser { get; set; }

        [XmlAttribute]
        public DateTime DeletedAtDateTime { get; set; }

        [XmlIgnore]
        public bool DeletedAtDateTimeSpecified { get; set; }

        [XmlIgnore]
        public OrderPosition OwnerOrderPosition { get; set; }

        /// <summary>
        /// The newest input, null while there is none.
        /// </summary>
        public Input CurrentInput { get { return Inputs.OrderBy(_ => _.DateTime).LastOrDefault(); } }

        /// <summary>
        /// A new input of this cut piece; it joins Inputs only when the order position adds or modifies the cut piece with it.
        /// </summary>
        public Input CreateNewInput() {
            return new Input { OwnerCutPiece = this };
        }

        #region XmlSerializer

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(CutPiece));

        public virtual string Serialize() {
            using (var writer = new StringWriter()) {
                Serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public static CutPiece Deserialize(string xml) {
            using (var reader = new StringReader(xml)) {
                return (CutPiece)Serializer.Deserialize(reader);
            }
        }

        #endregion
    }
}
