/*
 * Static helpers for an OLE DB database: each opens its own connection, runs one statement and
 * returns a row count, a column description, a DataSet, an affected-row count or a match flag,
 * disposing the connection before returning. Table names supplied by callers pass through
 * QuoteIdentifier before being formatted into SQL, while other values are bound as positional
 * parameters. The GetRecord overloads all end in Read_Parameters, and GetSecImageData builds on
 * the array overload. No state is kept between calls.
 */
using SolnoVan.Media;
using SolnoVan.Module;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace SolnoVan.Manager
{
    public static class OleManagerHelper
    {
        public static int GetRowCount (string connStr, string tableName)
        {
            int result = 0;

            using (OleDbConnection connection = new OleDbConnection (connStr))
            {
                connection.OpenK ();

                // The table name cannot be bound as a parameter, so it is bracket-quoted and
                // placed in the text; COUNT(*) comes back as a scalar that is converted to int.
                var sqlStmt = string.Format ("SELECT COUNT(*) FROM {0}", QuoteIdentifier (tableName));
                
                result = Convert.ToInt32 (connection.ExecuteScalarK (sqlStmt, CommandType.Text));
            }

            return result;
        }

        public static DataSet GetSchema (string connStr, string tableName)
        {
            DataSet result = new DataSet ();
            DataTable tblSchemaTable;

            using (OleDbConnection connection = new OleDbConnection (connStr))
            {
                connection.OpenK ();

                var sqlStmt = string.Format ("SELECT * FROM {0}", QuoteIdentifier (tableName));
                using (OleDbCommand commandSchema = new OleDbCommand (sqlStmt, connection))
                using (OleDbDataReader reader = commandSchema.ExecuteReader (CommandBehavior.KeyInfo))
                {
                    // KeyInfo asks the provider to fill the schema table with key and column
                    // metadata; the schema table holds one row per column of the queried table.
                    tblSchemaTable = reader.GetSchemaTable ();

                    // The output table is named after tableName as passed, not the quoted form, so
                    // callers look it up under the same string.
                    result.Tables.Add (new DataTable (tableName));
                    result.Tables[tableName].Columns.Add (new DataColumn ("ColumnName", typeof (string)));
                    result.Tables[tableName].Columns.Add (new DataColumn ("ColumnSize", typeof (long)));
                    result.Tables[tableName].Columns.Add (new DataColumn ("DataType", typeof (string)));
                    result.Tables[tableName].Columns.Add (new DataColumn ("IsAutoIncrement", typeof (string)));
                    result.Tables[tableName].Columns.Add (new DataColumn ("IsNotNull", typeof (bool)));
                    result.Tables[tableName].Columns.Add (new DataColumn ("IsPrimaryKey", typeof (bool)));

                    DataRow row = null;
                    foreach (DataRow tempRow in tblSchemaTable.Rows)
                    {
                        row = result.Tables[tableName].NewRow ();
                        row["ColumnName"] = tempRow["ColumnName"];
                        row["ColumnSize"] = tempRow["ColumnSize"];
                        row["DataType"] = tempRow["DataType"];
                        row["IsAutoIncrement"] = tempRow["IsAutoIncrement"];
                        row["IsNotNull"] = tempRow["IsNotNull"];
                        row["IsPrimaryKey"] = tempRow["IsPrimaryKey"];

                        result.Tables[tableName].Rows.Add (row);
                    }
                }
            }

            return result;
        }

        public static DataSet GetRecord(string connStr, string sqlText, int key, string paramKey="ID", string tableName = "Data")
        {
            // A key of zero or less becomes null, so no parameter is bound: key 0 runs sqlText
            // bare, while key 5 binds 5 under paramKey.
            return GetRecord(connStr, sqlText, key > 0 ? (object)key : null, paramKey, tableName);
        }

        public static DataSet GetRecord (string connStr, string sqlText, object key, string paramKey = "ID", string tableName = "Data")
        {
            DataSet result = null;

            using (OleDbConnection connection = new OleDbConnection (connStr))
            {
                connection.OpenK ();

                List<OleDbParameter> oleDbs = new List<OleDbParameter> ();
                // A parameter is added only when both key and paramKey are present; otherwise an
                // empty array is passed, so sqlText should then have no placeholders.
                if (key != null)
                {
                    if (!string.IsNullOrEmpty (paramKey))
                        oleDbs.Add (new OleDbParameter (paramKey, key));
                }

                result = connection.Read_Parameters (sqlText, CommandType.Text, oleDbs.ToArray (), tableName);
            }

            return result;
        }

        public static DataSet GetRecord (string connStr, string sqlText, OleDbParameter[] oleDbParameter, params string[] tableName)
        {
            DataSet result = null;

            using (OleDbConnection connection = new OleDbConnection (connStr))
            {
                connection.OpenK ();

                result = connection.Read_Parameters (sqlText, CommandType.Text, oleDbParameter, tableName);
            }

            return result;
        }

        public static int UpdateActivateCode (string connStr, string activationCode)
        {
            int result = 0;

            using (OleDbConnection connection = new OleDbConnection (connStr))
            {
                connection.OpenK ();

                // OLE DB matches ? placeholders by position, not by parameter name. With no WHERE
                // clause every row of ActivateCode is updated, and the return value is the
                // affected-row count.
                string sqlTest = "UPDATE ActivateCode SET ActivateCode = ?;";
                result = connection.ExecuteNonQueryK (sqlTest, CommandType.Text, new OleDbParameter ("ActivateCode", activationCode));
            }

            return result;
        }

        public static bool Login (string connStr, string password)
        {
            bool result = false;

            using (OleDbConnection connection = new OleDbConnection (connStr))
            {
                connection.OpenK ();

                // The Password column is compared with the value GetPasswordString returns, not
                // with the raw input.
                var hashPassword = password.GetPasswordString ();
                string sqlStmt = "SELECT COUNT(*) FROM Authorization WHERE Password = ?";

                // Only exactly one matching row counts as a login, so zero or several matches both
                // give false.
                result = Convert.ToInt32 (connection.ExecuteScalarK (sqlStmt, CommandType.Text, new OleDbParameter ("Pass", hashPassword))) == 1; // Returns count of occurrences of { hashPassword }
            }

            return result;
        }

        public static DataSet GetSecImageData (string connStr, object amuletKey)
        {
            DataSet result = null;

            var sqlStmt = "SELECT SecondaryImageData FROM [AmuletImage] WHERE AmuletID = ?";

            // The returned DataSet names its table "AmuletImage", and the key is bound
            // positionally to the single placeholder.
            result = GetRecord (connStr, sqlStmt, new OleDbParameter[] { new OleDbParameter ("AmuletID", amuletKey) }, "AmuletImage");

            return result;
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket inside it, so "Order Items"
        /// becomes "[Order Items]" and "a]b" becomes "[a]]b]"; null or empty names are returned
        /// unchanged.
        /// </summary>
        private static string QuoteIdentifier (string name)
        {
            if (string.IsNullOrEmpty (name))
                return name;

            // An already-bracketed name is first unwrapped and un-escaped so it is not quoted
            // twice: "[a]]b]" becomes "a]b" here and then "[a]]b]" again.
            if (name.Length > 1 && name.StartsWith ("[") && name.EndsWith ("]"))
                name = name.Substring (1, name.Length - 2).Replace ("]]", "]");

            return "[" + name.Replace ("]", "]]") + "]";
        }
    }
}
