using System.Windows.Forms;

namespace SolnoVan.Windows
{
    internal static class FormHelper
    {
        /// <summary>
        /// Places and sizes a child window inside the session's main window.
        /// </summary>
        public static void ApplySession(AppSession session, Form form)
        {
            UIHelper.SetFormLocation(session, form);
        }
    }
}
