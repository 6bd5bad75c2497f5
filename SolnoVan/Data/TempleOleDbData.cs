/*
 * Reads and writes Temple rows through an OLE DB adapter on the connection given to the
 * constructor, matching rows by their name column rather than by a key in updates and deletes. The
 * commands are built the first time an UpdateRecord overload reads the Adapter property.
 * UpdateRecord then lets the adapter run insert, update or delete for each changed row, while
 * DeleteRecord runs its own delete at once.
 */
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SolnoVan.Data
{
	public class TempleOleDbData 
	{

        private OleDbConnection connection;
        private OleDbCommand selectCommand, updateCommand, deleteCommand;
        private OleDbDataAdapter adapter;
        /// <summary>
        /// Scratch slot reused so SourceVersion can be set on the parameter just added.
        /// </summary>
        private OleDbParameter parameter;

        public TempleOleDbData(OleDbConnection connection) :
            base()
        {
            this.connection = connection;
        }
    
        /// <summary>
        /// Builds the adapter once, on first access, and returns the same instance afterwards.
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
            // Only the "name" column is mapped, so the DataTable's "tt_name" column is the one that
            // drives updates and deletes.
            DataTableMapping mapping = new DataTableMapping();
            mapping.SourceTable = "Table";
            mapping.DataSetTable = "Temple";
            mapping.ColumnMappings.Add("name", "tt_name");
            adapter.TableMappings.Add(mapping);
            selectCommand = new OleDbCommand("SELECT temple_key, templeName, "
                + "name FROM Temple WHERE temple_key=?", connection);
            selectCommand.CommandType = CommandType.Text;
            selectCommand.Parameters.Add("name", 
                OleDbType.VarWChar, 0, "name");
            adapter.SelectCommand = selectCommand;
            updateCommand = new OleDbCommand("UPDATE Temple SET "
                + "name=? WHERE name=? ; ", connection);
            updateCommand.CommandType = CommandType.Text;
            updateCommand.Parameters.Add("name", 
                OleDbType.VarWChar, 0, "name");
            // Reads the name as loaded, so renaming "A" to "B" runs SET name='B' WHERE name='A',
            // and every row sharing the old name "A" is renamed too.
            parameter = updateCommand.Parameters.Add("Original_name", 
                OleDbType.VarWChar, 0, "name");
            parameter.SourceVersion = DataRowVersion.Original;
            adapter.UpdateCommand = updateCommand;
            deleteCommand = new OleDbCommand("DELETE FROM Temple "
                + "WHERE name=?", connection);
            deleteCommand.CommandType = CommandType.Text;
            // Deleted rows carry only Original values; the delete removes every row holding that
            // name.
            parameter = deleteCommand.Parameters.Add("Original_name", 
                OleDbType.VarWChar, 0, "name");
            parameter.SourceVersion = DataRowVersion.Original;
            adapter.DeleteCommand = deleteCommand;
            // Only name is written, so every other Temple column gets whatever the database
            // supplies.
            OleDbCommand insertCommand = new OleDbCommand("INSERT INTO Temple "
                + "(name) VALUES (?)", connection);
            insertCommand.CommandType = CommandType.Text;
            insertCommand.Parameters.Add("name", 
                OleDbType.VarWChar, 0, "name");
            adapter.InsertCommand = insertCommand;
        }
        public int UpdateRecord(DataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Updates the DataSet table that the "Table" mapping names, here the one called Temple.
        /// </summary>
        public int UpdateRecord(DataSet dataSet)
        {
            return this.Adapter.Update(dataSet);
        }

        /// <summary>
        /// Lets callers push just the chosen rows; other pending changes in the same table stay
        /// pending.
        /// </summary>
        public int UpdateRecord(params DataRow[] dataRows)
        {
            return this.Adapter.Update(dataRows);
        }

        /// <summary>
        /// Removes every Temple row with the given name and returns how many were deleted; this
        /// instance's connection must already be open.
        /// </summary>
        public int DeleteRecord(string name)
        {
            // This local hides the field of the same name, so the adapter's delete command is not
            // changed.
            OleDbCommand deleteCommand = null;
            deleteCommand = new OleDbCommand("DELETE FROM Temple "
                + "WHERE name=? ;", connection);
            // The single ? is filled from this parameter, so the match is on exact equality with
            // name.
            deleteCommand.Parameters.Add(
                new OleDbParameter("name", name));
            return deleteCommand.ExecuteNonQuery();
        }
    }
}
