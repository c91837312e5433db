namespace Obmelor.Utilities
{
    // SKELETON
    public static class XmlOldFirmwareConverter
    {
        public static bool CheckObsoleteFirmwareRevision(string fileName) { return false; }
        public static void ConvertXmlFile(string fileName) { }
    }
}
