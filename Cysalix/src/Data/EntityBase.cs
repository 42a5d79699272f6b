using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    /// <summary>
    /// Base of the entities listed by EntityArrayAdapter; the note is free text of the user.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public abstract class EntityBase {

        [XmlElement(Order=0)]
        public string Note { get; set; }
    }
}
