using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Xml.Serialization;

namespace Cysalix.Data
{
    /// <summary>
    /// The identity of this device and its user, kept in Settings.PathToInfoFile.
    /// </summary>
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable]
    public class RemoteDeviceInfo {

        [XmlElement(Order=0)]
        public Guid Guid { get; set; }

        [XmlElement(Order=1)]
        public string UserName { get; set; }

        [XmlElement(Order=2)]
        public string ManagerVersion { get; set; }

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(RemoteDeviceInfo));

        public static RemoteDeviceInfo CreateNew() {
            return new RemoteDeviceInfo { Guid = Guid.NewGuid() };
        }

        /// <summary>
        /// Null where the info file does not exist.
        /// </summary>
        public static RemoteDeviceInfo Load() {
            var fileName = AppHelper.Settings.PathToInfoFile;
            if (!File.Exists(fileName)) return null;
            using (var reader = new StreamReader(fileName)) {
                return (RemoteDeviceInfo)Serializer.Deserialize(reader);
            }
        }

        public void Save() {
            using (var writer = new StreamWriter(AppHelper.Settings.PathToInfoFile)) {
                Serializer.Serialize(writer, this);
            }
        }
    }
}
