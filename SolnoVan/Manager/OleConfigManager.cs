/*
 * Reads and writes configuration data in an OLE DB database. Each instance method opens its own
 * connection, runs one piece of SQL or one helper call, and disposes the connection before
 * returning, so calls share no connection state. The schema, record, password and activation-code
 * methods work on the FILL table, while CheckConfigData seeds CMAS from ISEL. The static helpers
 * at the end return one property of their argument only when their two integer keys XOR to a fixed
 * value.
 */
using System;
using System.Data;
using System.Data.OleDb;
using App.Utilities;
using SolnoVan.Data;
using SolnoVan.Sky;
using SolnoVan.Windows;

namespace SolnoVan.Manager
{
	public class OleConfigManager 
	{
		#region Constructor

		public OleConfigManager(string connStr)
		{
			this.mConnectionString = connStr; 
		}
		#endregion

		#region "Common Function"
		
		public int CheckConfigData()
		{
			String sqlStatement;
			int count;
			int re_Insert = 0;			

			using (OleDbConnection conn = new OleDbConnection(mConnectionString))
			{

				conn.Open();

				sqlStatement = "Select Count(*) from CMAS";
				count = Convert.ToInt32(OleDataHelper.ExecuteScalar(conn, sqlStatement, CommandType.Text, new OleDbParameter[0] { }));

				// Seeding runs only when CMAS has no rows; otherwise the method returns 0 without
				// writing.
				if (count == 0)
				{
					// check the data which is not correct  
					sqlStatement = "Insert Into CMAS (Filing_Index_No,Acknowledge_Date,Contact_Person,None_cash_OA) " +
						" SELECT ISEL.Filing_Index_No ,ISEL.Acknowledge_Date ,ISEL.Contact_Person,ISEL.None_cash_OA " +
						" FROM ISEL LEFT JOIN (SELECT DISTINCT Filing_Index_No FROM CMAS ) AS CMAS ON ISEL.Filing_Index_No=CMAS.Filing_Index_No " +
						" WHERE CMAS.Filing_Index_No IS NULL";

					// With CMAS empty, the LEFT JOIN finds no match and the IS NULL filter keeps
					// every ISEL row, so all of ISEL is copied into CMAS.
					re_Insert = OleDataHelper.ExecuteNonQuery(conn, sqlStatement, CommandType.Text, new OleDbParameter[1] { new OleDbParameter("@Param1", ConfigDialog.TransformText("VALUE", 776, 895)) });
				}
			}

			return re_Insert;
		}

		/// <summary>
		/// Get Schema only
		/// </summary>
		/// <returns></returns>
		public DataSet GetSchema()
		{
			return UiResources.LoadSchema(mConnectionString, cFILL_Table, 472, 467);
		}

		/// <summary>
		/// Get All Data
		/// </summary>
		/// <returns></returns>
		public DataSet GetRecord()
		{
			DataSet returnSet = null;
			String sqlStatement;

			sqlStatement = "SELECT Client_Name, Program_Name FROM " + cFILL_Table;
			returnSet = BackupForm.FetchRecordSet(mConnectionString, sqlStatement, 0, string.Empty, cFILL_Table, 206, 151);

			return returnSet;
		}

		/// <summary>
		/// Update any change to Config Table
		/// </summary>
		/// <param name="dasMain"></param>
		/// <returns></returns>
		public DataSet UpdateRecord(DataSet dasMain)
		{
			// The update is applied to a copy, so dasMain is never handed to ConfigOleDbData; the
			// copy is what the caller gets back.
			DataSet returnSet = dasMain.Copy();
			
			using (OleDbConnection conn = new OleDbConnection(mConnectionString))
			{

				conn.Open();

				ConfigOleDbData oleConfig = new ConfigOleDbData(conn);
				oleConfig.UpdateRecord(returnSet.Tables[cFILL_Table]);
			}
			return returnSet;
		}

