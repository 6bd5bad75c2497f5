/*
 * Reads and writes amulet records in an OLE DB database. Some methods open their own connection
 * and others pass the stored connection string to helper classes. Reads return DataSets: one
 * record merged with its award rows, a filtered list built from optional conditions, or image
 * rows. A save assigns a key from a sequence when the row has none, stores the amulet row, then
 * stamps new award rows with that key before storing them. A delete removes the record's image
 * file from a media folder, then the record, its embedding history and more rows through
 * AmuletOleDbData; navigation walks keys sorted by code.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.OleDb;

using SolnoVan.Sky;

using SolnoVan.Data;
using SolnoVan.Common;

namespace SolnoVan.Manager
{
    public class OleAmuletManager
    {
        /// <summary>
        /// Connection string that every method of this instance uses; it is set only by the
        /// constructor.
        /// </summary>
        private string connStr;
        /// <summary>
        /// Cached by GetInstance, so the first connection string passed there is kept for the life
        /// of the process.
        /// </summary>
        private static OleAmuletManager instance;
        private string tableName = "tbl_Amulet_OLE";

        /// <summary>
        /// A later call with a different connection string still returns the first instance.
        /// Callers that need another database must use the public constructor.
        /// </summary>
        public static OleAmuletManager GetInstance(string connStr)
        {
            if (instance == null)
            {
                instance = new OleAmuletManager(connStr);
            }
            return instance;
        }

        public OleAmuletManager(string connStr)
        {
            this.connStr = connStr;
        }

        public DataSet GetSchema()
        {
            return DataOperations.LoadSchema(connStr, tableName, 333, 272);
        }

        /// <summary>
        /// Returns one DataSet holding the amulet table and the tbl_Award table. UpdateRecord looks
        /// both tables up by these same names.
        /// </summary>
        public DataSet GetRecord(int key)
        {
            DataSet dasMain = null;
            string cmdText = "select * from [tbl_Amulet_OLE] where ";

            dasMain = OleCollectionManager.GetDataSet(connStr, cmdText, key, "amt_Key", tableName, 295, 260);

            // Award
            cmdText = "select * from [tbl_Award] where amt_Amulet_Key = ?";
            // Merging puts the award rows into the same DataSet as the amulet row, so one object
            // can be edited and handed back to UpdateRecord.
            dasMain.Merge(OleCollectionManager.GetDataSet(connStr, cmdText, key, "amt_Key", "tbl_Award", 223, 252));

            return dasMain;
        }

        /// <summary>
        /// Only a row whose image flag is true and whose compress method is 'd' comes back, so any
        /// other stored image leaves the table without rows.
        /// </summary>
        public DataSet GetImageDefault(int key)
        {
            DataSet dasMain = null;
            string cmdTextSub = "select * from [tbl_Amulet_OLE] where ";
            cmdTextSub += "amt_Key=? and amt_ImageContentTypeFlag=? and amt_ImageContent_CompressMethod in ('d')";
            dasMain = OleSaleCtgManager.GetRecords(connStr, cmdTextSub,
                new OleDbParameter[] { 
					new OleDbParameter("@amt_Key", key)
					, new OleDbParameter("@amt_ImageContentTypeFlag", true)
				}, new string[] { "tbl_Amulet_OLE" }, 0, 88);

            return dasMain;
        }

        /// <summary>
        /// Works on the DataSet returned by CloneDataSet and returns that one, so callers should
        /// keep the returned set: it carries any key assigned here. The amulet table must have at
        /// least one row, because only the first row is read.
        /// </summary>
        public DataSet UpdateRecord(DataSet dasMain)
        {
            DataSet funcResult = OleSaleCtgManager.CloneDataSet(dasMain, 680, 685);
            DataRow drMain = funcResult.Tables[tableName].Rows[0];

            using (OleDbConnection cnnMain = new OleDbConnection(this.connStr))
            {
                OleCollectionManager.OpenConnection(cnnMain, 359, 306);

                // A DBNull key marks a new record. The sequence value is fetched on the same open
                // connection, before the save, so the row is stored with its key.
                if (drMain["amt_Key"] == System.DBNull.Value)
                {
                    drMain["amt_Key"] = OleSaleCtgManager.GetAmuletSequence(cnnMain, tableName, 570, 604);
                }

                OleSaleCtgManager.UpdateAmuletRecord(new AmuletOleDbData(cnnMain), funcResult.Tables[tableName], 143, 162);

                // Must run after the key is known. Only award rows in the Added state get the
                // amulet key, so existing awards keep the key they already have.
                DataRow[] drsNew = OleSaleCtgManager.SelectRows(funcResult.Tables["tbl_Award"], "", "", DataViewRowState.Added, 998, 933);
                foreach (DataRow otherRow in drsNew)
                {
                    otherRow["amt_Key"] = drMain["amt_Key"];
                }
                new AwardOleDbData(cnnMain).UpdateRecord(funcResult.Tables["tbl_Award"]);
            }
            drMain = null;
            return funcResult;
        }

        /// <summary>
        /// Returns the sum of the row counts from the three delete steps. The image file is removed
        /// before the database rows, because the file name is read from the record that is deleted
        /// next.
        /// </summary>
        public int DeleteRecord(int key, string mediaFolder)
        {
            int funcResult = 0;
            using (OleDbConnection cnnDelete = new OleDbConnection(this.connStr))
            {
                //// Image URL
                OleCollectionManager.OpenConnection(cnnDelete, 402, 455);
                string cmdText = "select amt_No_Image_File from [tbl_Amulet_OLE] where amt_Key=?";
                DataSet dasMain = StringResources.ExecuteQuery(cnnDelete, cmdText, CommandType.Text, new OleDbParameter[] { 
					new OleDbParameter("@amt_Key", key)
				}, new string[] { "tbl_Amulet_OLE" }, 714, 735);

                if (dasMain.Tables["tbl_Amulet_OLE"].Rows.Count > 0)
                {
                    foreach (DataRow drRow in dasMain.Tables["tbl_Amulet_OLE"].Rows)
                    {
                        DataOperations.PumpMessages(787, 826);
                        // The folder and file name are joined with no separator, so mediaFolder
                        // must end with one. For example, "C:\media\" and "a.jpg" give
                        // "C:\media\a.jpg".
                        StringResources.DeleteFile(OleSaleCtgManager.FormatString("{0}{1}", mediaFolder, drRow["amt_No_Image_File"], 189, 145), 765, 727);
                    }
                }

                //// OLE Delete Current
                cmdText = "delete from [tbl_Amulet_OLE] where amt_Key=?";
                funcResult += OleDataHelper.ExecuteNonQuery(cnnDelete, cmdText, CommandType.Text, new OleDbParameter[] { 
					new OleDbParameter("@amt_Key", key)
				});

                //// Ole Delete History
                dasMain = null;
                cmdText = "delete from [tbl_Embedding_History] where amt_Key=?";
                funcResult += OleDataHelper.ExecuteNonQuery(cnnDelete, cmdText, CommandType.Text, new OleDbParameter[] { 
					new OleDbParameter("@amt_Key", key)
				});

                // Runs last on the same connection, after the two direct deletes, and its count is
                // added to the total.
                funcResult += new AmuletOleDbData(cnnDelete).DeleteRecord(key);
            }
            return funcResult;
        }

        /// <summary>
        /// None of the string arguments may be null, because each one is trimmed. A key of zero or
        /// less, or an empty string, leaves that filter out. Placeholders are positional, so
        /// parameters are added in the same order as their "?" marks. Example: code "A1",
        /// categoryKey 3, every other filter empty, and a status that is neither IN nor OUT gives
        /// "... where amt_Code=? and amt_Amulet_Catalog_Key=? and 1=1 order by ...".
        /// </summary>
        public DataSet GetList(string code, int categoryKey, int ajarnKey, int materialKey, string templeName, string modelName, AmuletStatus amuletStatus, bool isSerchOrdCode)
        {
            string strSQL = "select amt_Key, amt_Code from [tbl_Amulet_OLE] where ";
            List<OleDbParameter> sqlPara = new List<OleDbParameter>();

            if (code.Trim().Length > 0)
            {
                strSQL += "amt_Code=? and ";
                sqlPara.Add(new OleDbParameter("@amt_Code", DataOperations.FormatMessage("{0}", code, 16, 19)));
            }

            if (categoryKey > 0)
            {
                strSQL += "amt_Amulet_Catalog_Key=? and ";
                sqlPara.Add(new OleDbParameter("@amt_Amulet_Catalog_Key", categoryKey));
            }

            if (ajarnKey > 0)
            {
                strSQL += "amt_Amulet_Ajarn_Key=? and ";
                sqlPara.Add(new OleDbParameter("@amt_Amulet_Ajarn_Key", ajarnKey));
            }

            if (materialKey > 0)
            {
                strSQL += "amt_Amulet_Material_Key=? and ";
                sqlPara.Add(new OleDbParameter("@amt_Amulet_Material_Key", materialKey));
            }

            if (templeName.Trim().Length > 0)
            {
                strSQL += "amt_Amulet_TempleName=? and ";
                sqlPara.Add(new OleDbParameter("@amt_Amulet_TempleName", DataOperations.FormatMessage("{0}", templeName, 707, 704)));
            }

            if (modelName.Trim().Length > 0)
            {
                strSQL += "amt_Amulet_ModelName=? and ";
                sqlPara.Add(new OleDbParameter("@amt_Amulet_ModelName", DataOperations.FormatMessage("{0}", modelName, 926, 925)));
            }

            //มี/ไม่มีวัตถุมงคล
            if (amuletStatus == AmuletStatus.AMULET_STATUS_IN)
            {
                strSQL += "amt_Amulet_Qty > 0 and ";
            }
            else if (amuletStatus == AmuletStatus.AMULET_STATUS_OUT)
            {
                strSQL += "amt_Amulet_Qty <= 0 and ";
            }

            // Closes the conditions, each of which ends in "and", before the sort order.
            strSQL += "1=1 order by ";

            // Both orders put the latest registration year first. The code order then sorts by
            // amt_Code within a year. The other order sorts by month and day descending, and
            // leaves rows from the same day in no set order.
            if (isSerchOrdCode)
            {
                //เรียงลำดับ รหัส
                strSQL += "DatePart('yyyy', amt_Register_Date) desc, amt_Code asc";
            }
            else
            {
                //เรียงลำดับ รายการใหม่ล่าสุด
                strSQL += "DatePart('yyyy', amt_Register_Date) desc, DatePart('m', amt_Register_Date) desc, DatePart('d', amt_Register_Date) desc";
            }

            return OleManagerHelper.GetRecord(connStr, strSQL, sqlPara.ToArray(), new string[] { tableName });
        }

        /// <summary>
        /// Looks the name up in the amulet table, not in tbl_Temple. It inserts the name into
        /// tbl_Temple only when no amulet row uses it yet, and returns the number of rows inserted,
        /// or 0.
        /// </summary>
        public int UpdateTempleNameRecord(string templeName)
        {
            int funcResult = 0;

            using (OleDbConnection cnnDMain = new OleDbConnection(this.connStr))
            {
                string cmdText = "select Count(Distinct amt_Amulet_TempleName) from [tbl_Amulet_OLE] where amt_Amulet_TempleName=?";
                int count = OleCollectionManager.ConvertToInt(OleDataHelper.ExecuteScalar(cnnDMain, cmdText, CommandType.Text, new OleDbParameter[] { 
					new OleDbParameter("@tml_Temple", templeName)
				}), 578, 558);
                if (count == 0)
                {
                    //New
                    cmdText = "insert into [tbl_Temple] (tml_Temple) values(@tml_Temple)";

                    funcResult = StringResources.ExecuteCommand(cnnDMain, cmdText, CommandType.Text, new OleDbParameter[] { 
					    new OleDbParameter("@tml_Temple", templeName)
				    }, 532, 577);
                }
            }
            return funcResult;
        }

        /// <summary>
        /// Finds the neighbour of a key in amt_Code order and returns 0 when there is none. index
        /// counts the rows before the match. Example: keys in order [5, 9, 7] and key 9 give index
        /// 1, so next returns 7 and previous returns 5. Previous from 5 gives -1, next from 7 gives
        /// 3 (past lastIndex 2), and a missing key ends at 3. All of these return 0.
        /// </summary>
        public int GetRecord(int key, bool isNext)
        {
            int funcResult = 0;
            int index = 0;
            int lastIndex = 0;

            string cmdText = "select amt_Key from [tbl_Amulet_OLE] order by amt_Code";
            DataSet dasMain = OleSaleCtgManager.GetRecords(connStr, cmdText, new OleDbParameter[0], new string[] { "tbl_Amulet_OLE" }, 436, 492);

            lastIndex = dasMain.Tables["tbl_Amulet_OLE"].Rows.Count - 1;
            foreach (DataRow drRow in dasMain.Tables["tbl_Amulet_OLE"].Rows)
            {
                if (Convert.ToInt32(drRow["amt_Key"]) == key)
                {
                    if (isNext)
                    {
                        index = index + 1;
                        break;
                    }
                    index = index - 1;
                    break;
                }

                index = index + 1;
            }

            // With an empty table lastIndex is -1, so this range check also covers that case and 0
            // is returned.
            if (index >= 0 && index <= lastIndex)
            {
                funcResult = Convert.ToInt32(dasMain.Tables["tbl_Amulet_OLE"].Rows[index]["amt_Key"]);
            }
            dasMain = null;
            return funcResult;
        }

        /// <summary>
        /// Returns 0 when the table is empty, so callers can only tell "no record" apart if no real
        /// key is 0.
        /// </summary>
        public int GetFirstRecord()
        {
            int funcResult = 0;
            string cmdText = "select amt_Key from [tbl_Amulet_OLE] order by amt_Code";
            DataSet dasMain = OleSaleCtgManager.GetRecords(connStr, cmdText, new OleDbParameter[0], new string[] { "tbl_Amulet_OLE" }, 636, 548);

            if (dasMain.Tables["tbl_Amulet_OLE"].Rows.Count > 0)
            {
                funcResult = Convert.ToInt32(dasMain.Tables["tbl_Amulet_OLE"].Rows[0]["amt_Key"]);
            }
            dasMain = null;
            return funcResult;
        }

        /// <summary>
        /// Loads every key sorted by code and takes the one in the last row, or 0 when there are
        /// none.
        /// </summary>
        public int GetLastRecord()
        {
            int funcResult = 0;
            string cmdText = "select amt_Key from [tbl_Amulet_OLE] order by amt_Code";
            DataSet dasMain = OleSaleCtgManager.GetRecords(connStr, cmdText, new OleDbParameter[0], new string[] { "tbl_Amulet_OLE" }, 493, 437);

            DataRow drCurrent;
            if (dasMain.Tables["tbl_Amulet_OLE"].Rows.Count > 0)
            {
                drCurrent = dasMain.Tables["tbl_Amulet_OLE"].Rows[dasMain.Tables["tbl_Amulet_OLE"].Rows.Count - 1];
                funcResult = Convert.ToInt32(drCurrent["amt_Key"]);
                drCurrent = null;
            }
            dasMain = null;
            return funcResult;
        }

        public string GetRefCode(int dataKey)
        {
            using (OleDbConnection cnnMain = new OleDbConnection(this.connStr))
            {
                OleCollectionManager.OpenConnection(cnnMain, 300, 377);
                // The value is returned inside the using block, so the connection is disposed only
                // after the reference code has been read.
                return OleSaleCtgManager.GetAmuletRefCode(cnnMain, "tbl_Amulet_OLE", dataKey, 778, 858);
            }
        }

        /// <summary>
        /// Counts every row with this exact code, including the record being edited. A record that
        /// keeps its own code therefore reports true.
        /// </summary>
        public bool IsCodeDuplicate(string code)
        {
            bool funcResult = false;

            using (OleDbConnection cnnMain = new OleDbConnection(this.connStr))
            {
                OleCollectionManager.OpenConnection(cnnMain, 191, 234);
                string cmdText = "select count(*) from [tbl_Amulet_OLE] where amt_Code=?";
                funcResult = OleCollectionManager.ConvertToInt(OleDataHelper.ExecuteScalar(cnnMain, cmdText, CommandType.Text, new OleDbParameter[] { 
					new OleDbParameter("@amt_Code", code)
				}), 302, 322) > 0;
            }
            return funcResult;
        }

        /// <summary>
        /// Reads a sequence value without saving anything. UpdateRecord still requests its own
        /// value for any row whose key is DBNull.
        /// </summary>
        public string GetSequence()
        {
            string funcResult = string.Empty;
            using (OleDbConnection cnnMain = new OleDbConnection(this.connStr))
            {
                OleCollectionManager.OpenConnection(cnnMain, 999, 946);

                funcResult = OleSaleCtgManager.GetAmuletSequence(cnnMain, "tbl_Amulet_OLE", 953, 991);
            }
            return funcResult;
        }

        /// <summary>
        /// Runs the same amulet query as GetRecord(int) but leaves out the award rows.
        /// </summary>
        public DataSet GetAjarnRecord(int key)
        {
            string strSQL = "select * from [tbl_Amulet_OLE] where ";
            return OleCollectionManager.GetDataSet(connStr, strSQL, key, "amt_Key", tableName, 999, 964);
        }

        /// <summary>
        /// Adds a condition to a query: the first after WHERE, the next ones after AND.
        /// </summary>
        internal static string JoinStrings(string sqlText, string condition)
        {
            // Matches " WHERE " with a space on each side, in any case. Example: "select * from t"
            // with "a=1" gives "select * from t WHERE a=1", and adding "b=2" then gives "... WHERE
            // a=1 AND b=2". A WHERE inside a subquery also counts as a match.
            if (sqlText.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) < 0)
                return sqlText + " WHERE " + condition;
            return sqlText + " AND " + condition;
        }

        internal static DataRowCollection GetRows(DataTable table, int key1, int key2)
        {
            // Returns the table's rows when key1 XOR key2 is 22; for example, key1 5 and key2 19
            // give 22.
            switch ((key2 ^ key1))
            {
                case 22:
                    return table.Rows;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The keyword rows (KTypeId, KName) that give the record window its input lengths.
        /// </summary>
        public DataSet GetDataSet()
        {
            // Returns every column and row of the Keyword table in a DataSet, under the table name
            // "Keyword".
            return OleManagerHelper.GetRecord(connStr, "select * from [Keyword]", new OleDbParameter[0], new string[] { "Keyword" });
        }
    }
}
