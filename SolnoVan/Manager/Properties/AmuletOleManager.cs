/*
 * Provides the application's settings singleton, a resource class that builds its ResourceManager
 * on first use, and OleSaleCtgManager, which reads and writes a main table and one related table
 * through OleDb using a stored connection string. Reads return DataSets built by
 * OleCollectionManager.GetDataSet. Each write or delete opens its own OleDbConnection and disposes
 * it in a finally block. The static helpers at the end forward to a DataTable, string, DataSet or
 * data-class call only when their two int arguments XOR to one fixed value.
 */
using System;
using System.Data;
using System.Configuration;
using System.Windows.Forms;
using System.Reflection;
using System.Data.OleDb;
using System.Security.Policy;

using SolnoVan.Common;
using SolnoVan.Data;
using SolnoVan.Helper;
using SolnoVan.Sky;
using SolnoVan.Windows;

namespace SolnoVan.Manager.Properties {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
		
		/// <summary>
		/// Built once when the type initializes by passing a new Settings through
		/// DataOperations.SynchronizeSettings; Default hands back this same object on every read.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::SolnoVan.Manager.DataOperations.SynchronizeSettings(new Settings(), 13, 80)));
		
		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
	}
}



namespace Ⴐ {
	
	
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal sealed class StringResources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Stays null until Culture is assigned; this class only stores the value.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal StringResources() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// The manager is created only while the cached field still compares equal to null,
				// so later reads reuse the first instance.
				if (global::SolnoVan.Manager.DataOperations.IsSameReference(resourceMan, null, 13, 80)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ⴐ.Ⴀ", typeof(StringResources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
	}
}



namespace SolnoVan.Manager {
	
	public class OleSaleCtgManager {
		
		private string _strConn = null;
		
		/// <summary>
		/// Main table name, used for the schema, the list, the first table of GetRecord and the
		/// table UpdateRecord saves first.
		/// </summary>
		private string nameTable = OleCollectionManager.DecodeString(1848543519);
		
		//Constructor
		public OleSaleCtgManager(string connStr)  {
			
			this._strConn = connStr;
		}
		
		/// <summary>
		/// ดึง Table Schema
		/// </summary>
		public DataSet GetSchema() {
			
			return DataOperations.LoadSchema(_strConn, this.nameTable, 13, 80);
			
		}
		
		/// <summary>
		/// Fills the DataSet from the main query under nameTable, then merges in the second table
		/// loaded with the same key and parameter name, so the result holds both tables.
		/// </summary>
		public DataSet GetRecord(int key)  {
			
			DataSet dasMain = null;
			
			String strSql = OleCollectionManager.DecodeString(1848543518);
			dasMain = OleCollectionManager.GetDataSet(_strConn, strSql, key, OleCollectionManager.DecodeString(1848543517), this.nameTable, 142, 173);
			
			String sqlSaleCtgAmulet = OleCollectionManager.DecodeString(1848543516);
			dasMain.Merge(OleCollectionManager.GetDataSet(this._strConn, sqlSaleCtgAmulet, key, OleCollectionManager.DecodeString(1848543517), OleCollectionManager.DecodeString(1848543515), 171, 136));
			
			return dasMain;
			
		}
		
		public DataSet GetList()  {
			
			String strSql = OleCollectionManager.DecodeString(1848543514);
			// The list query gets key 0 and an empty parameter name.
			return OleCollectionManager.GetDataSet(this._strConn, strSql, 0, string.Empty, this.nameTable, 44, 15);
			
		}
		
		
		/// <summary>
		/// บันทึกการ Update
		/// </summary>
		public DataSet UpdateRecord(DataSet dasMain)  {
			
			// Work is done on a copy, so the caller's DataSet and its row states stay as they
			// were; the copy is what gets returned.
			DataSet dasCopy = (dasMain).Copy();
			
			// Keeps a reference to the first main row of the copy, read later for the new related
			// rows.
			DataRow oldRow = DataOperations.GetRow(OleAmuletManager.GetRows(DataOperations.GetTable(dasCopy.Tables, this.nameTable, 317, 328), 598, 576), 0, 599, 596);
			
			global::System.Data.OleDb.OleDbConnection conn = new global::System.Data.OleDb.OleDbConnection(_strConn);
			
			try  {
				
				OleCollectionManager.OpenConnection(conn, 132, 209);
				
				// The main table is saved before the related rows, because those rows take a
				// column value from oldRow afterwards.
				OleCollectionManager.UpdateSaleCtgRecord(new SaleCtgOleDbData(conn), DataOperations.GetTable(dasCopy.Tables, this.nameTable, 913, 996), 111, 0);
				
				// Only related rows in the Added state are picked. Each gets a column copied from
				// oldRow. Because oldRow is a reference into the copied table, it reads whatever
				// the main update call left in that row.
				DataRow[] dr = DataOperations.GetTable(dasCopy.Tables, OleCollectionManager.DecodeString(1848543515), 984, 941).Select(OleCollectionManager.DecodeString(1848543513), OleCollectionManager.DecodeString(1848543513), global::System.Data.DataViewRowState.Added);
				for (int i = 0; i < dr.Length; i++) {
					
					DataRow row = dr[i];
					
					row[OleCollectionManager.DecodeString(1848543512)] = oldRow[OleCollectionManager.DecodeString(1848543512)];
					
				}
				
				// Saves the related table over the same open connection as the main update.
				new SaleCtgAmuletOleDbData(conn).UpdateRecord(dasCopy.Tables[OleCollectionManager.DecodeString(1848543515)]);
				
			} finally {
				
				// The connection is released whether the saves succeed or throw.
				if (conn != null) {
					
					((System.IDisposable)conn).Dispose();
					
				}
				
			}
			
			return dasCopy;
			
		}
		
		
		/// <summary>
		/// บันทึกการ Delete
		/// </summary>
		public int DeleteRecord(int key)  {
			
			int result = 0;
			
			global::System.Data.OleDb.OleDbConnection conn = new global::System.Data.OleDb.OleDbConnection(_strConn);
			
			try  {
				
				OleCollectionManager.OpenConnection(conn, 229, 176);
				
				// The text command runs first, with the key as its only parameter, named like the
				// key parameter in GetRecord.
				String strSql = OleCollectionManager.DecodeString(1848543511);
				OleDbParameter param = (new OleDbParameter(OleCollectionManager.DecodeString(1848543517), key));
				OleDbParameter[] values = {param};
				
				result = OleDataHelper.ExecuteNonQuery(conn, strSql, global::System.Data.CommandType.Text, values);
				
				// The total is the sum of both deletes' counts; for example, 3 rows from the text
				// command plus 1 from the data class returns 4.
				result += new SaleCtgOleDbData(conn).DeleteRecord(key);
				
			} finally {
				
				if (conn != null) {
					
					((System.IDisposable)conn).Dispose();
					
				}
				
			}
			
			return result;
			
		}
		
