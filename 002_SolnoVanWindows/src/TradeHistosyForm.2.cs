using System.Windows.Forms;

namespace SolnoVan.Windows
{
	/// <summary>
	/// Summary description for TradeHistosyForm.
	/// </summary>
	public partial class TradeHistosyForm : System.Windows.Forms.Form
	{
		string IGR_ART_NUM;
		string IGR_SKC;
		string IGR_KRA_NUM;
		string IGR_KRA_STN;
		string IGR_VPO;
		string IGR_STR_PODR;
	}
}
