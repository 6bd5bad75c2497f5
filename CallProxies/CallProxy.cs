/*
 * Static wrappers pass single framework operations (calendar selection, command type, data set
 * filling, message boxes, resource lookup and more) through a guard comparing the XOR of two
 * integer arguments with a constant fixed per method. Callers must supply a pair whose XOR equals
 * that constant; the wrapper then returns whatever the wrapped member returns.
 */
namespace CallProxies
{
    using SolnoVan.Sky;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    // Each wrapper only completes its call when the two key arguments match its key;
    // otherwise it spins forever.
    internal sealed class CallProxy
    {
        // Fields
        internal static Dictionary<string, int> KeyIndexes;

        /// <summary>
        /// Explicit static constructor, so NullTextBox.RegisterResourceStrings runs once before the
        /// first use of any member of this class.
        /// </summary>
        static CallProxy()
        {
            NullTextBox.RegisterResourceStrings();
        }

        // Methods
        internal static DateTime GetSelectionStart(MonthCalendar calendar, int key1, int key2)
        {
            // Example: key1 = 5, key2 = 73 gives 5 ^ 73 = 76 and the loop exits; XOR is symmetric,
            // so swapping the two keys gives the same result.
            while ((key2 ^ key1) != 76)
            {
            }
            return calendar.SelectionStart;
        }

        internal static void SetCommandType(DbCommand command, CommandType type, int key1, int key2)
        {
            while ((key2 ^ key1) != 55)
            {
            }
            command.CommandType = type;
        }

        internal static int FillDataSet(DataAdapter adapter, DataSet dataSet, int key1, int key2)
        {
            // Fill returns the number of rows added or refreshed in the data set.
            while ((key2 ^ key1) != 10)
            {
            }
            return adapter.Fill(dataSet);
        }

        internal static void AddToDictionary(HybridDictionary dictionary, object key, object value, int key1, int key2)
        {
            // HybridDictionary.Add throws on a null key or on a key already present.
            while ((key2 ^ key1) != 77)
            {
            }
            dictionary.Add(key, value);
        }

        internal static Keys GetKeyCode(KeyEventArgs args, int key1, int key2)
        {
            while ((key2 ^ key1) != 31)
            {
            }
            return args.KeyCode;
        }

        internal static void SetUseVisualStyleBackColor(ButtonBase button, bool value, int key1, int key2)
        {
            while ((key2 ^ key1) != 29)
            {
            }
            button.UseVisualStyleBackColor = value;
        }

        internal static DataGridViewCellStyle GetDefaultCellStyle(DataGridView grid, int key1, int key2)
        {
            while ((key2 ^ key1) != 67)
            {
            }
            return grid.DefaultCellStyle;
        }

        internal static void SetDialogResult(System.Windows.Forms.Button button, System.Windows.Forms.DialogResult result, int key1, int key2)
        {
            // Uses the same constant 67 as GetDefaultCellStyle, so one key pair passes both
            // guards.
            while ((key2 ^ key1) != 67)
            {
            }
            button.DialogResult = result;
        }

        internal static object GetResourceObject(ResourceManager resources, string name, int key1, int key2)
        {
            // ResourceManager.GetObject returns null when no resource has this name.
            while ((key2 ^ key1) != 69)
            {
            }
            return resources.GetObject(name);
        }

        internal static PrinterSettings GetPrinterSettings(PrintDocument document, int key1, int key2)
        {
            while ((key2 ^ key1) != 119)
            {
            }
            return document.PrinterSettings;
        }

        internal static void SetUseSystemPasswordChar(System.Windows.Forms.TextBox textBox, bool value, int key1, int key2)
        {
            while ((key2 ^ key1) != 56)
            {
            }
            textBox.UseSystemPasswordChar = value;
        }

        internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int key1, int key2)
        {
            // Shares constant 56 with SetUseSystemPasswordChar.
            while ((key2 ^ key1) != 56)
            {
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }

        internal static byte[] ToByteArray(MemoryStream stream, int key1, int key2)
        {
            // ToArray copies the whole stream contents whatever the current Position is.
            while ((key2 ^ key1) != 50)
            {
            }
            return stream.ToArray();
        }

        internal static bool IsLater(DateTime first, DateTime second, int key1, int key2)
        {
            // The XOR is taken once, so the loop and the later branch test the same value.
            int key = key2 ^ key1;
            // Two keys pass here: 73 and 74, each selecting a different comparison below.
            while ((key != 73) && (key != 74))
            {
            }
            // Key 73 asks for strictly later; key 74 also accepts equal times, so first == second
            // gives false for 73 and true for 74.
            if (key == 73)
            {
                return (first > second);
            }
            return (first >= second);
        }

        internal static DateTime ToDateTime(DateTime value, int key1, int key2)
        {
            while ((key2 ^ key1) != 48)
            {
            }
            // Convert.ToDateTime with a DateTime argument returns the same value.
            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Passing the struct by ref avoids copying it; Bottom is Y + Height, so Y = 10, Height =
        /// 20 returns 30.
        /// </summary>
        internal static int GetBottom(ref Rectangle rectangle, int key1, int key2)
        {
            while ((key2 ^ key1) != 114)
            {
            }
            return rectangle.Bottom;
        }
    }
}