		/// <summary>
		/// ลบ Sale Category Amulet
		/// </summary>
		public int DeleteSaleCtgAmuletRecord(int saleCtgKey, int amuletKey)  {
			
			global::System.Data.OleDb.OleDbConnection conn = new global::System.Data.OleDb.OleDbConnection(_strConn);
			
			try  {
				
				OleCollectionManager.OpenConnection(conn, 183, 226);
				
				// The result is returned from inside the try block, and the finally block still
				// disposes the connection.
				return DataOperations.DeleteSaleRecord(new SaleCtgAmuletOleDbData(conn), saleCtgKey, amuletKey, 990, 949);
				
			} finally {
				
				if (conn != null) {
					
					((System.IDisposable)conn).Dispose();
					
				}
				
			}
		}

		internal static DataRow[] SelectRows(DataTable table, string filterExpression, string sort, DataViewRowState recordStates, int key1, int key2)
		{
			// Returns only when key2 XOR key1 is 67, for example key1 0 and key2 67; any other
			// pair loops forever.
			switch ((key2 ^ key1))
			{
				case 67:
					return table.Select(filterExpression, sort, recordStates);
				default:
					while (true) { }
			}
		}

		internal static string FormatString(string format, object arg0, object arg1, int key1, int key2)
		{
			// Formats only when the keys XOR to 44, for example 40 and 4.
			switch ((key2 ^ key1))
			{
				case 44:
					return string.Format(format, arg0, arg1);
				default:
					while (true) { }
			}
		}

		internal static DataSet GetRecords(string connStr, string sqlText, OleDbParameter[] parameters, string[] tableNames, int key1, int key2)
		{
			// Loads only when the keys XOR to 88, for example 80 and 8.
			switch ((key2 ^ key1))
			{
				case 88:
					return OleManagerHelper.GetRecord(connStr, sqlText, parameters, tableNames);
				default:
					while (true) { }
			}
		}

		internal static DataSet CloneDataSet(DataSet dataSet, int key1, int key2)
		{
			// Copies only when the keys XOR to 5, for example 1 and 4.
			switch ((key2 ^ key1))
			{
				case 5:
					return dataSet.Copy();
				default:
					while (true) { }
			}
		}

		internal static string GetAmuletSequence(OleDbConnection connection, string tableName, int key1, int key2)
		{
			// Gets the sequence only when the keys XOR to 102, for example 100 and 2.
			switch ((key2 ^ key1))
			{
				case 102:
					return AmuletHelper.GetSequence(connection, tableName);
				default:
					while (true) { }
			}
		}

		internal static string GetAmuletRefCode(OleDbConnection connection, string tableName, int key, int key1, int key2)
		{
			// Gets the reference code only when the keys XOR to 80, for example 64 and 16.
			switch ((key2 ^ key1))
			{
				case 80:
					return AmuletHelper.GetRefCode(connection, tableName, key);
				default:
					while (true) { }
			}
		}

		internal static int UpdateAmuletRecord(AmuletOleDbData data, DataTable table, int key1, int key2)
		{
			// Runs the update only when the keys XOR to 45, for example 40 and 5.
			switch ((key2 ^ key1))
			{
				case 45:
					return data.UpdateRecord(table);
				default:
					while (true) { }
			}
		}
	}
}
