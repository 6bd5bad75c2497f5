namespace SolnoVan.Windows
{
    /// <summary>
    /// Default date parts that UIHelper builds date formats from.
    /// </summary>
    internal static class SessionHelper
    {
        internal const string DefDateFormat = "dd/MM/yyyy";
        internal const string Def2DigitFormat = "dd";
        internal const string DefDateDivider = "/";
        internal const string Def3AbrMonthFormat = "MMM";
        internal const string DefYearFormat = "yyyy";
    }
}
