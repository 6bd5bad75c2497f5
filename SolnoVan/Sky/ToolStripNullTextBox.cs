/*
 * Two grid styling setters, each gated by a key pair: 18 sets the column header height and 69 sets
 * a cell style's back color. Any other key2 XOR key1 result loops forever.
 */
using System.Windows.Forms;

namespace SolnoVan.Sky
{
    public class ToolStripNullTextBox
    {
        /// <summary>
        /// Hidden string lookup: the texts are not part of the sources.
        /// </summary>
        internal static string LookupString(int id)
        {
            return string.Empty;
        }

        internal static void SetColumnHeadersHeight(DataGridView grid, int height, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 18:
                    grid.ColumnHeadersHeight = height;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetBackColor(DataGridViewCellStyle style, System.Drawing.Color color, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 69:
                    // If this style object is shared, every cell that uses it picks up the new
                    // back color.
                    style.BackColor = color;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
