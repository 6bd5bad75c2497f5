/*
 * Gives static entry points for reading lookup lists and running OLE DB commands. Each list getter
 * takes a connection string and goes through LoadList, which passes a command text, a parameter
 * array and a one-item table-name array to OleManagerHelper.GetRecord. The last three methods
 * instead take an existing OleDbConnection and pass every argument unchanged to the matching
 * OleDataHelper method.
 */
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using SolnoVan.Manager;
using SolnoVan.Sky;

namespace SolnoVan.Manager
{
	public static class OleLookupManager
	{
		public static DataSet GetAjarnList(string connStr)
		{
			// Passes a zero-length parameter array, so this lookup sends no parameters; the other
			// getters follow the same pattern.
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetCategoryList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetConditionList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetCountryList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetMaterialList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetProvinceList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetTraderList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetTempleList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "TempleListRC");
		}

		public static DataSet GetLocationList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		public static DataSet GetAmuletList(string connStr)
		{
			return OleLookupManager.LoadList(connStr, "", new OleDbParameter[0], "");
		}

		/// <summary>
		/// Wraps the single table name in an array because GetRecord takes a list of names, so each
		/// getter asks for exactly one table.
		/// </summary>
		private static DataSet LoadList(string connStr, string commandText, OleDbParameter[] parameters, string tableName)
		{
			return OleManagerHelper.GetRecord(connStr, commandText, parameters, new string[] { tableName });
		}

		/// <summary>
		/// Nothing here opens, closes or disposes the connection, so the caller controls its
		/// lifetime across these calls.
		/// </summary>
		public static DataSet ReadSchema(OleDbConnection connection, string tableName)
		{
			return OleDataHelper.GetSchema(connection, tableName);
		}

		public static DataSet ExecuteDataSetQuery(OleDbConnection connection, string commandText, CommandType commandType, OleDbParameter[] parameters, string[] tableNames)
		{
			return OleDataHelper.ExecuteDataSet(connection, commandText, commandType, parameters, tableNames);
		}

		/// <summary>
		/// Returns the integer from OleDataHelper.ExecuteNonQuery unchanged.
		/// </summary>
		public static int ExecuteNonQueryCommand(OleDbConnection connection, string commandText, CommandType commandType, OleDbParameter[] parameters)
		{
			return OleDataHelper.ExecuteNonQuery(connection, commandText, commandType, parameters);
		}
	}
}
