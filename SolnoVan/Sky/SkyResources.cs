using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolnoVan.Sky
{
    /// <summary>
    /// Images and texts of the Sky controls. The art is not part of the sources: each image is a
    /// blank placeholder of the size the control draws.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap SmartButtonImage { get { return new Bitmap(16, 16); } }

        internal static string MsgDataNotFound { get { return "Data not found."; } }

        internal static class Button
        {
            internal static Bitmap Browse { get { return new Bitmap(16, 16); } }
        }

        // Texts of 011 AmuletDialog.
        internal static string AmuletDialog_Dialog_SearchBoxNullText { get { return "Search: {0}, {1}, {2}, {3}, {4}"; } }

        internal static string AmuletDialog_Dialog_ShownCount { get { return "Shown: {0}"; } }

        internal static string AmuletDialog_Dialog_SearchFilter { get { return "Division LIKE '%{0}%' OR PriceList LIKE '%{0}%' OR ExchangeRate LIKE '%{0}%' OR Store LIKE '%{0}%' OR WebAddress LIKE '%{0}%'"; } }

        internal static string DefaultIntegerFormat { get { return "#,0"; } }
    }

    internal static class Resource1
    {
        internal static Bitmap SearchTextBoxButton { get { return new Bitmap(16, 16); } }
    }

    internal static class Exceptions
    {
        internal const string EXCEP0010 = "The text is not a valid date.";
    }

    /// <summary>
    /// Shows the code of a message, for the more-information button of SCMessageDialog.
    /// </summary>
    internal static class MessageHelp
    {
        internal static void Show(string messageCode)
        {
            MessageBox.Show(messageCode);
        }
    }

    internal static class LocalConstant
    {
        internal static readonly string SeparatorSingle = Path.DirectorySeparatorChar.ToString();
        internal static readonly string DoubleSeparator = SeparatorSingle + SeparatorSingle;
        internal const string PARAM_ALLFILE = "*";
    }
}

namespace SolnoVan.Sky.Properties
{
    internal static class Resources
    {
        internal static Bitmap Date { get { return new Bitmap(16, 16); } }
    }
}
