/*
 * Checks statically whether a file exists at a given path.
 */
using System.IO;

namespace MsiVersionInfo
{
    public class MsiFile
    {
        public static bool FileExists(string path)
        {
            // Null, empty or invalid paths, and directories, give false, not exceptions.
            return File.Exists(path);
        }
    }
}
