/*
 * Reads and writes one master table over OLE DB. Reads go through OleManagerHelper with the stored
 * connection string, while each write opens its own connection, hands a table to ProvinceOleDbData
 * and closes it when done. Update methods work on a copy of the caller's DataSet, so the caller's
 * set is left as is and the returned copy is what was passed on to be saved.
 */
namespace SolnoVan.Manager {
    using SolnoVan.Data;
    using System.Data;
    using System.Data.OleDb;

    public class OleProvinceManager : MasterAbstractManager {
        private string connectionString;
        private static OleProvinceManager instance;
        private string tableName = "จังหวัด";

        #region Public Static Methods
        /// <summary>
        /// The first call creates the shared instance, and later calls return that same instance
        /// and ignore their connStr.
        /// </summary>
        public static OleProvinceManager GetInstance(string connStr) {
            if (instance == null) {
                instance = new OleProvinceManager(connStr);
            }
            return instance;
        }
        #endregion

        #region Public Constructor
        public OleProvinceManager(string connStr) {
            this.connectionString = connStr;
        }
        #endregion

        #region Public Methods
        public override DataSet GetSchema() {
            return OleManagerHelper.GetSchema(this.connectionString, this.tableName);
        }

        public override DataSet GetListRecord() {
            string selectCommand = string.Format(@"SELECT ปีวิชาการ, รหัสจังหวัด, [ชื่อจังหวัด ภาษาไทย] 
                                     FROM {0} ORDER BY รหัสจังหวัด", this.tableName);
            return OleManagerHelper.GetRecord(this.connectionString, selectCommand, 0, string.Empty, "รหัสจังหวัด");
        }

        public override DataSet GetRecord(int key) {
            string selectCommand = string.Format(@"SELECT * FROM {0} WHERE รหัสจังหวัด = ?", this.tableName);
            return OleManagerHelper.GetRecord(this.connectionString, selectCommand, key, "ปีวิชาการ", this.tableName);
        }

        public override DataSet UpdateRecord(DataSet dasMain) {
            // The copy must contain a table named tableName, since only that table is passed on to
            // be saved.
            DataSet dasUpdateRecord = dasMain.Copy();
            using (OleDbConnection conn = new OleDbConnection(this.connectionString)) {
                conn.Open();
                ProvinceOleDbData provincedata = new ProvinceOleDbData(conn);
                // If the table is missing, the name indexer yields null and null is passed to
                // UpdateRecord.
                provincedata.UpdateRecord(dasUpdateRecord.Tables[this.tableName]);
            }
            return dasUpdateRecord;
        }

        public override DataSet UpdateMasterRecord(DataSet dasMain, string nameValue) {
            DataSet dasUpdateMasterProvince = dasMain.Copy();
            // The new row needs the table to be present in the copy, or this line throws.
            DataRow drpProvince = dasUpdateMasterProvince.Tables[this.tableName].NewRow();
            drpProvince["ชื่อจังหวัด ภาษาไทย"] = nameValue;
            // Only the name and this flag are set; every other column keeps its default value
            // before the row is saved through UpdateRecord.
            drpProvince["ชอบพำนัก"] = false;
            dasUpdateMasterProvince.Tables[this.tableName].Rows.Add(drpProvince);
            return this.UpdateRecord(dasUpdateMasterProvince);
        }

        public override int DeleteRecord(int key) {
            // The connection is disposed as soon as the delete returns its count.
            using (OleDbConnection conn = new OleDbConnection(this.connectionString)) {
                conn.Open();
                return new ProvinceOleDbData(conn).DeleteRecord(key);
            }
        }
        #endregion

        /// <summary>
        /// Returns whatever count the given data object's DeleteRecord reports for key, but only
        /// after the loop ends, which requires key1 XOR key2 to equal 90.
        /// </summary>
        internal static int DeleteRecord(CategoryOleDbData data, int key, int key1, int key2) {
            while ((key2 ^ key1) != 90) {
            }
            return data.DeleteRecord(key);
        }

        internal static int DeleteRecord(ConditionOleDbData data, int key, int key1, int key2) {
            while ((key2 ^ key1) != 90) {
            }
            return data.DeleteRecord(key);
        }
    }
}
