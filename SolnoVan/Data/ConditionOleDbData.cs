/*
 * Writes Condition rows back to an OLE DB database through a lazily built data adapter and deletes
 * single rows by key with a direct command. Row columns feed positional parameters of the insert,
 * update and delete commands. After each insert, a RowUpdated handler fetches the generated key
 * and stores it in the row. The adapter's commands take whatever connection the field holds on
 * first use, and DeleteRecord reads the field on every call.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace SolnoVan.Data
{
    /// <summary>
    /// Datenklasse für Condition.
	/// </summary>
	public class ConditionOleDbData
	{

		#region eigene Methoden & Objekte
		/// <summary>
		/// Static and shared by all instances: a later constructor call with another connection
		/// changes the connection used by every instance.
		/// </summary>
		private static OleDbConnection nativeOleDbConnection;
		/// <summary>
		/// Null until the first UpdateRecord call goes through the DataAdapter property.
		/// </summary>
		private OleDbDataAdapter nativeOleDbDataAdapter = null;
		/// <summary>
		/// Reused for all three commands during setup and left pointing at the delete command.
		/// </summary>
		private OleDbCommand nativeOleDbCommand = null;
		/// <summary>
		/// Ends up as the delete command's key parameter after setup.
		/// </summary>
		private OleDbParameter PrimKeyParameter = null;


		/// <summary>
		/// Es werden mehrere Verbindung unterstuetzt, der Konstruktor
		/// muss also explizit von außen gerufen werden und die Connection
		/// mitgegeben.
		/// </summary>
		public ConditionOleDbData(OleDbConnection connection)
		{
			nativeOleDbConnection = connection;
		}


		private OleDbDataAdapter DataAdapter
		{
			get
			{
				// Builds the adapter once per instance; later calls reuse it and its commands.
				if (this.nativeOleDbDataAdapter == null)
					InitDataAdapter();
				return nativeOleDbDataAdapter;
			}
		}


		private void InitDataAdapter()
		{
			// This key id is read again in OnRowUpdated, so the two must stay in step.
			string keyColumn = AwardOleDbData.GetString(1304539625);
			string textColumn = AwardOleDbData.GetString(1304539645);
			string longTextColumn = AwardOleDbData.GetString(1304539643);
			string flagColumn = AwardOleDbData.GetString(1304539640);
			string keyParameter = AwardOleDbData.GetString(1304539575);

			this.nativeOleDbDataAdapter = new OleDbDataAdapter();
			// Maps the four columns by identical names onto the Condition table.
			DataTableMapping tableMapping = new DataTableMapping();
			tableMapping.SourceTable = "Table";
			tableMapping.DataSetTable = "Condition";
			tableMapping.ColumnMappings.Add(keyColumn, keyColumn);
			tableMapping.ColumnMappings.Add(textColumn, textColumn);
			tableMapping.ColumnMappings.Add(longTextColumn, longTextColumn);
			tableMapping.ColumnMappings.Add(flagColumn, flagColumn);
			this.nativeOleDbDataAdapter.TableMappings.Add(tableMapping);

			nativeOleDbCommand = new OleDbCommand(AwardOleDbData.GetString(1304539577), nativeOleDbConnection);
			nativeOleDbCommand.CommandType = CommandType.Text;
			// Parameters are bound by position in OLE DB text commands, so this order has to
			// follow the placeholders in the insert text; size 0 leaves the size to the value.
			nativeOleDbCommand.Parameters.Add(textColumn, OleDbType.VarWChar, 0, textColumn);
			nativeOleDbCommand.Parameters.Add(longTextColumn, OleDbType.LongVarWChar, 0, longTextColumn);
			nativeOleDbCommand.Parameters.Add(flagColumn, OleDbType.Boolean, 0, flagColumn);
			this.nativeOleDbDataAdapter.InsertCommand = nativeOleDbCommand;

			nativeOleDbCommand = new OleDbCommand(AwardOleDbData.GetString(1304539574), nativeOleDbConnection);
			nativeOleDbCommand.CommandType = CommandType.Text;
			nativeOleDbCommand.Parameters.Add(textColumn, OleDbType.VarWChar, 0, textColumn);
			nativeOleDbCommand.Parameters.Add(longTextColumn, OleDbType.LongVarWChar, 0, longTextColumn);
			nativeOleDbCommand.Parameters.Add(flagColumn, OleDbType.Boolean, 0, flagColumn);
			// Added last and taken from the Original row version, so an edited key still matches
			// the stored row.
			PrimKeyParameter = nativeOleDbCommand.Parameters.Add(keyParameter, OleDbType.Integer, 0, keyColumn);
			PrimKeyParameter.SourceVersion = DataRowVersion.Original;
			this.nativeOleDbDataAdapter.UpdateCommand = nativeOleDbCommand;

			nativeOleDbCommand = new OleDbCommand(AwardOleDbData.GetString(1304539572), nativeOleDbConnection);
			nativeOleDbCommand.CommandType = CommandType.Text;
			// The delete command needs only the original key.
			PrimKeyParameter = nativeOleDbCommand.Parameters.Add(keyParameter, OleDbType.Integer, 0, keyColumn);
			PrimKeyParameter.SourceVersion = DataRowVersion.Original;
			this.nativeOleDbDataAdapter.DeleteCommand = nativeOleDbCommand;
			// Registered once, because the adapter is built only once per instance.
			nativeOleDbDataAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
		}


		protected static void OnRowUpdated(Object sender, OleDbRowUpdatedEventArgs e)
		{
			// Wenn INSERT dann Schlüsselfeld abholen
			if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
			{
				// Runs on the connection that just executed the insert and is still open under the
				// adapter.
				OleDbCommand getKeyCommand = new OleDbCommand(AwardOleDbData.GetString(1304539634), e.Command.Connection);
				// A null or non-integer scalar makes the int unboxing throw and stops the update.
				// Otherwise the in-memory row gets the database key for later changes.
				e.Row[AwardOleDbData.GetString(1304539625)] = (int)getKeyCommand.ExecuteScalar();
				// The guard above ensures only Continue rows reach this point, so errors and
				// earlier skips keep their status.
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
			// Sends Added, Modified and Deleted rows to the matching command and returns the
			// adapter's count of updated rows.
			return this.DataAdapter.Update(dataTable);
		}


		/// <summary>
		/// Speichern DataRow sowie alle untergeordneten Beziehungen (auch
		/// manuell eingebaute)
		/// </summary>
		public int UpdateRecord(params DataRow[] dataRows)
		{
			// Only the rows passed are sent, so an empty call changes nothing.
			return this.DataAdapter.Update(dataRows);
		}


		/// <summary>
		/// Datensaetze loeschen
		/// </summary>
		/// <param name="conditionKey">Datensatz zu conditionKey</param>
		public int DeleteRecord(int conditionKey)
		{
			// Runs directly on the connection field without the adapter; the connection must
			// already be open, and the affected row count is returned.
			OleDbCommand objCommand = new OleDbCommand(AwardOleDbData.GetString(1304539573), nativeOleDbConnection);
			objCommand.Parameters.Add(new OleDbParameter(AwardOleDbData.GetString(1304539570), conditionKey));
			return objCommand.ExecuteNonQuery();
		}
		#endregion
	}
}
