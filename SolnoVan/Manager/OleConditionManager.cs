/*
 * Follows the same read and write flow as the category manager, but over another table. Reads
 * build their SQL with OleTempleManager.GetTableContainss from an encoded fragment and the table
 * name, then hand it to OleManagerHelper. Writes open a connection for each call, pass the changed
 * rows of the table to ConditionOleDbData and dispose the connection in a finally block.
 */
using System.Data;
using System.Data.OleDb;
using SolnoVan.Data;

namespace SolnoVan.Manager
{
	public class OleConditionManager : MasterAbstractManager
	{
		// string for connect database
		#region Fields

		private string mstrconnect;
		/// <summary>
		/// Table name shared by the schema read, the built SQL, the single-record read and both
		/// writes.
		/// </summary>
		private string Entandard = OleTempleManager.EncodeString("ḧO)BQõH^zõh;");
		
		#endregion Fields

		#region Constructors

		public OleConditionManager(string connStr)
		{
			mstrconnect = connStr;
		}
		private static OleConditionManager inst;

		public static OleConditionManager GetInstance(string connStr)
		{
			// The first connStr wins, and any later argument is ignored once the instance exists.
			if (inst==null) inst = new OleConditionManager(connStr);

			return inst;
		}

		#endregion Constructors
		public override DataSet GetSchema()
		{
			return OleTempleManager.GetSchema(mstrconnect , Entandard , 380 , 311);
		}

		public override DataSet GetListRecord()
		{
			// The list query is built from the table name, not stored whole as in the category
			// manager.
			string strSQL = OleTempleManager.GetTableContainss(OleTempleManager.EncodeString("ḞJ_ß"), Entandard , 509 , 462);
			return OleManagerHelper.GetRecord(mstrconnect , strSQL , 0 , string.Empty , OleTempleManager.EncodeString("hO)BQõH^zõh;"));
		}

		public override DataSet GetRecord(int key)
		{
			string strSQL = OleTempleManager.GetTableContainss(OleTempleManager.EncodeString("ḑJ_ß"), Entandard , 454 , 501);
			// Passes the caller's key with a key column name, so the helper can bind the single
			// record.
			return OleManagerHelper.GetRecord(mstrconnect , strSQL , key , OleTempleManager.EncodeString("Ḥj_ß") , Entandard);
		}
		public override DataSet UpdateRecord(DataSet dasMain)
		{
			DataSet myds = MasterInterfaceManager.DataSetValidate(dasMain , 719 , 700);

			OleDbConnection myConnection = new OleDbConnection(mstrconnect);
			// Disposal in finally runs whether the open, the adapter or the update throws.
			try
			{
				MasterAbstractManager.OpenConnection(myConnection , 901 , 936);

				ConditionOleDbData myAdapter = new ConditionOleDbData(myConnection);
				myAdapter.UpdateRecord(OleTraderManager.GetTableChanged(MasterInterfaceManager.TableValidate(myds , 770 , 779) , Entandard , 475 , 390));
			}
			finally
			{
				if(myConnection != null)
				{
					myConnection.Dispose();
				}
			}

			// Gives back the validated input set, not the rows as they now stand in the database.
			return myds;
		}

		public override DataSet UpdateMasterRecord(System.Data.DataSet dasMain, string nameValue)
		{
			DataSet myds = MasterInterfaceManager.DataSetValidate(dasMain , 628 , 519);
			// Row validation runs on the changed rows only, so the named table must already be
			// present in the set.
			DataRow rowMain = OleLocationManager.RowValidate(OleTraderManager.GetTableChanged(MasterInterfaceManager.TableValidate(myds , 253 , 244) , Entandard , 496 , 429) , 864 , 788);
			OleAjarnManager.ColumnValidate(rowMain , OleTempleManager.EncodeString("Ḥmom_zvƒáLˆ_najá^lí"), nameValue , 608 , 612);
			// The flag column is forced to false on every row written through this method.
			rowMain[OleTempleManager.EncodeString("Ḱmom_zjátßǃœOvÉÁ")] = false;
										
			myds.Tables[Entandard].Rows.Add(rowMain);
			// Writing is delegated so it follows the same connection and disposal path as a direct
			// update.
			return UpdateRecord(myds);
		}

		public override int DeleteRecord(int key) 
		{
			OleDbConnection myConnection = new OleDbConnection(mstrconnect);
			try
			{
				MasterAbstractManager.OpenConnection(myConnection , 261 , 296);
				ConditionOleDbData myData = new ConditionOleDbData(myConnection);
				// Returns whatever int OleProvinceManager.DeleteRecord yields for this key.
				return OleProvinceManager.DeleteRecord(myData , key , 681 , 755);
			}
			finally
			{
				if(myConnection != null)
				{
					myConnection.Dispose();
				}
			}
		}
	}
}
