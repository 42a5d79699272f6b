using System;
using System.CodeDom.Compiler;

namespace Cysalix.Data
{
    /// <summary>
    /// The contacts of an order position; its name keys them in intents.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class Contacts {
    }
}
