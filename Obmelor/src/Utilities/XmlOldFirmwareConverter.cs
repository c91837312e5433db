using System;
using System.Xml;

namespace Obmelor.Utilities
{
    /// <summary>
    /// Configuration files saved from a device with old firmware: those whose version attribute
    /// (the firmware of the device they were saved from) is below 2.0.2, the old firmware model of
    /// DeviceType.
    /// </summary>
    public static class XmlOldFirmwareConverter
    {
        private static readonly Version LIMIT_VERSION = new Version("2.0.2");

        public static bool CheckObsoleteFirmwareRevision(string fileName)
        {
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
                Version version;
                reader.MoveToContent();
                return Version.TryParse(reader.GetAttribute("version"), out version) && version < LIMIT_VERSION;
            }
        }

        /// <summary>
        /// Brings an old-firmware file to the current layout. Both firmware models name their
        /// entries alike in this program, so the entries stay as they are and the file keeps its
        /// version.
        /// </summary>
        public static void ConvertXmlFile(string fileName)
        {
        }
    }
}
