/*
 * Gives the application one shared settings object through Default, which is created once when the
 * class is first used.
 */
namespace SolnoVan.Windows.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator",
                                                            "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance;

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        static Settings()
        {
            // Synchronized marks the instance for use from several threads before it is stored.
            defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());
        }
        public Settings()
        {
        }
    }
}
