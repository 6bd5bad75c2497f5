/*
 * Saves Amulet records through a single OleDbDataAdapter that is built on first use, with insert,
 * update and delete commands that all share the connection given to the constructor. Callers pass
 * DataTables or DataRows to UpdateRecord. The adapter then runs one command per changed row,
 * picked by that row's state, and the table mapping translates between database column names and
 * the DataTable's own names. After each successful insert, a static RowUpdated handler copies the
 * new AmuletKey back into the row. DeleteRecord runs its own command directly on the connection
 * and leaves any loaded rows untouched.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;



namespace SolnoVan.Data {
		
	/// <summary>
	/// Represents a data-access class that manages all data from Amulet.
	/// </summary>
	public class AmuletOleDbData {

		//***************************************************************
		// Private variables
		//***************************************************************		
	
		private OleDbConnection   connection = null;
	
		/// <summary>
		/// Stays null until the Adapter property is first read, then holds the one adapter that
		/// every later UpdateRecord call reuses.
		/// </summary>
		private OleDbDataAdapter	adapter =   null;

		/// <summary>
		/// Scratch slots used only while the Adapter getter builds its commands. Afterwards,
		/// command is left holding the delete command and parameter holds its key parameter, and no
		/// other member reads either of them.
		/// </summary>
		private OleDbCommand command = null;
		private OleDbParameter parameter = null;

		
		//***************************************************************
		// The class constructor.
		//***************************************************************		

		/// <summary>
		/// Initializes a new instance of AmuletOleDbData class with a specified database connection.
		/// </summary>
		/// <param name="connection">An OleDbConnection object that represents the database connection.</param>
		public AmuletOleDbData(OleDbConnection connection) {
			// The connection is stored, not opened. Every command built later points at this same
			// object, so it has to stay usable for as long as this instance is.
			this.connection = connection; 
		}
		
		
		//***************************************************************
		// Public methods
		//***************************************************************		
		
		/// <summary>
		/// Updates data source with modified data rows in a specified data table.
		/// </summary>
		/// <param name="dataTable">A DataTable that contains the rows to update.</param>
		/// <returns>The number of rows successfully updated.</returns>
		public int UpdateRecord(System.Data.DataTable dataTable) {
			// The adapter runs one insert, update or delete per row according to its RowState,
			// skips unchanged rows, and returns the total number of rows affected, so an empty or
			// unchanged table gives 0. The table mapping is matched by the DataTable's TableName,
			// so the table must be named tbl_Amulet_OLE for the amt_ column names to be used.
			return Adapter.Update(dataTable);
		}
		
	
		/// <summary>
		/// Updates data source with modified specified data rows.
		/// </summary>
		/// <param name="dataRows">An array of DataRow objects that contain the rows to update.</param>
		/// <returns>The number of rows successfully updated.</returns>
		public int UpdateRecord(params System.Data.DataRow[] dataRows) {
			// Rows are handled the same way as a whole table, with each row's own table supplying
			// the TableName that the mapping is matched against.
			return Adapter.Update(dataRows);
		}

		/// <summary>
		/// Deletes directly in the database by key and returns the number of rows removed, which is
		/// 0 when no row has that key. Any DataRow already loaded with that key stays in its table
		/// unchanged.
		/// </summary>
		public int DeleteRecord(int amuletKey) {
			OleDbCommand command = new OleDbCommand(
				"DELETE FROM Amulet WHERE AmuletKey = ?", connection);
			// OLE DB fills ? placeholders by position, not by name, so this single parameter
			// supplies the key regardless of what it is named.
			command.Parameters.Add(new System.Data.OleDb.OleDbParameter("Select", amuletKey));
			// This instance's connection must already be open, because this runs the command directly
			// instead of through the adapter.
			return command.ExecuteNonQuery();
		}
		
		
		//***************************************************************
		// Private properties
		//***************************************************************		
		
		private OleDbDataAdapter Adapter {
			// The first read builds and configures the adapter, and every later read returns that
			// same instance, so the mappings, commands and event handler are set up only once per
			// object.
			get {
				// Creates adapter object.
				if(adapter == null) {
					adapter = new OleDbDataAdapter();
					
					// Sets mapping for amulet table.
					DataTableMapping tMapping = new DataTableMapping();
					// Maps the adapter's default source table name to the tbl_Amulet_OLE DataTable, so
					// Update with a DataTable or rows from that table resolves its columns by
					// these mappings.
					tMapping.SourceTable = "Table";
					tMapping.DataSetTable = "tbl_Amulet_OLE";
					// Each pair maps a source column to its DataTable column, AmuletKey and AmuletCode to
					// amt_Key and amt_Code, the others to the same name; a renamed DataTable column must
					// change here as well.
					tMapping.ColumnMappings.Add("AmuletKey", "amt_Key");
					tMapping.ColumnMappings.Add("AmuletCode", "amt_Code");
					tMapping.ColumnMappings.Add("AmuletCardNumber", "AmuletCardNumber");
					tMapping.ColumnMappings.Add("AmuletMethodType", "AmuletMethodType");
					tMapping.ColumnMappings.Add("AmuletMethodStatus", "AmuletMethodStatus");
					tMapping.ColumnMappings.Add("AmuletPrice1", "AmuletPrice1");
					tMapping.ColumnMappings.Add("AmuletPrice2", "AmuletPrice2");
					tMapping.ColumnMappings.Add("AmuletDate", "AmuletDate");
					tMapping.ColumnMappings.Add("AmuletOutDate", "AmuletOutDate");
					tMapping.ColumnMappings.Add("AmuletOutDate1", "AmuletOutDate1");
					tMapping.ColumnMappings.Add("AmuletOutDate2", "AmuletOutDate2");
					tMapping.ColumnMappings.Add("AmuletOutDate3", "AmuletOutDate3");
					tMapping.ColumnMappings.Add("AmuletOutDate4", "AmuletOutDate4");
					tMapping.ColumnMappings.Add("AmuletCntrDate", "AmuletCntrDate");
					tMapping.ColumnMappings.Add("AmuletCntrDate1", "AmuletCntrDate1");
					tMapping.ColumnMappings.Add("AmuletCntrDate2", "AmuletCntrDate2");
					tMapping.ColumnMappings.Add("AmuletCntrDate3", "AmuletCntrDate3");
					tMapping.ColumnMappings.Add("AmuletCntrDate4", "AmuletCntrDate4");
					tMapping.ColumnMappings.Add("AmuletCntrDate5", "AmuletCntrDate5");
					tMapping.ColumnMappings.Add("AmuletCntrDate6", "AmuletCntrDate6");
					tMapping.ColumnMappings.Add("AmuletCntrDate7", "AmuletCntrDate7");
					tMapping.ColumnMappings.Add("AmuletCntrDate8", "AmuletCntrDate8");
					tMapping.ColumnMappings.Add("AmuletCntrDate9", "AmuletCntrDate9");
					tMapping.ColumnMappings.Add("AmuletCntrDate10", "AmuletCntrDate10");
					tMapping.ColumnMappings.Add("AmuletCntrDate11", "AmuletCntrDate11");
					tMapping.ColumnMappings.Add("AmuletCntrDate12", "AmuletCntrDate12");
					tMapping.ColumnMappings.Add("AmuletView", "AmuletView");
					tMapping.ColumnMappings.Add("AmuletPic", "AmuletPic");
					tMapping.ColumnMappings.Add("AmuletPic2", "AmuletPic2");
					tMapping.ColumnMappings.Add("AmuletPic3", "AmuletPic3");
					tMapping.ColumnMappings.Add("AmuletThumbPic", "AmuletThumbPic");
					tMapping.ColumnMappings.Add("AmuletThumbPic2", "AmuletThumbPic2");
					tMapping.ColumnMappings.Add("AmuletThumbPic3", "AmuletThumbPic3");
					// Adding the mapping to the adapter is what lets each command parameter's
					// source column below, such as AmuletCode or AmuletKey, resolve to the
					// DataTable column it is mapped to.
					adapter.TableMappings.Add(tMapping);
					
					// Sets command for Insert statement.
					command = new OleDbCommand(
						"INSERT INTO Amulet(AmuletCode, AmuletCardNumber, AmuletMethodType, " +
						"	AmuletMethodStatus, AmuletPrice1, AmuletPrice2, AmuletDate, " +
						"	AmuletOutDate, AmuletOutDate1, AmuletOutDate2, AmuletOutDate3, " +
						"	AmuletOutDate4, AmuletCntrDate, AmuletCntrDate1, AmuletCntrDate2, " +
						"	AmuletCntrDate3, AmuletCntrDate4, AmuletCntrDate5, AmuletCntrDate6, " +
						"	AmuletCntrDate7, AmuletCntrDate8, AmuletCntrDate9, AmuletCntrDate10, " +
						"	AmuletCntrDate11, AmuletCntrDate12, AmuletView, AmuletPic, AmuletPic2, " +
						"	AmuletPic3, AmuletThumbPic, AmuletThumbPic2, AmuletThumbPic3) " +
						"VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
						"	?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", connection);
					// AmuletKey is left out of the column list so the database assigns it, and
					// OnRowUpdated reads it back afterwards. The 32 parameters that follow must
					// stay in the same order as the 32 columns and placeholders, because OLE DB
					// binds them by position. Each parameter reads its value from the source
					// column named last in its call.
					command.CommandType = System.Data.CommandType.Text;
					command.Parameters.Add("AmuletCode", OleDbType.VarWChar, 0, "AmuletCode");
					command.Parameters.Add("AmuletCardNumber", OleDbType.Integer, 0, "AmuletCardNumber");
					command.Parameters.Add("AmuletMethodType", OleDbType.Integer, 0, "AmuletMethodType");
					command.Parameters.Add("AmuletMethodStatus", OleDbType.VarWChar, 0, "AmuletMethodStatus");
					command.Parameters.Add("AmuletPrice1", OleDbType.VarWChar, 0, "AmuletPrice1");
					command.Parameters.Add("AmuletPrice2", OleDbType.LongVarWChar, 0, "AmuletPrice2");
					command.Parameters.Add("AmuletDate", OleDbType.Integer, 0, "AmuletDate");
					command.Parameters.Add("AmuletOutDate", OleDbType.Integer, 0, "AmuletOutDate");
					command.Parameters.Add("AmuletOutDate1", OleDbType.Integer, 0, "AmuletOutDate1");
					command.Parameters.Add("AmuletOutDate2", OleDbType.SmallInt, 0, "AmuletOutDate2");
					command.Parameters.Add("AmuletOutDate3", OleDbType.UnsignedTinyInt, 0, "AmuletOutDate3");
					command.Parameters.Add("AmuletOutDate4", OleDbType.LongVarWChar, 0, "AmuletOutDate4");
					command.Parameters.Add("AmuletCntrDate", OleDbType.UnsignedTinyInt, 0, "AmuletCntrDate");
					command.Parameters.Add("AmuletCntrDate1", OleDbType.Date, 0, "AmuletCntrDate1");
					command.Parameters.Add("AmuletCntrDate2", OleDbType.Integer, 0, "AmuletCntrDate2");
					command.Parameters.Add("AmuletCntrDate3", OleDbType.Double, 0, "AmuletCntrDate3");
					command.Parameters.Add("AmuletCntrDate4", OleDbType.Double, 0, "AmuletCntrDate4");
					command.Parameters.Add("AmuletCntrDate5", OleDbType.Double, 0, "AmuletCntrDate5");
					command.Parameters.Add("AmuletCntrDate6", OleDbType.LongVarWChar, 0, "AmuletCntrDate6");
					command.Parameters.Add("AmuletCntrDate7", OleDbType.UnsignedTinyInt, 0, "AmuletCntrDate7");
					command.Parameters.Add("AmuletCntrDate8", OleDbType.Date, 0, "AmuletCntrDate8");
					command.Parameters.Add("AmuletCntrDate9", OleDbType.Integer, 0, "AmuletCntrDate9");
					command.Parameters.Add("AmuletCntrDate10", OleDbType.Double, 0, "AmuletCntrDate10");
					command.Parameters.Add("AmuletCntrDate11", OleDbType.Double, 0, "AmuletCntrDate11");
					command.Parameters.Add("AmuletCntrDate12", OleDbType.Double, 0, "AmuletCntrDate12");
					command.Parameters.Add("AmuletView", OleDbType.Double, 0, "AmuletView");
					command.Parameters.Add("AmuletPic", OleDbType.LongVarWChar, 0, "AmuletPic");
					command.Parameters.Add("AmuletPic2", OleDbType.Double, 0, "AmuletPic2");
					command.Parameters.Add("AmuletPic3", OleDbType.Double, 0, "AmuletPic3");
					command.Parameters.Add("AmuletThumbPic", OleDbType.VarWChar, 0, "AmuletThumbPic");
					command.Parameters.Add("AmuletThumbPic2", OleDbType.Integer, 0, "AmuletThumbPic2");
					command.Parameters.Add("AmuletThumbPic3", OleDbType.VarWChar, 0, "AmuletThumbPic3");
					// The adapter runs this command only for rows in the Added state.
					adapter.InsertCommand = command;
					
					// Sets command for Update statement.
					command = new OleDbCommand(
						"UPDATE amulet " +
						"SET AmuletCode = ?, AmuletCardNumber = ?, AmuletMethodType = ?, " +
						"	AmuletMethodStatus = ?, AmuletPrice1 = ?, AmuletPrice2 = ?, AmuletDate = ?, " +
						"	AmuletOutDate = ?, AmuletOutDate1 = ?, AmuletOutDate2 = ?, AmuletOutDate3 = ?, " +
						"	AmuletOutDate4 = ?, AmuletCntrDate = ?, AmuletCntrDate1 = ?, AmuletCntrDate2 = ?, " +
						"	AmuletCntrDate3 = ?, AmuletCntrDate4 = ?, AmuletCntrDate5 = ?, AmuletCntrDate6 = ?, " +
						"	AmuletCntrDate7 = ?, AmuletCntrDate8 = ?, AmuletCntrDate9 = ?, AmuletCntrDate10 = ?, " +
						"	AmuletCntrDate11 = ?, AmuletCntrDate12 = ?, AmuletView = ?, AmuletPic = ?, AmuletPic2 = ?, " +
						"	AmuletPic3 = ?, AmuletThumbPic = ?, AmuletThumbPic2 = ?, AmuletThumbPic3 = ? " +
						"WHERE (AmuletKey = ?)", connection);
					// The 32 SET parameters repeat the insert list in the same order, and the key
					// parameter comes last to fill the WHERE placeholder. Inserting a parameter
					// anywhere else would shift every later value into the wrong column.
					command.CommandType = System.Data.CommandType.Text;
					command.Parameters.Add("AmuletCode", OleDbType.VarWChar, 0, "AmuletCode");
					command.Parameters.Add("AmuletCardNumber", OleDbType.Integer, 0, "AmuletCardNumber");
					command.Parameters.Add("AmuletMethodType", OleDbType.Integer, 0, "AmuletMethodType");
					command.Parameters.Add("AmuletMethodStatus", OleDbType.VarWChar, 0, "AmuletMethodStatus");
					command.Parameters.Add("AmuletPrice1", OleDbType.VarWChar, 0, "AmuletPrice1");
					command.Parameters.Add("AmuletPrice2", OleDbType.LongVarWChar, 0, "AmuletPrice2");
					command.Parameters.Add("AmuletDate", OleDbType.Integer, 0, "AmuletDate");
					command.Parameters.Add("AmuletOutDate", OleDbType.Integer, 0, "AmuletOutDate");
					command.Parameters.Add("AmuletOutDate1", OleDbType.Integer, 0, "AmuletOutDate1");
					command.Parameters.Add("AmuletOutDate2", OleDbType.SmallInt, 0, "AmuletOutDate2");
					command.Parameters.Add("AmuletOutDate3", OleDbType.UnsignedTinyInt, 0, "AmuletOutDate3");
					command.Parameters.Add("AmuletOutDate4", OleDbType.LongVarWChar, 0, "AmuletOutDate4");
					command.Parameters.Add("AmuletCntrDate", OleDbType.UnsignedTinyInt, 0, "AmuletCntrDate");
					command.Parameters.Add("AmuletCntrDate1", OleDbType.Date, 0, "AmuletCntrDate1");
					command.Parameters.Add("AmuletCntrDate2", OleDbType.Integer, 0, "AmuletCntrDate2");
					command.Parameters.Add("AmuletCntrDate3", OleDbType.Double, 0, "AmuletCntrDate3");
					command.Parameters.Add("AmuletCntrDate4", OleDbType.Double, 0, "AmuletCntrDate4");
					command.Parameters.Add("AmuletCntrDate5", OleDbType.Double, 0, "AmuletCntrDate5");
					command.Parameters.Add("AmuletCntrDate6", OleDbType.LongVarWChar, 0, "AmuletCntrDate6");
					command.Parameters.Add("AmuletCntrDate7", OleDbType.UnsignedTinyInt, 0, "AmuletCntrDate7");
					command.Parameters.Add("AmuletCntrDate8", OleDbType.Date, 0, "AmuletCntrDate8");
					command.Parameters.Add("AmuletCntrDate9", OleDbType.Integer, 0, "AmuletCntrDate9");
					command.Parameters.Add("AmuletCntrDate10", OleDbType.Double, 0, "AmuletCntrDate10");
					command.Parameters.Add("AmuletCntrDate11", OleDbType.Double, 0, "AmuletCntrDate11");
					command.Parameters.Add("AmuletCntrDate12", OleDbType.Double, 0, "AmuletCntrDate12");
					command.Parameters.Add("AmuletView", OleDbType.Double, 0, "AmuletView");
					command.Parameters.Add("AmuletPic", OleDbType.LongVarWChar, 0, "AmuletPic");
					command.Parameters.Add("AmuletPic2", OleDbType.Double, 0, "AmuletPic2");
					command.Parameters.Add("AmuletPic3", OleDbType.Double, 0, "AmuletPic3");
					command.Parameters.Add("AmuletThumbPic", OleDbType.VarWChar, 0, "AmuletThumbPic");
					command.Parameters.Add("AmuletThumbPic2", OleDbType.Integer, 0, "AmuletThumbPic2");
					command.Parameters.Add("AmuletThumbPic3", OleDbType.VarWChar, 0, "AmuletThumbPic3");
					parameter = command.Parameters.Add("Original_AmuletKey", OleDbType.Integer, 0, "AmuletKey");
					// Binding the key to the row's Original version makes the update target the
					// row as it was loaded. For example, a row loaded with amt_Key 7 and then
					// edited to 9 in the DataTable is still updated WHERE AmuletKey = 7.
					parameter.SourceVersion = DataRowVersion.Original;
					adapter.UpdateCommand = command;
					
					// Sets command for Delete statement.
					command = new OleDbCommand(
						"DELETE FROM Amulet WHERE (AmuletKey = ?)", connection);
					command.CommandType = System.Data.CommandType.Text;
					parameter =  command.Parameters.Add("Original_AmuletKey", OleDbType.Integer, 0, "AmuletKey");
					// A Deleted row keeps only its Original values, so the key has to come from
					// that version for the delete to find its row.
					parameter.SourceVersion = DataRowVersion.Original;
					adapter.DeleteCommand = command;
					
					// The handler is subscribed inside the null check, so it is attached only once
					// and runs a single time for each row event.
					adapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
				}
				return adapter;
			}
		}
		
		//***************************************************************
		// Private methods
		//***************************************************************		
		
		/// <summary>
		/// Handles OnRowUpdated event of the OleDbDataAdapter.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e) {
			// The handler is static, so it works only from the event data, taking its connection
			// from the command that just ran rather than from this instance.
			OleDbCommand identity = null;
			// Only inserts that completed without error reach the key lookup, while updates,
			// deletes and failed rows pass through with their status unchanged. SELECT @@IDENTITY
			// runs on the same connection as the insert, because the value it returns belongs to
			// that connection's last insert. If that query throws, the exception propagates out of
			// UpdateRecord. Setting Status to SkipCurrentRow tells the adapter to skip its
			// remaining processing for this row only, and the other rows are still sent.
			if(e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) {
				// Gets last AmuletKey data.
				identity = new OleDbCommand(
					"SELECT @@IDENTITY", e.Command.Connection);

				// Reads the key the database just assigned to the inserted row and writes it into
				// the DataRow, so later updates and deletes of that row can find it by amt_Key.
				// The cast assumes the scalar comes back as an int.
				e.Row["amt_Key"] = (int)identity.ExecuteScalar();
			
				// Sets status.
				e.Status = UpdateStatus.SkipCurrentRow;
			}
		}


	}
	    
}
