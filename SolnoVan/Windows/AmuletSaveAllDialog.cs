/*
 * Three pass-through helpers, each acting only when key2 XOR key1 equals its case value; any other
 * pair loops forever and never returns.
 */
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
	internal static class AmuletSaveAllDialog
	{
		internal static void SetDateFilterControl(DateFilterControl control, DateFilterMode mode, int key1, int key2)
		{
			// For example key1 80 and key2 4 give 84, which applies the mode through UIHelper.
			switch ((key2 ^ key1))
			{
				case 84:
					UIHelper.SetDateFilterControl(control, mode);
					return;
				default:
					while (true) { }
			}
		}

		internal static string GetControlText(System.Windows.Forms.Control control, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 41:
					return control.Text;
				default:
					while (true) { }
			}
		}

		internal static System.IO.Stream GetResourceStream(System.Reflection.Assembly assembly, string name, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 122:
					// An empty name (a hidden one not decoded) names no resource, so no stream.
					return name.Length == 0 ? null : assembly.GetManifestResourceStream(name);
				default:
					while (true) { }
			}
		}
	}
}
