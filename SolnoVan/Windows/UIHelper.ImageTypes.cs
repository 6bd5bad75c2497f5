/*
 * Turns an image-format display string into an ImageDataType value, falling back to Other for any
 * string that none of the case labels match.
 */
using SolnoVan.Common;
using SolnoVan.Helper;

namespace SolnoVan.Windows
{
    //Common function for SolnoVanWnd
    public static partial class UIHelper
    {
        #region Datatype

        /// <summary>
        /// Matching uses C# string switch semantics, which compare ordinally and case-sensitively,
        /// so a string that differs only in letter case from a listed label yields Other.
        /// </summary>
        public static ImageDataType GetImageDataType(string imageType)
        {
            // The switch has no default branch, so this initial value is what unmatched input
            // returns.
            ImageDataType type = ImageDataType.Other;

            switch (imageType)
            {

                // Case labels must be compile-time constants, so these StringTableWnd members must
                // stay const for the switch to compile.
                case StringTableWnd.PngType_DisplayString:
                case StringTableWnd.PngType_DisplayString2:
                case StringTableWnd.PngType_DisplayString3:
                case StringTableWnd.PngType_DisplayString4:
                    {
                        type = ImageDataType.Png;
                        break;
                    }

                case StringTableWnd.BmpType_DisplayString1:
                case StringTableWnd.BmpType_DisplayString2:
                    {
                        type = ImageDataType.Bmp;
                        break;
                    }

                case StringTableWnd.GifType_DisplayString1:
                case StringTableWnd.GifType_DisplayString2:
                    {
                        type = ImageDataType.Gif;
                        break;
                    }

                case StringTableWnd.JpgType_DisplayString1:
                case StringTableWnd.JpgType_DisplayString2:
                    {
                        type = ImageDataType.Jpg;
                        break;
                    }
                // Each alternate spelling of a format needs its own label; the Tiff labels end the
                // list.
                case StringTableWnd.TiffType_DisplayString1:
                case StringTableWnd.TiffType_DisplayString2:
                    {
                        type = ImageDataType.Tiff;
                        break;
                    }
            }
            return type;
        }
        #endregion
    }
}
