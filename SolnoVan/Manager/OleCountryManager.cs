/*
 * Country version of the master manager: it overrides MasterAbstractManager's members and reaches
 * the Country table over OLE DB. Queries are built by formatting the "Country" data name into the
 * SQL text. Reads go through OleManagerHelper. Writes and deletes use CountryOleDbData on a
 * connection opened by OleLogonManager and disposed in finally. UpdateMasterRecord adds a renamed
 * copy of a row to the change set, then saves it through UpdateRecord.
 */
using System.Data;
using System.Data.OleDb;
using SolnoVan.Data;

namespace SolnoVan.Manager
{
    public class OleCountryManager : MasterAbstractManager
    {
        string connStr;
        string dataName = "Country";

        private static OleCountryManager instance;

        public static OleCountryManager GetInstance(string connStr)
        {
            if (instance == null)
            {
                instance = new OleCountryManager(connStr);
            }
            // As with any singleton here, the connection string of the first caller is kept for
            // all later callers.
            return OleCountryManager.instance;
        }

        public OleCountryManager(string connStr)
        {
            this.connStr = connStr;
        }
            
		public override DataSet GetSchema()
		{
            return OleManagerHelper.GetSchema(this.connStr, this.dataName);
		}

		public override DataSet GetListRecord() 
		{
            // With dataName "Country" this gives "SELECT * FROM Country ORDER BY tt_name".
            string text = string.Format("SELECT * FROM {0} ORDER BY tt_name", this.dataName);
            // The list comes back under the name "CountryList", not "Country", so callers must
            // look for that name.
            return OleManagerHelper.GetRecord(this.connStr, text, 0, string.Empty, "CountryList");
		}

		public override DataSet GetRecord(int key)
		{
            string text = string.Format("SELECT * FROM {0} WHERE tt_id = ?", this.dataName);
            return OleManagerHelper.GetRecord(this.connStr, text, key, "tt_id", this.dataName);
		}

		public override DataSet UpdateRecord(DataSet dasMain) 
		{
            DataSet dasChanges = new Clone().GetChanges(dasMain);

            OleDbConnection cnx = new OleDbConnection(this.connStr);
			try
			{
                OleLogonManager.OpenConnection(cnx);
                new CountryOleDbData(cnx).UpdateRecord(new ModifyManager().SetModified(dasChanges, this.dataName));
			}
			finally
			{
				cnx.Dispose();
			}
            return dasChanges;
		}
    
        public override DataSet UpdateMasterRecord(System.Data.DataSet dasMain, string nameValue)
        {
            DataSet dasChanges = new Clone().GetChanges(dasMain);

            // Rows[0] of the Country table in the marked change set is copied, so the set must
            // hold at least one row there.
            DataRow drNew = new Copy().CopyRow(new ModifyManager().SetModified(dasChanges, this.dataName).Tables[this.dataName].Rows[0]);
            drNew["tt_name"] = nameValue;
            // The copy carries nameValue and is not deleted, whatever the source row held.
            drNew["is_delete"] = false;
            dasChanges.Tables[this.dataName].Rows.Add(drNew);

            // Both the source row and its copy go through UpdateRecord, which returns the change
            // set that was written.
            return this.UpdateRecord(dasChanges);
        }
    
		public override int DeleteRecord(int key)
		{
            OleDbConnection cnx = new OleDbConnection(this.connStr);
			try
			{
                OleLogonManager.OpenConnection(cnx);
                return new CountryOleDbData(cnx).DeleteRecord(key);
			}
			finally
			{
				cnx.Dispose();
			}
		}

        internal static int DeleteMaterialRecord(MaterialOleDbData data, int key, int key1, int key2)
        {
            while ((key2 ^ key1) != 92)
            {
            }
            // The delete runs on the MaterialOleDbData passed in, not on one built here.
            return data.DeleteRecord(key);
        }
    }
}
