/*
 * Wraps access to the TB_Media table over OLE DB, keyed by an amulet key or an image key. Each
 * public method opens its own connection from the stored connection string and closes it when its
 * using block ends, so no connection is held between calls. Reads run stored procedures through
 * OleLookupManager and return DataSets whose result table is named TB_Media. Writes go either
 * through ImageOleDbData or through stored procedures. Two methods compute the highest image
 * number from picture file names, and several members just forward to others.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SolnoVan.Data;
using SolnoVan.Manager;

namespace SolnoVan.Media
{
	/// <summary>
	/// Summary description for MediaManager.
	/// </summary>
	public class OleMediaManager
	{
		/// <summary>
		/// Connection string given at construction; it is the only state the calls share besides
		/// the table name.
		/// </summary>
		private string m_strConn;
		/// <summary>
		/// Used both to name the result table of every query and to find the table inside DataSets
		/// passed in, so callers must use this exact name.
		/// </summary>
		private string TABLE_NAME = "TB_Media";

        public OleMediaManager(string connStr)
        {
            m_strConn = connStr;
        }

        public DataSet GetSchema()
        {
            DataSet ds = null;

            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                ds = OleLookupManager.ReadSchema(oleConn, TABLE_NAME);
            }

            return ds;
        }

        public DataSet GetListRecord(int key)
        {
            DataSet ds = null;
            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                string strSQL = "TB_Media_sp_GetListRecord";

                // The result table is named TB_Media so callers can index Tables["TB_Media"].
                ds = OleLookupManager.ExecuteDataSetQuery(oleConn, strSQL, CommandType.StoredProcedure,
                    new OleDbParameter[] { new OleDbParameter("@AmuletKey", key) }, new string[] { TABLE_NAME });
            }
            return ds;
        }

        public DataSet GetRecord(int key)
        {
            DataSet ds = null;
            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                string strSQL = "TB_Media_sp_GetRecord";

                ds = OleLookupManager.ExecuteDataSetQuery(oleConn, strSQL, CommandType.StoredProcedure,
                    new OleDbParameter[] { new OleDbParameter("@AmuletKey", key) }, new string[] { TABLE_NAME });
            }
            return ds;
        }

        public DataSet UpdateRecord(DataSet dasMain)
        {
            // DataSet.Copy gives a separate DataSet, so the update works on, and returns, the copy
            // and leaves the caller's DataSet untouched.
            DataSet dasSchema = dasMain.Copy();

            DataRow row = dasSchema.Tables[TABLE_NAME].Rows[0];

            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                ImageOleDbData mediaOleDbData = new ImageOleDbData(oleConn);
                mediaOleDbData.UpdateRecord(dasSchema.Tables[TABLE_NAME]);
            }

            return dasSchema;
        }

        public int UpdateSetImageDefault(int amuletKey, int imageKey)
        {
            int rtn = 0;
            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                //Reset
                string strSQL = "TB_Media_sp_SetImageDefault";

                // Reset and set run on the same open connection in this order. The first call
                // passes IsImageDefault false with only the amulet key, and the second passes true
                // with the media key. If the order were reversed, the reset would clear the image
                // just marked.
                rtn = OleLookupManager.ExecuteNonQueryCommand(oleConn, strSQL, CommandType.StoredProcedure,
                    new OleDbParameter[] {
                        new OleDbParameter("@IsImageDefault", false),
                        new OleDbParameter("@AmuletKey", amuletKey) });

                //Set
                strSQL = "TB_Media_sp_SetImageDefault";

                // The return value is the sum of the counts from both calls.
                rtn = rtn + OleLookupManager.ExecuteNonQueryCommand(oleConn, strSQL, CommandType.StoredProcedure,
                    new OleDbParameter[] {
                        new OleDbParameter("@IsImageDefault", true),
                        new OleDbParameter("@AmuletKey", amuletKey),
                        new OleDbParameter("@MediaKey", imageKey) });
            }

            return rtn;
        }

        public int DeleteRecord(int imageKey)
        {
            int rtn = 0;

            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                ImageOleDbData mediaOleDbData = new ImageOleDbData(oleConn);
                // Deletion by image key is handed to ImageOleDbData on this open connection.
                mediaOleDbData.DeleteRecord(imageKey);
            }

            return rtn;
        }

        public DataSet GetDefaulfImageByKey(int imageKey)
        {
            DataSet ds = null;
            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                string strSQL = "TB_Media_sp_GetDefaultImageByKey"; 

                ds = OleLookupManager.ExecuteDataSetQuery(oleConn, strSQL, CommandType.StoredProcedure,
                    new OleDbParameter[] { new OleDbParameter("@AmuletKey", imageKey) }, new string[] { TABLE_NAME });
            }
            return ds;
        }

        public int GetMaxNumberImage(int amuletKey)
        {
            DataSet ds = null;
            int intMax = 0;

            using (OleDbConnection oleConn = new OleDbConnection(m_strConn))
            {
                oleConn.Open();

                string strSQL = "TB_Media_sp_GetMaxNumberImage";

                ds = OleLookupManager.ExecuteDataSetQuery(oleConn, strSQL, CommandType.StoredProcedure,
                    new OleDbParameter[] { new OleDbParameter("@AmuletKey", amuletKey) }, new string[] { TABLE_NAME });
            }

            string strFileName = string.Empty;
            int intImage = 0;

            // Worked example: "12_3.jpg" is cut at '.' to "12_3", then at '_' to ["12","3"],
            // giving 3. With no rows, the result stays 0.
            foreach (DataRow row in ds.Tables[TABLE_NAME].Rows)
            {
                strFileName = Convert.ToString(row["FileName"])
                    .Split(new char[] { '.' })[0];

                // A name with no '_' or a non-numeric part throws and is ignored. intImage then
                // keeps the earlier row's value, which never exceeds intMax, so such rows don't
                // change the result.
                try
                {
                    intImage = Convert.ToInt32(strFileName
                        .Split(new char[] { '_' })[1]);
                }
                catch
                {
                }

                if (intImage > intMax)
                {
                    intMax = intImage;
                }
            }

            return intMax;
        }

        /// <summary>
        /// Alias for GetMaxNumberImage.
        /// </summary>
        public int GetMaxImageNumber(int amuletKey)
        {
            return GetMaxNumberImage(amuletKey);
        }

        /// <summary>
        /// Returns the highest sequence found in the item's picture file names, following the
        /// "key-sequence.ext" pattern; 0 when there is none.
        /// </summary>
        public int GetMaxSequence(int amuletKey)
        {
            int intMax = 0;
            int intSequence = 0;

            // Reuses GetListRecord, so this opens its own connection for the query.
            foreach (DataRow row in GetListRecord(amuletKey).Tables[TABLE_NAME].Rows)
            {
                // Worked example: "12-4.png" becomes "12-4", then ["12","4"], giving 4. Names
                // without '-' or with a non-numeric part are skipped by the length check and
                // TryParse.
                string[] parts = Convert.ToString(row["FileName"]).Split('.')[0].Split('-');
                if (parts.Length > 1 && int.TryParse(parts[1], out intSequence) && intSequence > intMax)
                {
                    intMax = intSequence;
                }
            }

            return intMax;
        }

        public DataSet InsertRecords(DataSet dasMain)
        {
            // Inserts take the same path as updates, so new rows must be in the TB_Media table of
            // the passed DataSet.
            return UpdateRecord(dasMain);
        }

        public int UpdateDefaultImage(int amuletKey, int imageKey)
        {
            // Alias for UpdateSetImageDefault.
            return UpdateSetImageDefault(amuletKey, imageKey);
        }
	}
}
