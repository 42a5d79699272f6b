using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;


namespace Cysalix.Data {
    [Serializable()]
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    public enum RecordStateEnum {
        
        Sent,
        
        Recalled,

        Scanned,

        Manually,
    }
}
