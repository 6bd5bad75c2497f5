/*
 * Each method performs one Windows Forms operation: attaching a ToolStrip click handler, reading
 * or setting a control or item property, removing a ToolStrip item, suspending layout, or fetching
 * a singleton form and parenting it to the main window. The operation is picked by the XOR of the
 * two integer keys. Only the case values in each switch return; any other XOR result enters a loop
 * that never exits, so every caller must pass a matching key pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    internal static class WindowsFormsHelper
    {
        internal static void AddItemClickedHandler(ToolStrip toolStrip, ToolStripItemClickedEventHandler handler, int key1, int key2)
        {
            // For example, key1 = 64 and key2 = 8 give 64 ^ 8 = 72, which subscribes the handler.
            // Each call adds one more subscription, so calling this twice makes the handler run
            // twice per click.
            switch ((key2 ^ key1))
            {
                case 72:
                    toolStrip.ItemClicked += handler;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 57: the main window becomes the session's MDI parent. 58: a child window is sized to the
        /// main window's current size.
        /// </summary>
        internal static void AttachMdiChild(AppSession session, Form form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 57:
                    // Stores the main window on the session, which is where GetCollectionForm and
                    // GetSaleCtgForm read their MdiParent from, so this case must run before
                    // either of them.
                    session.MdiParent = form;
                    return;
                case 58:
                    AmuletHelper.SetFormSize(session, form);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static CollectionForm GetCollectionForm(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 53:
                    // The form comes from CollectionForm.GetInstance, and MdiParent is copied from
                    // the session on every call, so the form always follows whichever window
                    // AttachMdiChild last stored.
                    CollectionForm form = CollectionForm.GetInstance(session);
                    form.MdiParent = session.MdiParent;
                    return form;
                default:
                    while (true) { }
            }
        }

        internal static Size GetItemSize(ToolStripItem item, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 29:
                    return item.Size;
                default:
                    while (true) { }
            }
        }

        internal static ToolStripItem GetRenderItem(ToolStripItemRenderEventArgs e, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 57:
                    return e.Item;
                default:
                    while (true) { }
            }
        }

        internal static SaleCtgForm GetSaleCtgForm(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 127:
                    // Same steps as GetCollectionForm: the shared instance is fetched, then
                    // re-parented to the session's stored main window each time.
                    SaleCtgForm form = SaleCtgForm.GetInstance(session);
                    form.MdiParent = session.MdiParent;
                    return form;
                default:
                    while (true) { }
            }
        }

        internal static void RemoveItem(ToolStripItemCollection items, ToolStripItem item, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 9:
                    items.Remove(item);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetBackgroundImageLayout(ToolStripItem item, ImageLayout layout, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 2:
                    item.BackgroundImageLayout = layout;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetDock(Control control, DockStyle dock, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 82:
                    control.Dock = dock;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetFont(Control control, Font font, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 75:
                    control.Font = font;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetItemNameOrText(ToolStripItem item, string value, int key1, int key2)
        {
            // Two operations share one method: an XOR of 97 writes Name, the key used to find the
            // item in code, and 98 writes Text, the caption the user sees.
            switch ((key2 ^ key1))
            {
                case 97:
                    item.Name = value;
                    return;
                case 98:
                    item.Text = value;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetSize(Control control, Size size, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 45:
                    control.Size = size;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SuspendControlLayout(Control control, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                // Both 51 and 52 lead to the same call. Nothing here resumes layout, so the caller
                // must pair this with ResumeLayout, or the control keeps deferring its layout.
                case 51:
                case 52:
                    control.SuspendLayout();
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
