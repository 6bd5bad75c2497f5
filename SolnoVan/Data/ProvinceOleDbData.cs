/*
 * Saves province rows to the database through a lazily built OleDbDataAdapter and deletes single
 * rows by key with a direct command. The adapter's commands bind to the static connection as it
 * stands when the adapter is first used. After each successful insert, the RowUpdated handler
 * fetches a key, stores it in the row and accepts the row itself.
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
	public class ProvinceOleDbData
	{
		private static OleDbConnection _connection;

		public ProvinceOleDbData(OleDbConnection connection)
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
				// The first UpdateRecord call lands here and builds the adapter once per instance.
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
			tableMapping.DataSetTable = AwardOleDbData.GetString(1304539513);
			tableMapping.ColumnMappings.Add(AwardOleDbData.GetString(1304539641), AwardOleDbData.GetString(1304539641));
			tableMapping.ColumnMappings.Add(AwardOleDbData.GetString(1304539645), AwardOleDbData.GetString(1304539645));
			tableMapping.ColumnMappings.Add(AwardOleDbData.GetString(1304539643), AwardOleDbData.GetString(1304539643));
			tableMapping.ColumnMappings.Add(AwardOleDbData.GetString(1304539640), AwardOleDbData.GetString(1304539640));
			// Reads back the _adapter just assigned, so no second build starts.
			Adapter.TableMappings.Add(tableMapping);

			//
			// InsertCommand
			//
			_command = new OleDbCommand(AwardOleDbData.GetString(1304539510), _connection);
			_command.CommandType = CommandType.Text;
			// Parameters bind by position, so the Add order must follow the placeholders in the
			// command text.
			_command.Parameters.Add(AwardOleDbData.GetString(1304539645), OleDbType.VarWChar, 0, AwardOleDbData.GetString(1304539645));
			_command.Parameters.Add(AwardOleDbData.GetString(1304539643), OleDbType.LongVarWChar, 0, AwardOleDbData.GetString(1304539643));
			_command.Parameters.Add(AwardOleDbData.GetString(1304539640), OleDbType.Boolean, 0, AwardOleDbData.GetString(1304539640));
			_adapter.InsertCommand = _command;

			//
			// UpdateCommand
			//
			_command = new OleDbCommand(AwardOleDbData.GetString(1304539511), _connection);
			_command.CommandType = CommandType.Text;
			_command.Parameters.Add(AwardOleDbData.GetString(1304539645), OleDbType.VarWChar, 0, AwardOleDbData.GetString(1304539645));
			_command.Parameters.Add(AwardOleDbData.GetString(1304539643), OleDbType.LongVarWChar, 0, AwardOleDbData.GetString(1304539643));
			_command.Parameters.Add(AwardOleDbData.GetString(1304539640), OleDbType.Boolean, 0, AwardOleDbData.GetString(1304539640));
			// The key is taken from the row's Original version, so the edited row is found by the
			// key it was loaded with.
			_parameter = _command.Parameters.Add(AwardOleDbData.GetString(1304539508), OleDbType.Integer, 0, AwardOleDbData.GetString(1304539641));
			_parameter.SourceVersion = DataRowVersion.Original;
			_adapter.UpdateCommand = _command;

			//
			// DeleteCommand
			//
			_command = new OleDbCommand(AwardOleDbData.GetString(1304539509), _connection);
			_command.CommandType = CommandType.Text;
			_parameter = _command.Parameters.Add(AwardOleDbData.GetString(1304539508), OleDbType.Integer, 0, AwardOleDbData.GetString(1304539641));
			_parameter.SourceVersion = DataRowVersion.Original;
			_adapter.DeleteCommand = _command;

			// handle events
			_adapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);	
		}

		protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			//วิธีการที่จะรู้ว่าเป็น Query แบบ Insert Into หรือเปล่า
			//1. e.StatementType == StatementType.Insert
			//2. e.Command.CommandText.StartsWith("INSERT")
			if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue) 
			{
				// Only successful inserts reach this point; the query runs on the insert's open
				// connection and must return a boxed int for the cast.
				OleDbCommand cmd = new OleDbCommand(AwardOleDbData.GetString(1304539634), e.Command.Connection);

				e.Row[AwardOleDbData.GetString(1304539641)] = (int) cmd.ExecuteScalar();

				// The row is accepted here because SkipCurrentRow below tells the adapter to take
				// no further step for it; once Unchanged, it is not inserted again by a later
				// Update.
				e.Row.AcceptChanges();

				e.Status = UpdateStatus.SkipCurrentRow;
			}
		}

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
			return Adapter.Update(dataRows);
		}

		/// <summary>
		/// Reads the static connection at call time, which must already be open; returns the number
		/// of rows removed, 0 for an unknown key.
		/// </summary>
		public int DeleteRecord(int provinceKey) 
		{
			OleDbCommand cmd = new OleDbCommand(AwardOleDbData.GetString(1304539506), _connection);

			cmd.Parameters.Add(new OleDbParameter(AwardOleDbData.GetString(1304539507), provinceKey));
			
			return cmd.ExecuteNonQuery();
		}
    }
}
