using System.Data;
using SolnoVan.Windows;

namespace SolnoVan.Manager
{
	/// <summary>
	/// Reads the data a slip is printed from.
	/// </summary>
	public class OleSlipManager
	{
		private static OleSlipManager _instance;

		private string _strConn;

		public OleSlipManager(AppSession session)
		{
			this._strConn = session.ConnectionString;
		}

		public static OleSlipManager GetInstance(AppSession session)
		{
			if (_instance == null)
			{
				_instance = new OleSlipManager(session);
			}
			return _instance;
		}

		/// <summary>
		/// The slip of an amulet: its record and its sale rows.
		/// </summary>
		public DataSet GetAmuletSlip(int amuletKey)
		{
			return new OleAmuletManager(this._strConn).GetRecord(amuletKey);
		}

		/// <summary>
		/// The slip of a sale catalogue: its header row and its amulets.
		/// </summary>
		public DataSet GetSaleCtgSlip(int saleCtgKey)
		{
			return new OleSaleCtgManager(this._strConn).GetRecord(saleCtgKey);
		}
	}
}
