namespace SolnoVan.Common
{
    /// <summary>
    /// Placeholders of SCButtonTextBox's display format: the code and the name of the chosen item.
    /// </summary>
    public static class CommonConstant
    {
        public const string FormatDisplayConvert = "{Code}";
        public const string KeyName = "{Name}";
        public const string FormatTampilanSCButtonTextBox = FormatDisplayConvert + " - " + KeyName;
    }
}
