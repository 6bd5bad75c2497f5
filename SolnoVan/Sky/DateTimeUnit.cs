/*
 * Time units from seconds to years, each a distinct power of two rising with the unit's length,
 * from Second = 1 up to Year = 0x40.
 */
namespace SolnoVan.Sky
{
    using SolnoVan.Sky;
    using SolnoVan.Windows;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public enum DateTimeUnit : int
    {
        /// <summary>
        /// Declaration order is not numeric order; the values, not their position here, fix which
        /// unit is larger.
        /// </summary>
        Day = 8,
        Hour = 4,
        Minute = 2,
        Month = 0x20,
        Second = 1,
        Week = 0x10,
        Year = 0x40
    }
}
