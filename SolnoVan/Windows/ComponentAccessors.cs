/*
 * Small helpers that each perform one WinForms call, such as adding menu items, setting text or
 * name, reading a clicked item or fetching a resource, selected by the XOR of two integer keys.
 * Where one method offers two cases, the key pair decides which property or value applies. Any XOR
 * result without a case enters an endless loop and never returns. Two methods hand back the
 * RootMenu of a report or windows menu form so a host can attach it to its own strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    internal static class ComponentAccessors
    {
        /// <summary>
        /// AddRange appends the items in array order after any already present.
        /// </summary>
        internal static void AddItems(ToolStripItemCollection items, ToolStripItem[] newItems, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 100:
                    items.AddRange(newItems);
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The same string can become either label: key1 120 with key2 1 gives 121 and sets Text,
        /// while key2 2 gives 122 and sets Name.
        /// </summary>
        internal static void ApplyControlLabel(Control control, string value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 121:
                    control.Text = value;
                    return;
                case 122:
                    control.Name = value;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static ToolStripItem GetClickedItem(ToolStripItemClickedEventArgs e, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 115:
                    return e.ClickedItem;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the report form's top-level menu so it can be moved into another strip while its
        /// handlers stay bound to that form.
        /// </summary>
        internal static ToolStripMenuItem GetReportRootMenu(AmuletReportMenuForm form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 91:
                    return form.RootMenu;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Uses ComponentResourceManager.GetObject, which returns null when no resource has that
        /// name, so callers see null rather than an exception for a missing entry.
        /// </summary>
        internal static object GetResourceObject(ComponentResourceManager resources, string name, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 121:
                    return resources.GetObject(name);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Same as GetReportRootMenu but for MasterWindowsMenuForm, reached through the XOR 70.
        /// </summary>
        internal static ToolStripMenuItem GetWindowsRootMenu(MasterWindowsMenuForm form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 70:
                    return form.RootMenu;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 114: the hand over a menu button; 115: the default cursor once the mouse leaves it.
        /// </summary>
        internal static Cursor SelectCursor(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 114:
                    return Cursors.Hand;
                case 115:
                    return Cursors.Default;
                default:
                    while (true) { }
            }
        }

        internal static void SetImageListTag(ImageList imageList, object tag, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 100:
                    imageList.Tag = tag;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets the size images are scaled to on the given tool strip.
        /// </summary>
        internal static void SetImageScalingSize(ToolStrip toolStrip, Size size, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 15:
                    toolStrip.ImageScalingSize = size;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Only the XOR 38 sets TabIndex; the index is assigned as given.
        /// </summary>
        internal static void SetTabIndex(Control control, int index, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 38:
                    control.TabIndex = index;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Only the XOR 64 sets the item's TextAlign.
        /// </summary>
        internal static void SetTextAlign(ToolStripItem item, ContentAlignment alignment, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 64:
                    item.TextAlign = alignment;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
