namespace SolnoVan.Windows
{
    /// <summary>
    /// Image format kinds used by UIHelper for save dialogs and for naming a picked image type.
    /// </summary>
    public enum ImageDataType
    {
        Other,
        Bmp,
        Jpeg,
        Jpg,
        Png,
        Gif,
        Tiff
    }

    /// <summary>
    /// Display names of the image types that UIHelper.GetImageDataType recognises.
    /// </summary>
    internal static class StringTableWnd
    {
        internal const string PngType_DisplayString = "PNG";
        internal const string PngType_DisplayString2 = "png";
        internal const string PngType_DisplayString3 = ".PNG";
        internal const string PngType_DisplayString4 = ".png";
        internal const string BmpType_DisplayString1 = "BMP";
        internal const string BmpType_DisplayString2 = "bmp";
        internal const string GifType_DisplayString1 = "GIF";
        internal const string GifType_DisplayString2 = "gif";
        internal const string JpgType_DisplayString1 = "JPG";
        internal const string JpgType_DisplayString2 = "jpg";
        internal const string TiffType_DisplayString1 = "TIFF";
        internal const string TiffType_DisplayString2 = "tiff";
    }
}
