/*
 * Static helpers that each run one platform or session step, chosen by key1 XOR key2, with
 * numbering private to each helper. The same result means different steps in different helpers,
 * e.g. 37 reads Graphics in GetGraphics but SoftwareName in GetSessionSetting. Resolver
 * registration and DecodeString take no keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    internal static class LocalizedStrings
    {
        /// <summary>
        /// Registers the resource resolver once, as its twins (ResourceStrings.RegisterResolver) do.
        /// </summary>
        internal static void RegisterResourceResolver()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        /// <summary>
        /// Hidden string: not decoded here, so every id gives an empty string.
        /// </summary>
        internal static string DecodeString(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// Adds the item to the collection when key1 XOR key2 is 15.
        /// </summary>
        internal static void AddItem(ToolStripItemCollection items, ToolStripItem item, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 15:
                    items.Add(item);
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Closes the form when key1 XOR key2 is 39.
        /// </summary>
        internal static void CloseForm(Form form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 39:
                    form.Close();
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the shared AjarnForm from GetInstance when key1 XOR key2 is 30.
        /// </summary>
        internal static AjarnForm GetAjarnForm(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 30:
                    return AjarnForm.GetInstance(session);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the event's Graphics when key1 XOR key2 is 37, e.g. 32 and 5.
        /// </summary>
        internal static Graphics GetGraphics(ToolStripItemRenderEventArgs e, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 37:
                    return e.Graphics;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the form's RootMenu when key1 XOR key2 is 60.
        /// </summary>
        internal static ToolStripMenuItem GetRootMenu(AmuletConfigMenuForm form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 60:
                    return form.RootMenu;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns SoftwareName for 37 and ConnectionString for 38.
        /// </summary>
        internal static string GetSessionSetting(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 37:
                    return session.SoftwareName;
                case 38:
                    return session.ConnectionString;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets AutoSize when key1 XOR key2 is 43.
        /// </summary>
        internal static void SetAutoSize(Control control, bool value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 43:
                    control.AutoSize = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets BackColor when key1 XOR key2 is 54.
        /// </summary>
        internal static void SetBackColor(Control control, Color color, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 54:
                    control.BackColor = color;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Shows the shared confirm dialog and returns its result when key1 XOR key2 is 4.
        /// </summary>
        internal static DialogResult ShowShareConfirm(string headerText, string text, string caption, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 4:
                    return ShareConfirmDialog.Show(headerText, text, caption);
                default:
                    while (true) { }
            }
        }
    }
}
