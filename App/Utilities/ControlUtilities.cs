/*
 * Each method wraps one framework or application call behind a key pair. It XORs key2 with key1
 * and runs the call only when the result equals the value fixed for that method, so a caller must
 * pass a pair whose XOR gives that value. The methods share no state and pass their arguments and
 * return values through unchanged. Any other XOR result sends the method into an endless loop, so
 * a wrong pair hangs the calling thread, often the UI thread, instead of throwing.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolnoVan.Windows;

namespace App.Utilities
{
    internal static class ControlUtilities
    {
        /// <summary>
        /// The XOR picks one of two actions: 34 reports whether the control is disposed, and 35
        /// asks for focus and returns whether it was granted. For example, key1 = 1 with key2 = 35
        /// gives 34 and reads IsDisposed, while key2 = 34 gives 35 and moves the focus.
        /// </summary>
        internal static bool CheckControlFocus(Control control, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 34:
                    return control.IsDisposed;
                case 35:
                    return control.Focus();
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// File.CreateText creates the file, or empties it if it already exists. The caller owns
        /// the returned writer and must dispose it.
        /// </summary>
        internal static StreamWriter CreateTextWriter(string path, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 80:
                    return File.CreateText(path);
                default:
                    while (true) { }
            }
        }

        internal static void FillTextBox(TextBox textBox, object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 43:
                    UIHelper.FillControl(textBox, value);
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// row[columnName] throws when the table has no such column. An empty cell comes back as
        /// DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(DataRow row, string columnName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 29:
                    return row[columnName];
                default:
                    while (true) { }
            }
        }

        internal static void PurgeActivationCodes(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 75:
                    session.DeleteActivateCodeDB();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetLabelAlignment(Label label, ContentAlignment alignment, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 113:
                    label.TextAlign = alignment;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// When RestoreDirectory is true, the dialog puts the current directory back after it
        /// closes.
        /// </summary>
        internal static void SetRestoreDirectory(FileDialog dialog, bool value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 5:
                    dialog.RestoreDirectory = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// All six message arguments go on to ShareMessageDialog.Show unchanged and in the same
        /// order.
        /// </summary>
        internal static void ShowShareMessage(string headerText, string text, string[] lineTexts, Exception exception, string dialogCaption, string topic, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 29:
                    ShareMessageDialog.Show(headerText, text, lineTexts, exception, dialogCaption, topic);
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null but throws for DBNull.Value or for text that is not a
        /// number.
        /// </summary>
        internal static int ToInt32Value(object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 82:
                    return Convert.ToInt32(value);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// string.Format throws a FormatException if format refers to any index above 2.
        /// </summary>
        internal static string FormatText(string format, object arg0, object arg1, object arg2, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 76:
                    return string.Format(format, arg0, arg1, arg2);
                default:
                    while (true) { }
            }
        }

        internal static System.Reflection.Assembly GetAssemblyOfType(Type type, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 49:
                    return type.Assembly;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Used together with GetAssemblyOfType, this turns a type handle into a Type and then into
        /// its Assembly. Each step needs its own matching key pair.
        /// </summary>
        internal static Type TypeFromHandle(RuntimeTypeHandle handle, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 44:
                    return Type.GetTypeFromHandle(handle);
                default:
                    while (true) { }
            }
        }
    }
}
