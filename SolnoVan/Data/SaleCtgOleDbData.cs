/*
 * Saves sale category rows, a key and one text column, to the database through a lazily built
 * OleDbDataAdapter, and deletes single rows by key with a direct command. A RowUpdated handler
 * writes a key from the database into each newly inserted row. A static UpdateRecord overload
 * instead saves rows through an adapter the caller supplies.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace SolnoVan.Data
{
	/// <summary>
	/// Class Data สำหรับเรียกข้อมูลจากฐานข้อมูล แบบ OleDB 
	/// </summary>
	/// <remarks>
	/// สามารถแก้ใขได้เพื่อความเหมาะสมในแต่ละโปรแกรม
	/// </remarks>
	public class SaleCtgOleDbData
	{
		private static OleDbConnection _connection;

		public SaleCtgOleDbData(OleDbConnection connection)
		{
			//เปิด connextion จากภายนอก
			_connection = connection;
		}

		private OleDbDataAdapter _adapter;
		private OleDbCommand _command;
		private OleDbParameter _parameter;

		private OleDbDataAdapter Adapter
		{
			get {
				// Built once per instance on first use, with the commands bound to the connection
				// held at that moment.
				if (_adapter == null) 
					InitializeAdapter();
				return _adapter;
			}

		}

		/// <summary>
		/// Initializes the _adapter for the Data instance.
		/// </summary>
		private void InitializeAdapter() 
		{
			_adapter = new OleDbDataAdapter();

			//
			// Adapter
			//
			System.Data.Common.DataTableMapping tableMapping = new System.Data.Common.DataTableMapping();

			tableMapping.SourceTable = AwardOleDbData.GetString(1304539646);
			tableMapping.DataSetTable = AwardOleDbData.GetString(1304539504);
			tableMapping.ColumnMappings.Add(AwardOleDbData.GetString(1304539505), AwardOleDbData.GetString(1304539505));
			tableMapping.ColumnMappings.Add(AwardOleDbData.GetString(1304539645), AwardOleDbData.GetString(1304539645));
			// _adapter is already set, so reading the property here does not rebuild the adapter.
			Adapter.TableMappings.Add(tableMapping);

			//
			// InsertCommand
			//
            _command = new OleDbCommand(
                AwardOleDbData.GetString(1304539502), 
                _connection);
			_command.CommandType = CommandType.Text;
			// One positional parameter; its order must match the placeholder in the insert text.
			_command.Parameters.Add(AwardOleDbData.GetString(1304539645), OleDbType.VarWChar, 0, AwardOleDbData.GetString(1304539645));
			_adapter.InsertCommand = _command;

			//
			// UpdateCommand
			//
			_command = new OleDbCommand(AwardOleDbData.GetString(1304539503), _connection);
			_command.CommandType = CommandType.Text;
			_command.Parameters.Add(AwardOleDbData.GetString(1304539645), OleDbType.VarWChar, 0, AwardOleDbData.GetString(1304539645));
			// Two positional parameters: the new text value first, then the key from the row's
			// Original version, so an edited key still finds the stored row.
			_parameter = _command.Parameters.Add(AwardOleDbData.GetString(1304539500), OleDbType.Integer, 0, AwardOleDbData.GetString(1304539505));
			_parameter.SourceVersion = DataRowVersion.Original;
			_adapter.UpdateCommand = _command;

			//
			// DeleteCommand
			//
			_command = new OleDbCommand(AwardOleDbData.GetString(1304539501), _connection);
			_command.CommandType = CommandType.Text;
			// Deleted rows keep only their Original values, which is where the key is read.
			_parameter = _command.Parameters.Add(AwardOleDbData.GetString(1304539500), OleDbType.Integer, 0, AwardOleDbData.GetString(1304539505));
			_parameter.SourceVersion = DataRowVersion.Original;
			_adapter.DeleteCommand = _command;

			// handle events
			_adapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);

		}

        protected static void OnRowUpdated(object sender, 
            OleDbRowUpdatedEventArgs e)
        {
			//วิธีการที่จะรู้ว่าเป็น Query แบบ Insert Into หรือเปล่า
			//1. e.StatementType == StatementType.Insert
			//2. e.Command.CommandText.StartsWith("INSERT")
			if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) 
			{
				// Only inserts that succeeded are handled; the query runs on the insert's open
				// connection, and its result must be a boxed int for the cast.
				OleDbCommand cmd = new OleDbCommand(
                    AwardOleDbData.GetString(1304539634), 
                    e.Command.Connection);

				e.Row[AwardOleDbData.GetString(1304539505)] = 
                    (int) cmd.ExecuteScalar();

				e.Status = 
                    UpdateStatus.SkipCurrentRow;
			}
		}

		/// <summary>
		/// RowState chooses insert, update or delete for each row; a row left Unchanged is passed
		/// over.
		/// </summary>
		public int UpdateRecord(DataTable dataTable) 
		{
			//ผูก dataTable ที่ส่งเข้ามากับ Adapter ตัวนี้ และตัดสิน
			//Action 
			return Adapter.Update(dataTable);
		}

		public int UpdateRecord(params DataRow[] dataRows) 
		{
			//ผูก dataTable ที่ส่งเข้ามากับ Adapter ตัวนี้ และตัดสิน
			//Action 
            return Adapter.Update(
                dataRows);
		}

		/// <summary>
		/// Static, so none of this class's mapping, commands, connection or RowUpdated handler take
		/// part; the caller's adapter decides everything.
		/// </summary>
		internal static int UpdateRecord(OleDbDataAdapter adapter, DataRow[] dataRows)
		{
			return adapter.Update(dataRows);
		}

		public int DeleteRecord(int saleCtgKey) 
		{
            // Bypasses the adapter and needs the static connection open; returns the rows removed,
            // 0 when no row has the key.
            OleDbCommand cmd = new OleDbCommand(
                AwardOleDbData.GetString(1304539498), 
                _connection);

            cmd.Parameters.Add(new 
                OleDbParameter(
                    AwardOleDbData.GetString(1304539499), 
                    saleCtgKey));
			
			return cmd.ExecuteNonQuery();
		}
    }
}
