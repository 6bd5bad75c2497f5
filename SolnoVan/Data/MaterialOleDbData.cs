/*
 * Saves material rows from a DataTable or DataRow array to the database through one
 * OleDbDataAdapter, and deletes single rows by key with a direct command. The first UpdateRecord
 * call builds the adapter, its table mapping and its insert, update and delete commands on the
 * connection held at that moment. After each successful insert, the RowUpdated handler reads a key
 * from the database and writes it back into the row. DeleteRecord instead reads the static
 * connection at each call.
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
	public class MaterialOleDbData
	{
		/// <summary>
		/// The connection is static, so every instance shares it and the last constructor call
		/// decides which connection all of them use.
		/// </summary>
		private static OleDbConnection _connection;

        /// <summary>
        /// The connection is neither opened nor checked here: Adapter.Update opens a closed
        /// connection for the update and closes it again, but DeleteRecord needs it open already.
        /// </summary>
        public MaterialOleDbData(OleDbConnection connection)
		{
			//เปิด connextion จากภายนอก
			_connection = connection;
		}

		/// <summary>
		/// _command and _parameter are only scratch slots while InitializeAdapter builds the
		/// commands; afterwards they still point at the delete command and its key parameter.
		/// </summary>
		private OleDbDataAdapter _adapter;
		private OleDbCommand _command;
		private OleDbParameter _parameter;

		private OleDbDataAdapter Adapter
		{
            get 
			{
				// Built on first access, so the commands capture the connection held then, not the
				// one passed to this instance's constructor.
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
			System.Data.Common.DataTableMapping tableMapping = 
                new System.Data.Common.DataTableMapping();

			tableMapping.SourceTable = 
                AwardOleDbData.GetString(1304539646);
			tableMapping.DataSetTable = 
                AwardOleDbData.GetString(1304539518);
			tableMapping.ColumnMappings.Add(
                AwardOleDbData.GetString(1304539624), 
                AwardOleDbData.GetString(1304539624));
			tableMapping.ColumnMappings.Add(
                AwardOleDbData.GetString(1304539645), 
                AwardOleDbData.GetString(1304539645));
			tableMapping.ColumnMappings.Add(
                AwardOleDbData.GetString(1304539643), 
                AwardOleDbData.GetString(1304539643));
			tableMapping.ColumnMappings.Add(
                AwardOleDbData.GetString(1304539640), 
                AwardOleDbData.GetString(1304539640));
			// _adapter is assigned above before this property is read; read earlier, the getter
			// would see null and call InitializeAdapter again without end.
			Adapter.TableMappings.Add(tableMapping);

			//
			// InsertCommand
			//
            _command = new OleDbCommand(
                AwardOleDbData.GetString(1304539519), 
                _connection);
			_command.CommandType = CommandType.Text;
			// OleDb binds text-command parameters by position, not by name, so the order of these
			// Adds must match the placeholders in the command text; size 0 lets the length come
			// from each value.
			_command.Parameters.Add(
                AwardOleDbData.GetString(1304539645),
                OleDbType.VarWChar,
                0,
                AwardOleDbData.GetString(1304539645));
			_command.Parameters.Add(
                AwardOleDbData.GetString(1304539643),
                OleDbType.LongVarWChar,
                0,
                AwardOleDbData.GetString(1304539643));
			_command.Parameters.Add(
                AwardOleDbData.GetString(1304539640),
                OleDbType.Boolean,
                0,
                AwardOleDbData.GetString(1304539640));
			_adapter.InsertCommand = _command;

			//
			// UpdateCommand
			//
            _command = new OleDbCommand(
                AwardOleDbData.GetString(1304539516), 
                _connection);
			_command.CommandType = CommandType.Text;
			_command.Parameters.Add(
                AwardOleDbData.GetString(1304539645),
                OleDbType.VarWChar,
                0,
                AwardOleDbData.GetString(1304539645));
			_command.Parameters.Add(
                AwardOleDbData.GetString(1304539643),
                OleDbType.LongVarWChar,
                0,
                AwardOleDbData.GetString(1304539643));
			_command.Parameters.Add(
                AwardOleDbData.GetString(1304539640),
                OleDbType.Boolean,
                0,
                AwardOleDbData.GetString(1304539640));
			// The key reads the row's Original version, so the update targets the row as loaded
			// even if its key column was edited in memory.
			_parameter = _command.Parameters.Add(
                AwardOleDbData.GetString(1304539517),
                OleDbType.Integer,
                0,
                AwardOleDbData.GetString(1304539624));
			_parameter.SourceVersion = DataRowVersion.Original;
			_adapter.UpdateCommand = _command;

			//
			// DeleteCommand
			//
            _command = new OleDbCommand(
                AwardOleDbData.GetString(1304539514), 
                _connection);
			_command.CommandType = CommandType.Text;
			_parameter = _command.Parameters.Add(
                AwardOleDbData.GetString(1304539517), 
                OleDbType.Integer, 
                0, 
                AwardOleDbData.GetString(1304539624));
			// A deleted row has no Current version, so the key can only come from Original.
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
				// Uses the insert command's own connection, which the adapter holds open during
				// Update; the scalar must come back as a boxed int, or the cast throws.
				OleDbCommand cmd = new OleDbCommand(
                    AwardOleDbData.GetString(1304539634), 
                    e.Command.Connection);

				e.Row[AwardOleDbData.GetString(1304539624)] = 
                    (int) cmd.ExecuteScalar();

				// Continuing lets the adapter count and accept the row; the insert returns no
				// columns, so the key just written is kept.
				e.Status = 
                    UpdateStatus.Continue;
			}
		}

		/// <summary>
		/// Each row's RowState picks the command: Added inserts, Modified updates, Deleted deletes,
		/// and Unchanged rows are passed over; an update or delete that affects no row throws
		/// DBConcurrencyException.
		/// </summary>
		public int UpdateRecord(DataTable dataTable) 
		{
			//ผูก dataTable ที่ส่งเข้ามากับ Adapter ตัวนี้ และตัดสิน
			//Action 
			return Adapter.Update(dataTable);
		}

		/// <summary>
		/// The rows may come singly or as an array; an empty array saves nothing and returns 0.
		/// </summary>
		public int UpdateRecord(params DataRow[] dataRows) 
		{
			//ผูก dataTable ที่ส่งเข้ามากับ Adapter ตัวนี้ และตัดสิน
			//Action 
			return Adapter.Update(dataRows);
		}

		public int DeleteRecord(int materialKey) 
		{
            // Deletes outside the adapter, so a DataTable still holding that row keeps it; the
            // count returned is 0 when no row has the key.
            OleDbCommand cmd = new OleDbCommand(
                AwardOleDbData.GetString(1304539515), 
                _connection);

            cmd.Parameters.Add(new 
                OleDbParameter(
                    AwardOleDbData.GetString(1304539512), 
                    materialKey));
			
			return cmd.ExecuteNonQuery();
		}
    }
}
