using System.Drawing;
using SolnoVan.Media;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Picture loading shared by the image dialogs.
    /// </summary>
    internal static class ShareImage
    {
        /// <summary>
        /// Loads the picture without keeping the file locked; null when it cannot be read.
        /// </summary>
        internal static Image GetImageLoad(string filePath)
        {
            return MediaHelper.GetMediaFormFileSystem(filePath);
        }
    }
}
