/*
 * Writes Category rows back to an OLE DB database through a data adapter built on first use, and
 * deletes single rows by key with a direct command. The adapter's insert, update and delete
 * commands bind row columns to positional parameters. Its RowUpdated handler reads the new key
 * after each insert and writes it into the row. The constructor's connection must be set before
 * any call, and DeleteRecord needs it already open.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SolnoVan.Data
{
    /// <summary>
    /// Datenklasse für Category.
	/// </summary>
	public class CategoryOleDbData
	{

		#region eigene Methoden & Objekte
		/// <summary>
		/// Each instance keeps its own connection; the insert-key lookup in OnRowUpdated uses
		/// the connection of the command that ran the insert.
		/// </summary>
		private OleDbConnection nativeOleDbConnection;
		/// <summary>
		/// Stays null until the DataAdapter property first calls InitDataAdapter, so constructing
		/// the object does not touch the database.
		/// </summary>
		private OleDbDataAdapter nativeOleDbDataAdapter = null;
		/// <summary>
		/// Working slot reused while each of the three commands is built; after InitDataAdapter it
		/// holds the delete command.
		/// </summary>
		private OleDbCommand nativeOleDbCommand = null;
		/// <summary>
		/// Overwritten in the same way, so it ends up as the delete command's key parameter.
		/// </summary>
		private OleDbParameter PrimKeyParameter = null;


		/// <summary>
		/// Es werden mehrere Verbindung unterstuetzt, der Konstruktor
		/// muss also explizit von außen gerufen werden und die Connection
		/// mitgegeben.
		/// </summary>
		public CategoryOleDbData(OleDbConnection connection)
		{
			nativeOleDbConnection = connection;
		}


		private OleDbDataAdapter DataAdapter
		{
			get
			{
				// The adapter and its commands are built once per instance, on the first
				// UpdateRecord call, with the connection held at that moment.
				if (this.nativeOleDbDataAdapter == null)
					InitDataAdapter();
				return nativeOleDbDataAdapter;
			}
		}


		private void InitDataAdapter()
		{
			// The key column id is looked up again in OnRowUpdated, so changing it here means
			// changing it there too.
			string keyColumn = AwardOleDbData.GetString(1304539628);
			string textColumn = AwardOleDbData.GetString(1304539645);
			string longTextColumn = AwardOleDbData.GetString(1304539643);
			string flagColumn = AwardOleDbData.GetString(1304539640);
			string keyParameter = AwardOleDbData.GetString(1304539580);

			this.nativeOleDbDataAdapter = new OleDbDataAdapter();
			// Maps each of the four columns to a column of the same name in the Category table.
			DataTableMapping tableMapping = new DataTableMapping();
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "Category";
			tableMapping.ColumnMappings.Add(keyColumn, keyColumn);
			tableMapping.ColumnMappings.Add(textColumn, textColumn);
			tableMapping.ColumnMappings.Add(longTextColumn, longTextColumn);
			tableMapping.ColumnMappings.Add(flagColumn, flagColumn);
			this.nativeOleDbDataAdapter.TableMappings.Add(tableMapping);

			nativeOleDbCommand = new OleDbCommand(AwardOleDbData.GetString(1304539582), nativeOleDbConnection);
			nativeOleDbCommand.CommandType = CommandType.Text;
			// OLE DB text commands bind parameters by position, so the order of these Add calls
			// must match the placeholders in the insert text. A size of 0 lets the provider take
			// the size from the value.
			nativeOleDbCommand.Parameters.Add(textColumn, OleDbType.VarWChar, 0, textColumn);
			nativeOleDbCommand.Parameters.Add(longTextColumn, OleDbType.LongVarWChar, 0, longTextColumn);
			nativeOleDbCommand.Parameters.Add(flagColumn, OleDbType.Boolean, 0, flagColumn);
			this.nativeOleDbDataAdapter.InsertCommand = nativeOleDbCommand;

			nativeOleDbCommand = new OleDbCommand(AwardOleDbData.GetString(1304539583), nativeOleDbConnection);
			nativeOleDbCommand.CommandType = CommandType.Text;
			nativeOleDbCommand.Parameters.Add(textColumn, OleDbType.VarWChar, 0, textColumn);
			nativeOleDbCommand.Parameters.Add(longTextColumn, OleDbType.LongVarWChar, 0, longTextColumn);
			nativeOleDbCommand.Parameters.Add(flagColumn, OleDbType.Boolean, 0, flagColumn);
			// The key comes last and is read from the row's Original version, so the match uses
			// the key as loaded even if the key column was edited.
			PrimKeyParameter = nativeOleDbCommand.Parameters.Add(keyParameter, OleDbType.Integer, 0, keyColumn);
			PrimKeyParameter.SourceVersion = DataRowVersion.Original;
			this.nativeOleDbDataAdapter.UpdateCommand = nativeOleDbCommand;

			nativeOleDbCommand = new OleDbCommand(AwardOleDbData.GetString(1304539581), nativeOleDbConnection);
			nativeOleDbCommand.CommandType = CommandType.Text;
			PrimKeyParameter = nativeOleDbCommand.Parameters.Add(keyParameter, OleDbType.Integer, 0, keyColumn);
			PrimKeyParameter.SourceVersion = DataRowVersion.Original;
			this.nativeOleDbDataAdapter.DeleteCommand = nativeOleDbCommand;
			// Subscribed only once, because InitDataAdapter runs only while the adapter field is
			// null.
			nativeOleDbDataAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
		}


		protected static void OnRowUpdated(Object sender, OleDbRowUpdatedEventArgs e)
		{
			// Wenn INSERT dann Schlüsselfeld abholen
			if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
			{
				// Uses the insert command's own connection, which the adapter keeps open during
				// the update, rather than a new connection.
				OleDbCommand getKeyCommand = new OleDbCommand(AwardOleDbData.GetString(1304539634), e.Command.Connection);
				// The scalar is unboxed to int, so a null or non-integer result throws and ends
				// the update. Writing the key into the in-memory row lets later updates and
				// deletes of that row match it.
				e.Row[AwardOleDbData.GetString(1304539628)] = (int)getKeyCommand.ExecuteScalar();
				// Only rows whose status was Continue get here, so rows already marked as failed
				// or skipped keep their status.
				e.Status = UpdateStatus.SkipCurrentRow;
			}
		}


		//------------ eigene überladene Funktionen für die Datenbank ---------

		/// <summary>
		/// Speichern DataTable sowie alle Beziehungen (auch nicht manuell
		/// eingebaute)
		/// </summary>
		public int UpdateRecord(DataTable dataTable)
		{
			// Added, Modified and Deleted rows go to the insert, update and delete commands;
			// unchanged rows are left out of the returned count.
			return this.DataAdapter.Update(dataTable);
		}


		/// <summary>
		/// Speichern DataRow sowie alle untergeordneten Beziehungen (auch
		/// manuell eingebaute)
		/// </summary>
		public int UpdateRecord(params DataRow[] dataRows)
		{
			// Same as the table overload but limited to the given rows, so an empty array sends
			// nothing.
			return this.DataAdapter.Update(dataRows);
		}


		/// <summary>
		/// Datensaetze loeschen
		/// </summary>
		/// <param name="categoryKey">Datensatz zu categoryKey</param>
		public int DeleteRecord(int categoryKey)
		{
			// Bypasses the adapter and runs at once on the stored connection, returning the number
			// of affected rows.
			OleDbCommand objCommand = new OleDbCommand(AwardOleDbData.GetString(1304539578), nativeOleDbConnection);
			objCommand.Parameters.Add(new OleDbParameter(AwardOleDbData.GetString(1304539579), categoryKey));
			return objCommand.ExecuteNonQuery();
		}
		#endregion
	}
}
