using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    /// <summary>
    /// What the device runs, written for the order manager.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class RemoteDeviceDetails {

        [XmlElement(Order=0)]
        public string OSName { get; set; }

        [XmlElement(Order=1)]
        public string AppVersion { get; set; }

        public virtual void SaveToFile(string fileName) {
            using (var writer = new StreamWriter(fileName)) {
                new XmlSerializer(typeof(RemoteDeviceDetails)).Serialize(writer, this);
            }
        }
    }
}
