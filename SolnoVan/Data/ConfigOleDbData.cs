/*
 * Writes rows of Tbl_Config back to an OLE DB database through a data adapter that is built on
 * first use and carries parameterised insert, update and delete commands. A row-updated handler
 * copies the ConfigKey that the database generates into each newly inserted row. Both UpdateRecord
 * overloads hand that adapter to shared helper classes, while DeleteRecord runs its own delete at
 * once. All commands use the one static connection set by the constructor, so a constructor must
 * run before any method.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace SolnoVan.Data
{
	/// <summary>
	/// Data access for the configuration table.
	/// </summary>
	public class ConfigOleDbData
	{

	#region Member

		/// <summary>
		/// The adapter's commands capture this connection when the adapter is first built, so a
		/// later constructor call changes DeleteRecord but not the commands of an adapter that
		/// already exists.
		/// </summary>
		private static OleDbConnection m_conn;
		/// <summary>
		/// Built on first use by the dataAdapter property and reused after that for the life of
		/// this instance.
		/// </summary>
		private OleDbDataAdapter m_dataAdapter;
		private OleDbCommand m_updateCommand;
		/// <summary>
		/// Holds each key parameter while the commands are built; once building ends it points at
		/// the delete command's key parameter.
		/// </summary>
		private OleDbParameter m_parameter;

	#endregion

	#region Constructor

		public ConfigOleDbData(OleDbConnection connection) 
		{
			// The connection field is static, so every instance uses the connection given to the
			// most recent constructor.
			m_conn = connection;
		}

	#endregion
	
	#region Data access methods
		private OleDbDataAdapter dataAdapter
		{
			get
			{
				// OLE DB binds the ? placeholders by position, not by name, so each Parameters.Add
				// list below must keep the same order as the columns in its SQL text; a reordered
				// line would write values into the wrong columns without any error.
				if( this.m_dataAdapter == null  )
				{
					this.m_dataAdapter = new OleDbDataAdapter();	
					System.Data.Common.DataTableMapping tableMapping = new System.Data.Common.DataTableMapping();
					// "Table" is the name Fill gives an unnamed first result set, so this maps
					// that result onto a DataSet table named Config with same-named columns.
					tableMapping.SourceTable = "Table";
					tableMapping.DataSetTable = "Config";
					tableMapping.ColumnMappings.Add("ConfigKey","ConfigKey");
					tableMapping.ColumnMappings.Add("บัญชี","บัญชี");
					tableMapping.ColumnMappings.Add("หน่วยงาน","หน่วยงาน");
					tableMapping.ColumnMappings.Add("รูปภาพ","รูปภาพ");
					tableMapping.ColumnMappings.Add("รูปภาพ2","รูปภาพ2");
					tableMapping.ColumnMappings.Add("แสดงจำนวนที่รับสั่ง","แสดงจำนวนที่รับสั่ง");
					tableMapping.ColumnMappings.Add("เริ่มต้น","เริ่มต้น");
					tableMapping.ColumnMappings.Add("Column07","Column07");
					tableMapping.ColumnMappings.Add("สิ้นสุด","สิ้นสุด");
					tableMapping.ColumnMappings.Add("คณะผู้รักษาการณ์","คณะผู้รักษาการณ์");
					tableMapping.ColumnMappings.Add("Column10","Column10");
					tableMapping.ColumnMappings.Add("Column11","Column11");
					tableMapping.ColumnMappings.Add("Column12","Column12");
					tableMapping.ColumnMappings.Add("Column13","Column13");
					tableMapping.ColumnMappings.Add("Column14","Column14");
					tableMapping.ColumnMappings.Add("เลขที่หนังสือ","เลขที่หนังสือ");
					tableMapping.ColumnMappings.Add("ผู้บันทึก","ผู้บันทึก");
					tableMapping.ColumnMappings.Add("Column17","Column17");
					tableMapping.ColumnMappings.Add("Column18","Column18");
					tableMapping.ColumnMappings.Add("ท่านอน","ท่านอน");
					tableMapping.ColumnMappings.Add("ท่านั่ง","ท่านั่ง");
					tableMapping.ColumnMappings.Add("เล็ม","เล็ม");
					this.m_dataAdapter.TableMappings.Add(tableMapping);

					// ConfigKey is left out of the insert because the database supplies it, and
					// OnRowUpdated copies it back into the row.
					OleDbCommand insertCommand = new OleDbCommand("INSERT INTO Tbl_Config (บัญชี, หน่วยงาน, รูปภาพ, รูปภาพ2, แสดงจำนวนที่รับสั่ง, เริ่มต้น, Column07, สิ้นสุด, คณะผู้รักษาการณ์, Column10, Column11, Column12, Column13, Column14, เลขที่หนังสือ, ผู้บันทึก, Column17, Column18, ท่านอน, ท่านั่ง, เล็ม) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", m_conn);
					insertCommand.CommandType = CommandType.Text;
					// A size of 0 lets the size follow each value, and the last argument names the
					// source column whose Current value is sent.
					insertCommand.Parameters.Add("บัญชี", OleDbType.VarWChar, 0, "บัญชี");
					insertCommand.Parameters.Add("หน่วยงาน", OleDbType.VarWChar, 0, "หน่วยงาน");
					insertCommand.Parameters.Add("รูปภาพ", OleDbType.VarWChar, 0, "รูปภาพ");
					insertCommand.Parameters.Add("รูปภาพ2", OleDbType.VarWChar, 0, "รูปภาพ2");
					insertCommand.Parameters.Add("แสดงจำนวนที่รับสั่ง", OleDbType.Integer, 0, "แสดงจำนวนที่รับสั่ง");
					insertCommand.Parameters.Add("เริ่มต้น", OleDbType.VarWChar, 0, "เริ่มต้น");
					insertCommand.Parameters.Add("Column07", OleDbType.Integer, 0, "Column07");
					insertCommand.Parameters.Add("สิ้นสุด", OleDbType.VarWChar, 0, "สิ้นสุด");
					insertCommand.Parameters.Add("คณะผู้รักษาการณ์", OleDbType.VarWChar, 0, "คณะผู้รักษาการณ์");
					insertCommand.Parameters.Add("Column10", OleDbType.LongVarWChar, 0, "Column10");
					insertCommand.Parameters.Add("Column11", OleDbType.Double, 0, "Column11");
					insertCommand.Parameters.Add("Column12", OleDbType.Double, 0, "Column12");
					insertCommand.Parameters.Add("Column13", OleDbType.Double, 0, "Column13");
					insertCommand.Parameters.Add("Column14", OleDbType.LongVarWChar, 0, "Column14");
					insertCommand.Parameters.Add("เลขที่หนังสือ", OleDbType.VarWChar, 0, "เลขที่หนังสือ");
					insertCommand.Parameters.Add("ผู้บันทึก", OleDbType.VarWChar, 0, "ผู้บันทึก");
					insertCommand.Parameters.Add("Column17", OleDbType.VarWChar, 0, "Column17");
					insertCommand.Parameters.Add("Column18", OleDbType.VarWChar, 0, "Column18");
					insertCommand.Parameters.Add("ท่านอน", OleDbType.Boolean, 0, "ท่านอน");
					insertCommand.Parameters.Add("ท่านั่ง", OleDbType.Boolean, 0, "ท่านั่ง");
					insertCommand.Parameters.Add("เล็ม", OleDbType.Boolean, 0, "เล็ม");
					this.m_dataAdapter.InsertCommand = insertCommand;

					this.m_updateCommand = new OleDbCommand("UPDATE Tbl_Config SET บัญชี = ?, หน่วยงาน = ?, รูปภาพ = ?, รูปภาพ2 = ?, แสดงจำนวนที่รับสั่ง = ?, เริ่มต้น = ?, Column07 = ?, สิ้นสุด = ?, คณะผู้รักษาการณ์ = ?, Column10 = ?, Column11 = ?, Column12 = ?, Column13 = ?, Column14 = ?, เลขที่หนังสือ = ?, ผู้บันทึก = ?, Column17 = ?, Column18 = ?, ท่านอน = ?, ท่านั่ง = ?, เล็ม = ? WHERE (ConfigKey = ?)", m_conn);
					this.m_updateCommand.CommandType = CommandType.Text;
					this.m_updateCommand.Parameters.Add("บัญชี", OleDbType.VarWChar, 0, "บัญชี");
					this.m_updateCommand.Parameters.Add("หน่วยงาน", OleDbType.VarWChar, 0, "หน่วยงาน");
					this.m_updateCommand.Parameters.Add("รูปภาพ", OleDbType.VarWChar, 0, "รูปภาพ");
					this.m_updateCommand.Parameters.Add("รูปภาพ2", OleDbType.VarWChar, 0, "รูปภาพ2");
					this.m_updateCommand.Parameters.Add("แสดงจำนวนที่รับสั่ง", OleDbType.Integer, 0, "แสดงจำนวนที่รับสั่ง");
					this.m_updateCommand.Parameters.Add("เริ่มต้น", OleDbType.VarWChar, 0, "เริ่มต้น");
					this.m_updateCommand.Parameters.Add("Column07", OleDbType.Integer, 0, "Column07");
					this.m_updateCommand.Parameters.Add("สิ้นสุด", OleDbType.VarWChar, 0, "สิ้นสุด");
					this.m_updateCommand.Parameters.Add("คณะผู้รักษาการณ์", OleDbType.VarWChar, 0, "คณะผู้รักษาการณ์");
					this.m_updateCommand.Parameters.Add("Column10", OleDbType.LongVarWChar, 0, "Column10");
					this.m_updateCommand.Parameters.Add("Column11", OleDbType.Double, 0, "Column11");
					this.m_updateCommand.Parameters.Add("Column12", OleDbType.Double, 0, "Column12");
					this.m_updateCommand.Parameters.Add("Column13", OleDbType.Double, 0, "Column13");
					this.m_updateCommand.Parameters.Add("Column14", OleDbType.LongVarWChar, 0, "Column14");
					this.m_updateCommand.Parameters.Add("เลขที่หนังสือ", OleDbType.VarWChar, 0, "เลขที่หนังสือ");
					this.m_updateCommand.Parameters.Add("ผู้บันทึก", OleDbType.VarWChar, 0, "ผู้บันทึก");
					this.m_updateCommand.Parameters.Add("Column17", OleDbType.VarWChar, 0, "Column17");
					this.m_updateCommand.Parameters.Add("Column18", OleDbType.VarWChar, 0, "Column18");
					this.m_updateCommand.Parameters.Add("ท่านอน", OleDbType.Boolean, 0, "ท่านอน");
					this.m_updateCommand.Parameters.Add("ท่านั่ง", OleDbType.Boolean, 0, "ท่านั่ง");
					this.m_updateCommand.Parameters.Add("เล็ม", OleDbType.Boolean, 0, "เล็ม");
					// This is the 22nd parameter, so it fills the final ? in the WHERE clause. It
					// reads the row's Original version, so a row whose ConfigKey was edited in
					// memory still updates the record it was loaded from.
					m_parameter = this.m_updateCommand.Parameters.Add("ConfigKey", OleDbType.Integer, 0, "ConfigKey");
					m_parameter.SourceVersion = DataRowVersion.Original;
					this.m_dataAdapter.UpdateCommand = this.m_updateCommand;

					OleDbCommand deleteCommand = new OleDbCommand("DELETE FROM Tbl_Config WHERE (ConfigKey = ?)", m_conn);
					deleteCommand.CommandType = CommandType.Text;
					m_parameter = deleteCommand.Parameters.Add("ConfigKey", OleDbType.Integer , 0, "ConfigKey");
					m_parameter.SourceVersion = DataRowVersion.Original;
					this.m_dataAdapter.DeleteCommand = deleteCommand;

					// The handler must be attached here, before any Update runs, or inserted rows
					// would keep no database key.
					this.m_dataAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
				}
			
				return this.m_dataAdapter;
			}
		}
			
		protected static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{ 
			// Only inserts the adapter reports as successful are handled here. Updates, deletes,
			// and failed or skipped rows pass through unchanged.
			if (e.StatementType == StatementType.Insert && e.Status == UpdateStatus.Continue)
			{
				// @@IDENTITY is read on the same connection that ran the insert, because the value
				// belongs to that connection. For example, if the insert got key 42, the row's
				// ConfigKey becomes 42 before its changes are accepted.
				OleDbCommand tempCommand = new OleDbCommand("SELECT @@IDENTITY", e.Command.Connection);
				e.Row["ConfigKey"] = (int)tempCommand.ExecuteScalar();
				// Lets the adapter go on and accept the row's changes after the key has
				// been set.
				e.Status = UpdateStatus.Continue;
			}
		}
		public int UpdateRecord(DataTable dataTable)
		{
			// Passes the lazily built adapter and the table on, and returns the count that
			// AppDataClass.UpdateRecord gives back.
			return AppDataClass.UpdateRecord( this.dataAdapter, dataTable );
		} 

		public int UpdateRecord(params DataRow[] dataRows)
		{
			// Passes the adapter and the given rows to SaleCtgOleDbData.UpdateRecord and returns
			// its count. Because of params, a caller may pass rows one by one or as an array.
			return SaleCtgOleDbData.UpdateRecord(this.dataAdapter, dataRows );
		}
	
		public int DeleteRecord( Int32 configKey) 
		{
			// Deletes at once, outside any adapter or DataTable, so a loaded row for this key
			// stays in memory until it is removed there as well. ExecuteNonQuery needs m_conn to
			// be open, and it returns the number of rows removed, which is 0 when no record has
			// this key.
			OleDbCommand deleteCommand = new OleDbCommand("DELETE FROM Tbl_Config WHERE (ConfigKey = ?)", m_conn);
			deleteCommand.Parameters.Add( new OleDbParameter("ConfigKey", configKey) );
			return deleteCommand.ExecuteNonQuery();
		}
		
	#endregion

	}
}
