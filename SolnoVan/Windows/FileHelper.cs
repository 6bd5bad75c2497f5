using System.IO;

namespace SolnoVan.Windows
{
    /// <summary>
    /// File operations used when pictures are prepared and copied.
    /// </summary>
    internal static class FileHelper
    {
        /// <summary>
        /// Returns the path with its file name replaced, in the same folder.
        /// </summary>
        internal static string ChangeFileName(string filePath, string fileName)
        {
            return Path.Combine(Path.GetDirectoryName(filePath), fileName);
        }

        internal static void Copy(string sourcePath, string destinationPath, bool overwrite)
        {
            File.Copy(sourcePath, destinationPath, overwrite);
        }
    }
}
