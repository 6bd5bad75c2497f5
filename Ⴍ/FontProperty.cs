/*
 * A mutable holder pairing a Font with two colors, plus static wrappers that each perform one
 * framework call, such as reading a date part, showing a message box, setting rich-text selection,
 * loading image lists, reading stream length, creating a NativeExcel workbook, joining text or
 * fetching a DataColumn. Each wrapper loops until key2 XOR key1 equals its constant, so only a
 * matching pair returns. The class Ⴍ holds one such wrapper, which returns a grid's
 * DefaultCellStyle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using Excel = NativeExcel;

namespace Ⴍ
{
    sealed class FontProperty
    {
        Font _font;
        Color _primaryColor, _secondaryColor;

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public Color Color
        {
            get { return _primaryColor; }
            set { _primaryColor = value; }
        }

        public Color BackColor
        {
            get { return _secondaryColor; }
            set { _secondaryColor = value; }
        }

        /// <summary>
        /// primaryColor backs the Color property and secondaryColor backs BackColor. The font
        /// reference is stored as given, not copied, so disposing it elsewhere affects this
        /// instance.
        /// </summary>
        public FontProperty(Font font, Color primaryColor, Color secondaryColor)
        {
            this._font = font;
            this._primaryColor = primaryColor;
            this._secondaryColor = secondaryColor;
        }

        /// <summary>
        /// Runs NullTextBox.RegisterResourceStrings once, before any static helper of this class is first used.
        /// </summary>
        static FontProperty()
        {
            SolnoVan.Sky.NullTextBox.RegisterResourceStrings();
        }

        /// <summary>
        /// The value is passed by ref but never changed. The result keeps the same date with the
        /// time of day set to midnight.
        /// </summary>
        internal static DateTime GetDate(ref DateTime value, int key1, int key2)
        {
            while ((key2 ^ key1) != 40)
            {
            }

            return value.Date;
        }

        internal static int GetSelectedIndex(ListControl list, int key1, int key2)
        {
            while ((key2 ^ key1) != 94)
            {
            }

            return list.SelectedIndex;
        }

        /// <summary>
        /// MessageBox.Show blocks until the box is closed and returns the button pressed, which is
        /// OK for this one-button form.
        /// </summary>
        internal static DialogResult ShowMessage(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 79)
            {
            }

            return MessageBox.Show(text);
        }

        internal static void SetSelectionFont(RichTextBox box, Font font, int key1, int key2)
        {
            while ((key2 ^ key1) != 35)
            {
            }

            box.SelectionFont = font;
        }

        internal static void SetSelectionStart(TextBoxBase box, int start, int key1, int key2)
        {
            while ((key2 ^ key1) != 106)
            {
            }

            box.SelectionStart = start;
        }

        internal static void SetImageStream(ImageList images, ImageListStreamer stream, int key1, int key2)
        {
            while ((key2 ^ key1) != 112)
            {
            }

            images.ImageStream = stream;
        }

        internal static ImageList.ImageCollection GetImages(ImageList images, int key1, int key2)
        {
            while ((key2 ^ key1) != 36)
            {
            }

            return images.Images;
        }

        /// <summary>
        /// Both cases return Length. Stream.Length throws NotSupportedException on streams that
        /// cannot seek.
        /// </summary>
        internal static long GetStreamLength(Stream stream, int key1, int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 97:
                        return stream.Length;

                    case 98:
                        return stream.Length;
                }
            }
        }

        internal static Excel.IWorkbook CreateWorkbook(int key1, int key2)
        {
            while ((key2 ^ key1) != 65)
            {
            }

            return NativeExcel.Factory.CreateWorkbook();
        }

        /// <summary>
        /// string.Concat treats null elements as empty text, but a null array throws.
        /// </summary>
        internal static string ConcatText(object[] parts, int key1, int key2)
        {
            while ((key2 ^ key1) != 30)
            {
            }

            return string.Concat(parts);
        }

        /// <summary>
        /// An index outside 0 to Count minus 1 makes the indexer throw IndexOutOfRangeException.
        /// </summary>
        internal static DataColumn GetColumn(DataColumnCollection columns, int index, int key1, int key2)
        {
            while ((key2 ^ key1) != 34)
            {
            }

            return columns[index];
        }
    }
}

namespace Ⴍ
{
    sealed class Ⴍ
    {
        /// <summary>
        /// Needs keys that XOR to 67, for example 331 and 264, and then returns the grid's live
        /// DefaultCellStyle object.
        /// </summary>
        internal static System.Windows.Forms.DataGridViewCellStyle GetDefaultCellStyle(System.Windows.Forms.DataGridView grid, int key1, int key2)
        {
            while ((key2 ^ key1) != 67)
            {
            }

            return grid.DefaultCellStyle;
        }
    }
}
