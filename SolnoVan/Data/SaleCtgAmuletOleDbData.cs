/*
 * Reads and writes SaleCTG rows identified by the pair of integer columns saleCtg_key and
 * amulet_key, using an OLE DB adapter built on the connection handed to the constructor. The
 * adapter and its select, update, delete and insert commands are created on first use of the
 * Adapter property, so nothing is built until an UpdateRecord overload runs. UpdateRecord hands
 * changed rows to the adapter, which picks a command for each row by its state, while DeleteRecord
 * issues its own delete directly.
 */
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
namespace SolnoVan.Data
{ 
	public class SaleCtgAmuletOleDbData
	{
        /// <summary>
        /// Stored as given and never opened or closed in this class, so callers own its lifetime.
        /// </summary>
        private OleDbConnection connection;
        private OleDbCommand selectCommand, updateCommand, deleteCommand;
        private OleDbDataAdapter adapter;
        /// <summary>
        /// Scratch slot reused while building commands so SourceVersion can be set on the parameter
        /// just added; it carries no meaning between calls.
        /// </summary>
        private OleDbParameter parameter;

		public SaleCtgAmuletOleDbData(OleDbConnection connection)
		{
            this.connection = connection;
		}

        /// <summary>
        /// Builds the adapter on first access; later reads return the same instance, so the
        /// commands are created once per object.
        /// </summary>
        private OleDbDataAdapter Adapter
        {
            get
            {
                if (adapter == null)
                {
                    this.CreateAdapter();
                }
                return adapter;
            }
        }
        private void CreateAdapter()
        {
            adapter = new OleDbDataAdapter();
            // Maps the adapter's default source table name "Table" to a DataSet table named
            // SaleCtgAmulet, passing both key columns through under the same names.
            DataTableMapping mapping = new DataTableMapping();
            mapping.SourceTable = "Table";
            mapping.DataSetTable = "SaleCtgAmulet";
            mapping.ColumnMappings.Add("saleCtg_key", "saleCtg_key");
            mapping.ColumnMappings.Add("amulet_key", "amulet_key");
            adapter.TableMappings.Add(mapping); 
            selectCommand = new OleDbCommand("SELECT saleCtg_key, name"
                + " FROM SaleCTG WHERE saleCtg_key=? AND amulet_key=?;", connection);
            selectCommand.CommandType = CommandType.Text;
            // OLE DB fills ? placeholders by position, so parameters must be added in the same
            // order as the ? marks; the names are only labels, and the source column binds each
            // one to a DataRow column.
            selectCommand.Parameters.Add("saleCtg_key",
                OleDbType.Integer, 0, "saleCtg_key");
            selectCommand.Parameters.Add("amulet_key",
                OleDbType.Integer, 0, "amulet_key");
            adapter.SelectCommand = selectCommand;
            updateCommand = new OleDbCommand("UPDATE SaleCTG SET"
                + " saleCtg_key=?, amulet_key=? "
                + "WHERE saleCtg_key=? AND amulet_key=?;", connection);
            updateCommand.CommandType = CommandType.Text;
            updateCommand.Parameters.Add("saleCtg_key",
                OleDbType.Integer, 0, "saleCtg_key");
            updateCommand.Parameters.Add("amulet_key",
                OleDbType.Integer, 0, "amulet_key");
            // These two read the row's Original version, so the WHERE clause finds the row by the
            // keys it had when loaded while SET writes the current ones; changing amulet_key from
            // 3 to 5 runs SET amulet_key=5 WHERE amulet_key=3.
            parameter = updateCommand.Parameters.Add("Original_saleCtg_key",
                OleDbType.Integer, 0, "saleCtg_key");
            parameter.SourceVersion = DataRowVersion.Original;
            updateCommand.Parameters.Add("Amulet_key_Original",
                OleDbType.Integer, 0, "amulet_key").SourceVersion = DataRowVersion.Original; 
            adapter.UpdateCommand = updateCommand;
            deleteCommand = new OleDbCommand("DELETE FROM SaleCTG "
                + "WHERE saleCtg_key=? AND amulet_key=?", connection);
            deleteCommand.CommandType = CommandType.Text;
            // Deleted rows expose only their Original values, so both delete parameters read that
            // version.
            parameter = deleteCommand.Parameters.Add("Original_saleCtg_key",
                OleDbType.Integer, 0, "saleCtg_key");
            parameter.SourceVersion = DataRowVersion.Original;
            deleteCommand.Parameters.Add("Amulet_key_Original",
                OleDbType.Integer, 0, "amulet_key").SourceVersion = DataRowVersion.Original;
            adapter.DeleteCommand = deleteCommand;
            // Kept only in a local; the adapter's InsertCommand is the sole reference to it.
            OleDbCommand insertCommand = new OleDbCommand("INSERT INTO SaleCTG"
                + " (saleCtg_key, amulet_key) VALUES (?, ?);", connection);
            insertCommand.CommandType = CommandType.Text;
            insertCommand.Parameters.Add("saleCtg_key",
                OleDbType.Integer, 0, "saleCtg_key");
            insertCommand.Parameters.Add("amulet_key",
                OleDbType.Integer, 0, "amulet_key");
            adapter.InsertCommand = insertCommand;
        }
        /// <summary>
        /// The adapter runs the insert, update or delete command for each Added, Modified or
        /// Deleted row and returns how many rows were affected.
        /// </summary>
        public int UpdateRecord(DataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        public int UpdateRecord(params DataRow[] dataRows)
        {          
            return this.Adapter.Update(dataRows);
        }
        /// <summary>
        /// Runs straight away on this instance's connection, without the adapter, so that connection
        /// must already be open; returns the number of rows removed, or 0 if no row matched the
        /// pair.
        /// </summary>
        public int DeleteRecord(int saleCtgKey, int amuletKey)
        {
            // This local hides the field of the same name, so the adapter's delete command is left
            // untouched.
            OleDbCommand deleteCommand = null;
            
                deleteCommand = new OleDbCommand("DELETE FROM SaleCTG "
                    + "WHERE saleCtg_key=? AND amulet_key=?", connection); 
                // Added in the same order as the ? marks, saleCtgKey first and amuletKey second.
                deleteCommand.Parameters.Add(new OleDbParameter("saleCtg_key",
                    saleCtgKey));
                deleteCommand.Parameters.Add(new OleDbParameter("amulet_key",
                    amuletKey));
            return deleteCommand.ExecuteNonQuery();
        }
	
	}
}
