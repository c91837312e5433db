/*
 * Models the root of a device configuration XML document for XmlSerializer. It holds one
 * DeviceConfiguration element, whose element name selects the concrete device subclass, and a
 * version attribute on the root. Deserializing reads the element name to choose the type, and
 * serializing writes the name that matches the object's runtime type.
 */
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;
using Obmelor.SYLATO;
using Obmelor.Utilities;

namespace Obmelor.Utilities
{
    public class ConfigurationDocument
    {
        /// <summary>
        /// Each element name binds to exactly one subclass, so any object assigned here must have
        /// its type in this list or XmlSerializer rejects it as an unexpected type.
        /// </summary>
        [XmlElement("SYLATO2", Type = typeof(SYLATO2DeviceConfiguration))]
        [XmlElement("SYLATO2 Plus", Type = typeof(SYLATO2PlusDeviceConfiguration))]
        [XmlElement("SYLATO2-EXIO", Type = typeof(Sylato2ExioDeviceConfiguration))]
        [XmlElement("SYLATO1", Type = typeof(SYLATO1DeviceConfiguration))]
        [XmlElement("SYLATO1-LITE", Type = typeof(SYLATO1LiteDeviceConfiguration))]
        [XmlElement("SOLO", Type = typeof(SoloDeviceConfiguration))]
        [XmlElement("SOLO_KP", Type = typeof(SoloKPDeviceConfiguration))]
        [XmlElement("SOLO_KP_LCD", Type = typeof(SoloLCDDeviceConfiguration))]
        [XmlElement("SOLO_KC", Type = typeof(SoloKcDeviceConfiguration))]
        [XmlElement("TMC1", Type = typeof(TMC1DeviceConfiguration))]
        [XmlElement("WLOCK", Type = typeof(WLockDeviceConfiguration))]
        [XmlElement("Z4", Type = typeof(ZeusMCDeviceConfiguration))]
        [XmlElement("Z4VD", Type = typeof(ZeusVDDeviceConfiguration))]
        [XmlElement("Z4LMC", Type = typeof(ZeusMCLiteDeviceConfiguration))]
        [XmlElement("Z4LVD", Type = typeof(ZeusVDLiteDeviceConfiguration))]
        public DeviceConfiguration Configuration { get; set; }
        [XmlAttribute("version")]
        public string ConfigVersion { get; set; }

        public ConfigurationDocument(string confVersion)
        {
            ConfigVersion = confVersion;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; ConfigVersion stays null, and the
        /// version attribute is then omitted when the document is written.
        /// </summary>
        public ConfigurationDocument()
        {
        }
    }
}
