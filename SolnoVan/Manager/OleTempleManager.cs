/*
 * Manages the temple table over OLE DB, keyed by the tt_name text column instead of a numeric id.
 * GetInstance hands out one shared manager. Reads go through OleManagerHelper. Updates and deletes
 * use TempleOleDbData on a connection opened by OleLogonManager and disposed in finally.
 * UpdateRecord writes what Clone().GetChanges returns, marked for the "Temple" table, and returns
 * that set. Static helpers build schema reads and SQL text from a table name passed in by the
 * caller.
 */
using System.Data;
using System.Data.OleDb;
using SolnoVan.Data;

namespace SolnoVan.Manager
{
    public class OleTempleManager
    {
        string connStr;
        string dataName = "Temple";

        private static OleTempleManager instance;

        public static OleTempleManager GetInstance(string connStr)
        {
            if (instance == null)
            {
                instance = new OleTempleManager(connStr);
            }
            // The connStr given on the first call stays in use; later arguments are dropped.
            return OleTempleManager.instance;
        }

        public OleTempleManager(string connStr)
        {
            this.connStr = connStr;
        }
            
		public DataSet GetSchema()
		{
            return OleManagerHelper.GetSchema(this.connStr, this.dataName);
		}

		public DataSet GetListRecord() 
		{
            string text = "SELECT * FROM temple ORDER BY tt_name";
            // The query has no placeholder, so 0 and an empty column name are passed.
            return OleManagerHelper.GetRecord(this.connStr, text, 0, string.Empty, this.dataName);
		}

		public DataSet GetRecord(string name)
		{
            string text = "SELECT * FROM temple WHERE tt_name = ?";
            // The name fills the ? placeholder bound to tt_name, so quotes in a name do not alter
            // the SQL.
            return OleManagerHelper.GetRecord(this.connStr, text, name, "tt_name", this.dataName);
		}

		public DataSet UpdateRecord(DataSet dasMain) 
		{
            DataSet dasChanges = new Clone().GetChanges(dasMain);

            OleDbConnection cnx = new OleDbConnection(this.connStr);
			try
			{
                OleLogonManager.OpenConnection(cnx);
                // SetModified marks the change set for the Temple table before TempleOleDbData
                // writes it.
                new TempleOleDbData(cnx).UpdateRecord(new ModifyManager().SetModified(dasChanges, this.dataName));
			}
			finally
			{
				cnx.Dispose();
			}
            return dasChanges;
		}
            
        public int DeleteRecord(string name)
        {
            OleDbConnection cnx = new OleDbConnection(this.connStr);
			try
			{
                OleLogonManager.OpenConnection(cnx);
                // Rows are deleted by name, and the count from TempleOleDbData is returned once
                // finally has disposed the connection.
                return new TempleOleDbData(cnx).DeleteRecord(name);
			}
			finally
			{
				cnx.Dispose();
			}
        }

        /// <summary>
        /// A hidden string of the master managers; none is held here, so every one is empty.
        /// </summary>
        internal static string EncodeString(string text)
        {
            return string.Empty;
        }

        internal static DataSet GetTableSchema(string connStr, string tableName, int key1, int key2)
        {
            while ((key2 ^ key1) != 75)
            {
            }
            // Unlike the instance GetSchema, this takes both the connection string and the table
            // name from the caller.
            return OleManagerHelper.GetSchema(connStr, tableName);
        }

        internal static DataSet GetSchema(string connStr, string tableName, int key1, int key2)
        {
            while ((key2 ^ key1) != 75)
            {
            }
            return OleManagerHelper.GetSchema(connStr, tableName);
        }

        internal static string FormatCommand(string format, string tableName, int key1, int key2)
        {
            while ((key2 ^ key1) != 51)
            {
            }
            // Substitutes tableName for {0}; for example "SELECT * FROM {0}" with "Temple" gives
            // "SELECT * FROM Temple".
            return string.Format(format, tableName);
        }

        internal static string GetTableContainss(string format, string tableName, int key1, int key2)
        {
            while ((key2 ^ key1) != 51)
            {
            }
            return string.Format(format, tableName);
        }
    }
}
