/*
 * Small helpers that each read or set one WinForms value or call one application method, chosen by
 * the XOR of two integer keys. Where a method has several cases, the key pair also picks which
 * property or item is used. Any pair whose XOR matches no case spins forever on the calling thread
 * instead of throwing, so a caller that passes an unlisted pair hangs. Callers pass the keys along
 * with the target object on every call; no state is kept between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
    internal static class ApplicationProcess
    {
        /// <summary>
        /// Adds the handler on each call, so calling twice with 88 makes one click raise it twice.
        /// </summary>
        internal static void AddClickHandler(ToolStripItem item, EventHandler handler, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 88:
                    item.Click += handler;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// One entry point for two bool properties: key1 84 with key2 1 gives 85 and sets AutoSize,
        /// while key2 2 gives 86 and sets AutoToolTip.
        /// </summary>
        internal static void ApplyItemBehavior(ToolStripItem item, bool value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 85:
                    item.AutoSize = value;
                    return;
                case 86:
                    item.AutoToolTip = value;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void CheckConfig(OleConfigManager manager, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 53:
                    manager.CheckConfigData();
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Only the two-argument String.Format overload is used; a malformed format or a
        /// placeholder above {1} throws out of this method.
        /// </summary>
        internal static string FormatText(string format, object arg0, object arg1, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 38:
                    return string.Format(format, arg0, arg1);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// MdiParent is set from the session on every call, so the returned form opens inside the
        /// session's MDI parent window.
        /// </summary>
        internal static AmuletForm GetAmuletForm(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 38:
                    AmuletForm form = AmuletForm.GetInstance(session);
                    form.MdiParent = session.MdiParent;
                    return form;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Same pattern as GetAmuletForm: the list form is given the session's MDI parent before it
        /// is returned.
        /// </summary>
        internal static AmuletListForm GetAmuletListForm(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 83:
                    AmuletListForm form = AmuletListForm.GetInstance(session);
                    form.MdiParent = session.MdiParent;
                    return form;
                default:
                    while (true) { }
            }
        }

        internal static Brush GetAzureBrush(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 35:
                    return Brushes.Azure;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the form's MdiChildren array as it stands at the time of the call.
        /// </summary>
        internal static Form[] GetMdiChildren(Form form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 92:
                    return form.MdiChildren;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Four consecutive results, 107 to 110, each return a different menu item exposed by the
        /// given AmuletWindowMenuForm; 111 or any other value loops forever.
        /// </summary>
        internal static ToolStripMenuItem GetMenuItem(AmuletWindowMenuForm form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 107:
                    return form.AmuletAdd;
                case 108:
                    return form.AmuletSale;
                case 109:
                    return form.AmuletCollection;
                case 110:
                    return form.AmuletSaleCtg;
                default:
                    while (true) { }
            }
        }

        internal static string GetStartupPath(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 25:
                    return Application.StartupPath;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 88 gives Color.Transparent and 89 gives the system Control colour, letting callers
        /// choose between them with the same key pair.
        /// </summary>
        internal static Color GetTransparentColor(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 88:
                    return Color.Transparent;
                case 89:
                    return SystemColors.Control;
                default:
                    while (true) { }
            }
        }

        internal static Type GetTypeByHandle(RuntimeTypeHandle handle, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 47:
                    return Type.GetTypeFromHandle(handle);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Whether the stored activation code is valid; no message is shown.
        /// </summary>
        internal static bool IsSessionValid(AppSession session, int key1, int key2)
        {
            // Returns AmuletHelper.ValidateActivateError's result unchanged when the keys XOR to
            // 65.
            switch ((key2 ^ key1))
            {
                case 65:
                    return AmuletHelper.ValidateActivateError(session);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets the strip's grip margin directly; the Padding is a struct, so later changes to the
        /// caller's copy do not reach the strip.
        /// </summary>
        internal static void SetGripMargin(ToolStrip toolStrip, Padding margin, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 77:
                    toolStrip.GripMargin = margin;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetImage(ToolStripItem item, Image image, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 88:
                    item.Image = image;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Same single-case pattern: only the XOR 103 assigns the location.
        /// </summary>
        internal static void SetLocation(Control control, Point location, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 103:
                    control.Location = location;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetTextImageRelation(ToolStripItem item, TextImageRelation relation, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 44:
                    item.TextImageRelation = relation;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Only the XOR 5 sets the image list's TransparentColor.
        /// </summary>
        internal static void SetTransparentColor(ImageList imageList, Color color, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 5:
                    imageList.TransparentColor = color;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
