using SolnoVan.Sky;

namespace SolnoVan.Windows
{
	internal static class AmuletSaveAllDialog
	{
		internal static void ႷႷ(DateFilterControl control, DateFilterMode mode, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 84:
					UIHelper.SetDateFilterControl(control, mode);
					return;
				default:
					while (true) { }
			}
		}
	}
}
