using System;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Akses ke sejumlah dialog standar
    /// </summary>
    public static class ShareDialog
    {
        /// <summary>
        /// Konfirmasi pembatalan perubahan data
        /// </summary>
        /// <returns>Hasil pilihan pengguna</returns>
        public static DialogResult ShowCancelUpdateDialog()
        {
            // The header text is passed twice, once as the title and once as the last argument, so
            // both show the same caption.
            return ShareConfirmDialog.Show(MessageSystem.CancelEditConfirmHeader, MessageSystem.CancelEditConfirm, MessageSystem.CancelEditConfirmHeader);
        }

        /// <summary>
        /// Informasi path file yang di export ke excel
        /// </summary>
        /// <param name="filename">path file yang di export</param>
        /// <param name="text">Urlnya</param>
        public static void SuccessExportExcel(string filename, string text)
        {
            // Null is passed for the two middle parameters, and the text argument is passed
            // through unchanged after them.
            ShareMessageDialog.Show(MessageSystem.SuccessToExportHeader,
                String.Format(UIHelper.DecryptString(375271715), MessageSystem.SuccessToExport, filename), null, null, text);
        }

        internal static System.Data.DataSet LoadRecordSet(SolnoVan.Media.OleMediaManager manager, int key, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 49:
                    return manager.GetDefaulfImageByKey(key);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 23 joins the three texts, 24 replaces the second text by the third in the first.
        /// </summary>
        internal static string ReplaceText(string text, string value, string other, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 23:
                    return string.Concat(text, value, other);
                case 24:
                    return text.Replace(value, other);
                default:
                    while (true) { }
            }
        }
    }
}
