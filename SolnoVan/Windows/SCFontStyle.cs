/*
 * Named text styles numbered 0 to 12 without gaps; Normal is 0, so an unset field of this type
 * reads as Normal.
 */
namespace SolnoVan.Windows
{
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms.Design;

    public enum SCFontStyle : int
    {
        Emphasized = 1,
        Heading1 = 2,
        Heading2 = 3,
        Heading3 = 4,
        Heading4 = 5,
        Normal = 0,
        Style1 = 6,
        Style2 = 7,
        Style3 = 8,
        Style4 = 9,
        Title = 10,
        Topic = 11,
        Value = 0xc
    }
}