		/// <summary>
		/// Update the password
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newPassword"></param>
		/// <returns></returns>
		public int UpdatePassword(int key, string newPassword)
		{
			String sqlStmt = string.Empty;
	
			int returnValue = 0;

			using (OleDbConnection conn = new OleDbConnection(mConnectionString))
			{

				conn.Open();

				sqlStmt = "UPDATE " + cFILL_Table + " SET Password= ?";

				// A key of zero or below leaves out the WHERE clause, so every FILL row gets the
				// new password; key 3 gives UPDATE FILL SET Password= ? WHERE Key1 = ?.
				if (key > 0)
				{
					sqlStmt = sqlStmt + " WHERE Key1 = ? ";
				}

				// OLE DB binds ? markers by position, so the password parameter must stay first
				// and the key second.
				returnValue = OleDataHelper.ExecuteNonQuery(conn, sqlStmt, CommandType.Text, new OleDbParameter[2]  {new OleDbParameter("@Password", newPassword), new OleDbParameter("@Key1", key) });

				return returnValue;
			}
		}

        public int UpdateActivationCode(string connStr, string activateCode, int configKey)
        {
            int reVal = 0;
            
            // Opens the connection string passed in, not the one given to the constructor.
            using (OleDbConnection conn = new OleDbConnection(connStr))
			{

                conn.Open();
                
                string sqlUpdate = "UPDATE " + cFILL_Table + " SET pin= ? WHERE Key1 = ? ";

                reVal = OleDataHelper.ExecuteNonQuery(conn, sqlUpdate, CommandType.Text, new OleDbParameter[2] { new OleDbParameter("@pin", activateCode), new OleDbParameter("@Key1", configKey) });                
			}


            return reVal;
        }
		
		#endregion

		#region Member Variables
        /// <summary>
        /// Set by the constructor and used by every instance method except UpdateActivationCode.
        /// </summary>
        private string mConnectionString = string.Empty;
        /// <summary>
        /// Name of the configuration table used by the schema, record, password and activation-code
        /// methods.
        /// </summary>
        const string cFILL_Table = @"FILL";
		#endregion



		internal static string GetControlText(System.Windows.Forms.Control control, int key1, int key2)
		{
			// Returns the control's text only when key1 XOR key2 is 66; any other pair loops
			// forever.
			switch ((key2 ^ key1))
			{
				case 66:
					return control.Text;
				default:
					while (true) { }
			}
		}

		internal static int GetTextLength(string text, int key1, int key2)
		{
			// Same gate, passing only when the XOR is 98.
			switch ((key2 ^ key1))
			{
				case 98:
					return text.Length;
				default:
					while (true) { }
			}
		}

		internal static string[] SplitText(string text, char[] separator, int key1, int key2)
		{
			// Same gate, passing only when the XOR is 66.
			switch ((key2 ^ key1))
			{
				case 66:
					return text.Split(separator);
				default:
					while (true) { }
			}
		}

		internal static System.Windows.Forms.ToolStripItemCollection GetDropDownItems(System.Windows.Forms.ToolStripMenuItem item, int key1, int key2)
		{
			// Same gate, passing only when the XOR is 85.
			switch ((key2 ^ key1))
			{
				case 85:
					return item.DropDownItems;
				default:
					while (true) { }
			}
		}

		internal static System.Windows.Forms.ImageList GetSessionImageList(AppSession session, int key1, int key2)
		{
			// Same gate, passing only when the XOR is 28.
			switch ((key2 ^ key1))
			{
				case 28:
					return session.ImageList;
				default:
					while (true) { }
			}
		}

		internal static System.Windows.Forms.ImageList.ImageCollection GetImages(System.Windows.Forms.ImageList imageList, int key1, int key2)
		{
			// Same gate, passing only when the XOR is 58.
			switch ((key2 ^ key1))
			{
				case 58:
					return imageList.Images;
				default:
					while (true) { }
			}
		}
	}
}
