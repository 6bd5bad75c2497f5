using System;
using System.Data;
using System.IO;
using System.Data.Common;
using System.Data.OleDb;
using System.Reflection;
using System.Security.Policy;
[assembly: AssemblyVersion("1.0.0.0")]
namespace SolnoVan.Manager
{
    public abstract class MasterAbstractManager
    {
        public abstract DataSet GetSchema();
        public abstract DataSet GetListRecord();
        public abstract DataSet GetRecord(int key);
        public abstract DataSet UpdateRecord(DataSet dasMain);
        public abstract DataSet UpdateMasterRecord(DataSet dasMain, string nameValue);
        public abstract int DeleteRecord(int key);
        /// <summary>
        /// Returns only when key1 XOR key2 equals 45, so every caller must pass a matching pair:
        /// 930 with 911 gives 45, and so does 8 with 37. Only after that check is the connection
        /// opened.
        /// </summary>
        internal static void OpenConnection(DbConnection connection, int key1, int key2)
        {
            while ((key2 ^ key1) != 45)
            {
            }
            connection.Open();
        }
        /// <summary>
        /// Same guard pattern with 121 as the required XOR result; the return value is
        /// Stream.ReadByte, which is -1 at end of stream.
        /// </summary>
        internal static int ReadStreamByte(Stream stream, int key1, int key2)
        {
            while ((key2 ^ key1) != 121)
            {
            }
            return stream.ReadByte();
        }
    }
    /// <summary>
    /// Manages Location master data over OleDb through one shared instance. Reads go through
    /// OleManagerHelper, while saves and deletes use SolnoVan.Data.LocationOleDbData on a
    /// connection that lives only for that call.
    /// </summary>
    public class OleLocationManager : MasterAbstractManager
    {
        private string m_connStr;
        private static OleLocationManager instance;
        /// <summary>
        /// The first call fixes the connection string; later calls return the existing instance and
        /// ignore the connStr they pass.
        /// </summary>
        public static OleLocationManager GetInstance(string connStr)
        {
            if (instance == null)
            {
                instance = new OleLocationManager(connStr);
            }
            return instance;
        }
        /// <summary>
        /// OleAjarnManager.Initialize has already run when this initializer executes, because the
        /// static constructor always runs before the first instance is created.
        /// </summary>
        private string m_table = OleCategoryManager.GetString(86323836);
        public OleLocationManager(string connStr)
        {
            this.m_connStr = connStr;
        }
        public override DataSet GetSchema()
        {
            return OleTempleManager.GetTableSchema(this.m_connStr, this.m_table, 686, 741);
        }
        public override DataSet GetListRecord()
        {
            // The query text comes from a template formatted with the table name. The list read
            // passes key 0 and an empty parameter name, and where GetRecord passes m_table it
            // passes a GetString value instead.
            string selectCommand = OleTempleManager.FormatCommand(OleCategoryManager.GetString(86323837), this.m_table, 35, 16);
            return OleManagerHelper.GetRecord(this.m_connStr, selectCommand, 0, string.Empty, OleCategoryManager.GetString(86323838));
        }
        public override DataSet GetRecord(int key)
        {
            string selectCommand = OleTempleManager.FormatCommand(OleCategoryManager.GetString(86323839), this.m_table, 442, 393);
            return OleManagerHelper.GetRecord(this.m_connStr, selectCommand, key, OleCategoryManager.GetString(86323832), this.m_table);
        }
        /// <summary>
        /// Works on a copy, so the caller's DataSet is left untouched. DataSet.Copy carries the row
        /// states over, and the copy is what gets returned after the save. The finally block
        /// disposes the connection even when opening or saving throws.
        /// </summary>
        public override DataSet UpdateRecord(DataSet dasMain)
        {
            DataSet newDas = MasterInterfaceManager.CopyDataSet(dasMain, 967, 948);
            OleDbConnection cnn = new OleDbConnection(this.m_connStr);
            try
            {
                MasterAbstractManager.OpenConnection(cnn, 930, 911);
                // The DataSet must contain a table named m_table; otherwise the collection lookup
                // returns null and the data layer receives null.
                new SolnoVan.Data.LocationOleDbData(cnn).UpdateRecord(OleTraderManager.GetTable(MasterInterfaceManager.GetTables(newDas, 512, 521), this.m_table, 90, 7));
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
            return newDas;
        }
        /// <summary>
        /// Example: with nameValue "North", the copy gains one Added row whose name column is
        /// "North" and whose flag column is false. UpdateRecord then copies the set a second time
        /// before saving it.
        /// </summary>
        public override DataSet UpdateMasterRecord(DataSet dasMain, string nameValue)
        {
            DataSet table = MasterInterfaceManager.CopyDataSet(dasMain, 716, 703);
            // NewRow only builds a detached row with the table's columns; the row joins the table
            // at the Rows.Add call below. If the table is missing, GetTable returns null and
            // NewRow throws NullReferenceException.
            DataRow newRow = OleLocationManager.NewRow(OleTraderManager.GetTable(MasterInterfaceManager.GetTables(table, 294, 303), this.m_table, 461, 400), 136, 252);
            OleAjarnManager.SetRowValue(newRow, OleCategoryManager.GetString(86323833), nameValue, 720, 724);
            // The column must accept a Boolean, or the DataRow indexer throws when the value is
            // set.
            newRow[OleCategoryManager.GetString(86323834)] = false;
            table.Tables[this.m_table].Rows.Add(newRow);
            return UpdateRecord(table);
        }
        public override int DeleteRecord(int key)
        {
            // The delete count is returned from inside try, and the finally block still disposes
            // the connection before the caller receives that count.
            OleDbConnection cnn = new OleDbConnection(this.m_connStr);
            try
            {
                MasterAbstractManager.OpenConnection(cnn, 8, 37);
                return OleMaterialManager.DeleteLocationRecord(new SolnoVan.Data.LocationOleDbData(cnn), key, 918, 1010);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
        }
        /// <summary>
        /// Runs OleAjarnManager.Initialize once, before any static member or instance of this class
        /// is used.
        /// </summary>
        static OleLocationManager()
        {
            OleAjarnManager.Initialize();
        }
        /// <summary>
        /// Guard value 116: the master managers pass 136 and 252, whose XOR is 116. Returns a
        /// detached row with the table's columns and their default values.
        /// </summary>
        internal static DataRow NewRow(DataTable dataTable, int key1, int key2)
        {
            while ((key2 ^ key1) != 116)
            {
            }
            return dataTable.NewRow();
        }
        /// <summary>
        /// Behaves exactly like NewRow, with the same guard value.
        /// </summary>
        internal static DataRow RowValidate(DataTable dataTable, int key1, int key2)
        {
            while ((key2 ^ key1) != 116)
            {
            }
            return dataTable.NewRow();
        }
        /// <summary>
        /// Serves OleTraderManager.DeleteRecord, which passes 77 and 81 (XOR 28). It returns
        /// whatever TraderOleDbData.DeleteRecord returns.
        /// </summary>
        internal static int DeleteTraderRecord(SolnoVan.Data.TraderOleDbData data, int key, int key1, int key2)
        {
            while ((key2 ^ key1) != 28)
            {
            }
            int val = data.DeleteRecord(key);
            return val;
        }
    }
    public static class MasterInterfaceManager
    {
        /// <summary>
        /// Maps each listed MasterType to that manager's shared instance, so connStr only matters
        /// on the first request for each type. Any other MasterType value leaves the result null,
        /// so callers must check it before use.
        /// </summary>
        public static MasterAbstractManager MasterManager(string connStr, SolnoVan.Common.MasterType masterType)
        {
            MasterAbstractManager theManager = null;
            switch (masterType)
            {
                case SolnoVan.Common.MasterType.Category:
                    theManager = OleCategoryManager.GetInstance(connStr);
                    break;
                case SolnoVan.Common.MasterType.Condition:
                    theManager = OleConditionManager.GetInstance(connStr);
                    break;
                case SolnoVan.Common.MasterType.Country:
                    theManager = OleCountryManager.GetInstance(connStr);
                    break;
                case SolnoVan.Common.MasterType.Material:
                    theManager = OleMaterialManager.GetInstance(connStr);
                    break;
                case SolnoVan.Common.MasterType.Province:
                    theManager = OleProvinceManager.GetInstance(connStr);
                    break;
                case SolnoVan.Common.MasterType.Location:
                    theManager = OleLocationManager.GetInstance(connStr);
                    break;
            }
            return theManager;
        }
        static MasterInterfaceManager()
        {
            OleAjarnManager.Initialize();
        }
        /// <summary>
        /// DataSet.Copy duplicates the schema, the rows and their row states. The guard needs XOR
        /// 115, which 967 and 948 give.
        /// </summary>
        internal static DataSet CopyDataSet(DataSet dataSet, int key1, int key2)
        {
            while ((key2 ^ key1) != 115)
            {
            }
            return dataSet.Copy();
        }
        /// <summary>
        /// Guard 9, which 512 and 521 give. Returns the set's live table collection, not a copy of
        /// it.
        /// </summary>
        internal static DataTableCollection GetTables(DataSet dataSet, int key1, int key2)
        {
            while ((key2 ^ key1) != 9)
            {
            }
            return dataSet.Tables;
        }
        /// <summary>
        /// Same behaviour and guard value as CopyDataSet.
        /// </summary>
        internal static DataSet DataSetValidate(DataSet dataSet, int key1, int key2)
        {
            while ((key2 ^ key1) != 115)
            {
            }
            return dataSet.Copy();
        }
        /// <summary>
        /// Same behaviour and guard value as GetTables.
        /// </summary>
        internal static DataTableCollection TableValidate(DataSet dataSet, int key1, int key2)
        {
            while ((key2 ^ key1) != 9)
            {
            }
            return dataSet.Tables;
        }
        /// <summary>
        /// Guard 95; AppDomain.GetData returns null when nothing is stored under the given name.
        /// </summary>
        internal static object GetDomainData(AppDomain domain, string name, int key1, int key2)
        {
            while ((key2 ^ key1) != 95)
            {
            }
            return domain.GetData(name);
        }
        /// <summary>
        /// Guard 23; returns the evidence object of the given assembly.
        /// </summary>
        internal static Evidence GetAssemblyEvidence(Assembly assembly, int key1, int key2)
        {
            while ((key2 ^ key1) != 23)
            {
            }
            return assembly.Evidence;
        }
    }
    /// <summary>
    /// Trader data follows the same read, save and delete shape as the master managers but does not
    /// derive from MasterAbstractManager. MasterManager therefore never returns it, and callers
    /// reach it only through GetInstance.
    /// </summary>
    public class OleTraderManager
    {
        private string m_connStr;
        private static OleTraderManager instance;
        /// <summary>
        /// Uses the same rule as the other managers: the first connection string wins, and later
        /// calls return the existing instance.
        /// </summary>
        public static OleTraderManager GetInstance(string connStr)
        {
            if (instance == null)
            {
                instance = new OleTraderManager(connStr);
            }
            return instance;
        }
        private string m_table = OleCategoryManager.GetString(86323835);
        public OleTraderManager(string connStr)
        {
            this.m_connStr = connStr;
        }
        public DataSet GetSchema()
        {
            return OleTempleManager.GetTableSchema(this.m_connStr, this.m_table, 837, 782);
        }
        public DataSet GetListRecord()
        {
            // Unlike the master managers, the query text comes straight from one GetString id,
            // with no table-name formatting step.
            string selectCommand = OleCategoryManager.GetString(86323828);
            return SolnoVan.Manager.OleManagerHelper.GetRecord(this.m_connStr, selectCommand, 0, string.Empty, this.m_table);
        }
        public DataSet GetRecord(int key)
        {
            string selectCommand = OleCategoryManager.GetString(86323829);
            return OleManagerHelper.GetRecord(this.m_connStr, selectCommand, key, OleCategoryManager.GetString(86323832), this.m_table);
        }
        public DataSet UpdateRecord(DataSet dasMain)
        {
            DataSet newDas = MasterInterfaceManager.CopyDataSet(dasMain, 415, 492);
            OleDbConnection cnn = new OleDbConnection(this.m_connStr);
            try
            {
                MasterAbstractManager.OpenConnection(cnn, 35, 14);
                new SolnoVan.Data.TraderOleDbData(cnn).UpdateRecord(GetTable(MasterInterfaceManager.GetTables(newDas, 442, 435), this.m_table, 157, 192));
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
            return newDas;
        }
        /// <summary>
        /// Mirrors UpdateMasterRecord but sets the name through a different GetString column id,
        /// then saves through this class's UpdateRecord.
        /// </summary>
        public DataSet UpdateTraderRecord(DataSet dasMain, string nameValue)
        {
            DataSet table = MasterInterfaceManager.CopyDataSet(dasMain, 223, 172);
            DataRow newRow = OleLocationManager.NewRow(GetTable(MasterInterfaceManager.GetTables(table, 922, 915), this.m_table, 967, 922), 468, 416);
            OleAjarnManager.SetRowValue(newRow, OleCategoryManager.GetString(86323830), nameValue, 69, 65);
            newRow[OleCategoryManager.GetString(86323834)] = false;
            table.Tables[this.m_table].Rows.Add(newRow);
            return UpdateRecord(table);
        }
        public int DeleteRecord(int key)
        {
            OleDbConnection cnn = new OleDbConnection(this.m_connStr);
            try
            {
                MasterAbstractManager.OpenConnection(cnn, 364, 321);
                // Deletion goes through the helper in OleLocationManager, with 77 and 81 whose XOR
                // is 28.
                return OleLocationManager.DeleteTraderRecord(new SolnoVan.Data.TraderOleDbData(cnn), key, 77, 81);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
        }
        static OleTraderManager()
        {
            OleAjarnManager.Initialize();
        }
        /// <summary>
        /// Guard 93, which 90 and 7 give, as do 461 and 400. The DataTableCollection string indexer
        /// returns null when no table has that name.
        /// </summary>
        internal static DataTable GetTable(DataTableCollection tables, string tableName, int key1, int key2)
        {
            while ((key2 ^ key1) != 93)
            {
            }
            return tables[tableName];
        }
        /// <summary>
        /// Same lookup and guard value as GetTable.
        /// </summary>
        internal static DataTable GetTableChanged(DataTableCollection tables, string tableName, int key1, int key2)
        {
            while ((key2 ^ key1) != 93)
            {
            }
            return tables[tableName];
        }
        /// <summary>
        /// Guard 45; returns the assembly that contains this code, whichever assembly called it.
        /// </summary>
        internal static Assembly GetCurrentAssembly(int key1, int key2)
        {
            while ((key2 ^ key1) != 45)
            {
            }
            return Assembly.GetExecutingAssembly();
        }
        /// <summary>
        /// Unlike the other delete helpers, the key here is a string, passed straight to
        /// TempleOleDbData.DeleteRecord.
        /// </summary>
        internal static int DeleteTempleRecord(SolnoVan.Data.TempleOleDbData data, string key, int key1, int key2)
        {
            while ((key2 ^ key1) != 116)
            {
            }
            int val = data.DeleteRecord(key);
            return val;
        }
        /// <summary>
        /// Guard 76; an index outside 0 to Length-1 throws IndexOutOfRangeException.
        /// </summary>
        internal static char GetChar(string text, int index, int key1, int key2)
        {
            while ((key2 ^ key1) != 76)
            {
            }
            char val = text[index];
            return val;
        }

        /// <summary>
        /// Reads the traders that the given query selects by name; the name is passed as a parameter.
        /// </summary>
        public DataSet GetRecord(string selectCommand, string name)
        {
            // Passes the literal "trader" in the position where the other reads pass m_table or a
            // GetString value.
            return OleManagerHelper.GetRecord(this.m_connStr, selectCommand, (object)name, "@Name", "trader");
        }
    }
    /// <summary>
    /// Manages Material master data with the same structure as OleLocationManager, but on top of
    /// MaterialOleDbData. Deletes go through OleCountryManager.DeleteMaterialRecord.
    /// </summary>
    public class OleMaterialManager : MasterAbstractManager
    {
        private string m_connStr;
        private static OleMaterialManager instance;
        public static OleMaterialManager GetInstance(string connStr)
        {
            if (instance == null)
            {
                instance = new OleMaterialManager(connStr);
            }
            return instance;
        }
        private string m_table = OleCategoryManager.GetString(86323831);
        public OleMaterialManager(string connStr)
        {
            this.m_connStr = connStr;
        }
        public override DataSet GetSchema()
        {
            return OleTempleManager.GetTableSchema(this.m_connStr, this.m_table, 669, 726);
        }
        public override DataSet GetListRecord()
        {
            string selectCommand = OleTempleManager.FormatCommand(OleCategoryManager.GetString(86323837), this.m_table, 110, 93);
            return SolnoVan.Manager.OleManagerHelper.GetRecord(this.m_connStr, selectCommand, 0, string.Empty, OleCategoryManager.GetString(86323838));
        }
        public override DataSet GetRecord(int key)
        {
            string selectCommand = OleTempleManager.FormatCommand(OleCategoryManager.GetString(86323839), this.m_table, 78, 125);
            return OleManagerHelper.GetRecord(this.m_connStr, selectCommand, key, OleCategoryManager.GetString(86323832), this.m_table);
        }
        public override DataSet UpdateRecord(DataSet dasMain)
        {
            DataSet newDas = MasterInterfaceManager.CopyDataSet(dasMain, 893, 782);
            OleDbConnection cnn = new OleDbConnection(this.m_connStr);
            try
            {
                MasterAbstractManager.OpenConnection(cnn, 443, 406);
                new SolnoVan.Data.MaterialOleDbData(cnn).UpdateRecord(OleTraderManager.GetTable(MasterInterfaceManager.GetTables(newDas, 806, 815), this.m_table, 129, 220));
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
            return newDas;
        }
        public override DataSet UpdateMasterRecord(DataSet dasMain, string nameValue)
        {
            DataSet table = MasterInterfaceManager.CopyDataSet(dasMain, 573, 590);
            DataRow newRow = OleLocationManager.NewRow(OleTraderManager.GetTable(MasterInterfaceManager.GetTables(table, 295, 302), this.m_table, 701, 736), 275, 359);
            OleAjarnManager.SetRowValue(newRow, OleCategoryManager.GetString(86323833), nameValue, 626, 630);
            newRow[OleCategoryManager.GetString(86323834)] = false;
            table.Tables[this.m_table].Rows.Add(newRow);
            return UpdateRecord(table);
        }
        public override int DeleteRecord(int key)
        {
            OleDbConnection cnn = new OleDbConnection(this.m_connStr);
            try
            {
                MasterAbstractManager.OpenConnection(cnn, 262, 299);
                return OleCountryManager.DeleteMaterialRecord(new SolnoVan.Data.MaterialOleDbData(cnn), key, 219, 135);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Dispose();
                }
            }
        }
        static OleMaterialManager()
        {
            OleAjarnManager.Initialize();
        }
        /// <summary>
        /// Called by OleLocationManager.DeleteRecord with 918 and 1010, whose XOR is 100.
        /// </summary>
        internal static int DeleteLocationRecord(SolnoVan.Data.LocationOleDbData data, int key, int key1, int key2)
        {
            while ((key2 ^ key1) != 100)
            {
            }
            return data.DeleteRecord(key);
        }
        /// <summary>
        /// Unlike the other guards, this one accepts two results, 120 or 121. Stream.Read may
        /// return fewer than count bytes and returns 0 at end of stream, so callers must loop until
        /// they have the bytes they need.
        /// </summary>
        internal static int ReadStream(Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            while ((key2 ^ key1) != 120 && (key2 ^ key1) != 121)
            {
            }
            return stream.Read(buffer, offset, count);
        }
        /// <summary>
        /// Guard 108; writes count bytes taken from buffer, starting at offset.
        /// </summary>
        internal static void WriteStream(Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            while ((key2 ^ key1) != 108)
            {
            }
            stream.Write(buffer, offset, count);
        }
        /// <summary>
        /// Guard 69; a null text throws NullReferenceException.
        /// </summary>
        internal static int GetLength(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 69)
            {
            }
            int length = text.Length;
            return length;
        }
    }
}
