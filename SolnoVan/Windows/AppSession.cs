/*
 * Holds the state that the forms of the application share: menu items, folders, sizes, images,
 * culture and the connection string. Properties with setters only store a value. The
 * database-backed properties and GetDataSetting each call GetAllSettings, which opens a new
 * connection and reads the SoftSetting table. Each of them returns a default whenever that table
 * does not hold exactly one row. ConnectionString must therefore be set before any of them is
 * read. The static helpers each wrap one framework call and run it only when their two keys,
 * combined with XOR, match a fixed value; for any other pair they loop forever.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Policy;
using SolnoVan.Windows.Properties;
using System.Globalization;
using System.Resources;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Created with the parameterless constructor and filled through setters. No setter validates
    /// its value, so an unset reference stays null and an unset number stays 0.
    /// </summary>
    public class AppSession
    {
        private AppSession _MainSession;
        public AppSession MainSession
        {
            get { return _MainSession; }
            set { _MainSession = value; }
        }

        private ToolStripMenuItem _MniAmuletAdd;
        public ToolStripMenuItem MniAmuletAdd
        {
            get { return _MniAmuletAdd; }
            set { _MniAmuletAdd = value; }
        }

        private ToolStripMenuItem _MniAmuletSale;
        public ToolStripMenuItem MniAmuletSale
        {
            get { return _MniAmuletSale; }
            set { _MniAmuletSale = value; }
        }

        private ToolStripMenuItem _MniAmuletCollection;
        public ToolStripMenuItem MniAmuletCollection
        {
            get { return _MniAmuletCollection; }
            set { _MniAmuletCollection = value; }
        }

        private ToolStripMenuItem _MniAmuletSaleCtg;
        public ToolStripMenuItem MniAmuletSaleCtg
        {
            get { return _MniAmuletSaleCtg; }
            set { _MniAmuletSaleCtg = value; }
        }

        private ToolStripMenuItem _MniReport;
        public ToolStripMenuItem MniReport
        {
            get { return _MniReport; }
            set { _MniReport = value; }
        }

        private ToolStripMenuItem _MniMaster;
        public ToolStripMenuItem MniMaster
        {
            get { return _MniMaster; }
            set { _MniMaster = value; }
        }

        private ToolStripMenuItem _MniConfig;
        public ToolStripMenuItem MniConfig
        {
            get { return _MniConfig; }
            set { _MniConfig = value; }
        }

        private ToolStripMenuItem _MniClose;
        public ToolStripMenuItem MniClose
        {
            get { return _MniClose; }
            set { _MniClose = value; }
        }

        /// <summary>
        /// Read by GetAllSettings and DeleteActivateCodeDB, which each open their own
        /// OleDbConnection with it. If it is null or empty when a settings property is read,
        /// opening the connection fails before any query runs.
        /// </summary>
        private string _ConnectionString;
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        private string _SoftwareName;
        public string SoftwareName
        {
            get { return _SoftwareName; }
            set { _SoftwareName = value; }
        }

        private Form _MdiParent;
        public Form MdiParent
        {
            get { return _MdiParent; }
            set { _MdiParent = value; }
        }

        private string _ProductCode;
        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }

        private MenuStrip _MainMenuStrip;
        public MenuStrip MainMenuStrip
        {
            get { return _MainMenuStrip; }
            set { _MainMenuStrip = value; }
        }

        private ImageList _ImageList;
        public ImageList ImageList
        {
            get { return _ImageList; }
            set { _ImageList = value; }
        }

        private ImageList _ImageList2;
        public ImageList ImageList2
        {
            get { return _ImageList2; }
            set { _ImageList2 = value; }
        }

        private ImageList _ImageShortcut;
        public ImageList ImageShortcut
        {
            get { return _ImageShortcut; }
            set { _ImageShortcut = value; }
        }

        private Image _MainImage;
        public Image MainImage
        {
            get { return _MainImage; }
            set { _MainImage = value; }
        }

        private Icon _MainIcon;
        public Icon MainIcon
        {
            get { return _MainIcon; }
            set { _MainIcon = value; }
        }

        /// <summary>
        /// Starts at 0 and changes only through the setter.
        /// </summary>
        private int _MaxDBSize = 0;
        public int MaxDBSize
        {
            get { return _MaxDBSize; }
            set { _MaxDBSize = value; }
        }

        private string _NoImagePath;
        public string NoImagePath
        {
            get { return _NoImagePath; }
            set { _NoImagePath = value; }
        }

        /// <summary>
        /// DatabaseFileName and DatabaseFolder are stored separately. Nothing in this class joins
        /// them into a path or into ConnectionString.
        /// </summary>
        private string _DatabaseFileName;
        public string DatabaseFileName
        {
            get { return _DatabaseFileName; }
            set { _DatabaseFileName = value; }
        }

        private string _DatabaseFolder;
        public string DatabaseFolder
        {
            get { return _DatabaseFolder; }
            set { _DatabaseFolder = value; }
        }

        private string _MediaFolder;
        public string MediaFolder
        {
            get { return _MediaFolder; }
            set { _MediaFolder = value; }
        }

        private string _ReportFolder;
        public string ReportFolder
        {
            get { return _ReportFolder; }
            set { _ReportFolder = value; }
        }

        private string _BackupFolder;
        public string BackupFolder
        {
            get { return _BackupFolder; }
            set { _BackupFolder = value; }
        }

        /// <summary>
        /// Also returned through ThumbnailWidth, and _TBHeight through ThumbnailHeight.
        /// </summary>
        private int _TBWidth;
        public int TBWidth
        {
            get { return _TBWidth; }
            set { _TBWidth = value; }
        }

        private int _TBHeight;
        public int TBHeight
        {
            get { return _TBHeight; }
            set { _TBHeight = value; }
        }

        private int _MainWidth;
        public int MainWidth
        {
            get { return _MainWidth; }
            set { _MainWidth = value; }
        }

        private int _MainHeight;
        public int MainHeight
        {
            get { return _MainHeight; }
            set { _MainHeight = value; }
        }

        private int _ChildWidth;
        public int ChildWidth
        {
            get { return _ChildWidth; }
            set { _ChildWidth = value; }
        }

        private int _ChildHeight;
        public int ChildHeight
        {
            get { return _ChildHeight; }
            set { _ChildHeight = value; }
        }

        private string _ActivationCode;
        public string ActivationCode
        {
            get { return _ActivationCode; }
            set { _ActivationCode = value; }
        }

        private CultureInfo _CultureInfo;
        public CultureInfo CultureInfo
        {
            get { return _CultureInfo; }
            set { _CultureInfo = value; }
        }

        /// <summary>
        /// Selects every column of every row of SoftSetting into a table named "SoftSetting", which
        /// is the name the callers look up. The using block closes the connection before the
        /// DataSet is returned, so callers only read the filled copy. There is no caching, so
        /// reading three settings properties runs this query three times.
        /// </summary>
        private DataSet GetAllSettings()
        {
            DataSet ds = null;
            using (OleDbConnection conn = new OleDbConnection(_ConnectionString))
            {
                conn.Open();
                String QryStr = "SELECT * FROM SoftSetting";
                ds = SolnoVan.Sky.OleDataHelper.ExecuteDataSet(conn, QryStr, CommandType.Text, new OleDbParameter[0], new string[] { "SoftSetting" });
            }
            return ds;
        }


        /// <summary>
        /// DROP TABLE removes the ActivateCode table itself, with its structure and all its rows,
        /// not only its contents. Nothing in this class creates the table again.
        /// </summary>
        public void DeleteActivateCodeDB()
        {
            using (OleDbConnection conn = new OleDbConnection(_ConnectionString))
            {
                conn.Open();
                String QryStr = "DROP TABLE ActivateCode";
                SolnoVan.Sky.OleDataHelper.ExecuteNonQuery(conn, QryStr, CommandType.Text, new OleDbParameter[0]);
            }
        }

        /// <summary>
        /// Read from the database on every access, unlike DBCurrentVersion, which only holds what
        /// was last assigned. It returns an empty string when there are zero rows or more than one.
        /// A null column also gives an empty string, because DBNull.ToString returns String.Empty.
        /// </summary>
        public string DBVersion
        {
            get
            {
                string result = string.Empty;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = dsResul.Tables["SoftSetting"].Rows[0]["DBVersion"].ToString();
                }
                return result;
            }

        }

        /// <summary>
        /// Its backing field is declared further down, next to IsAutoSequnce. Nothing here compares
        /// it with DBVersion.
        /// </summary>
        public string DBCurrentVersion
        {
            get { return _DBCurrentVersion; }
            set { _DBCurrentVersion = value; }
        }

        /// <summary>
        /// Gives 0 when the row count is not exactly one. A null ConfigKey value is passed straight
        /// to Convert.ToInt32, which throws InvalidCastException for DBNull instead of returning 0.
        /// </summary>
        public int ConfigKey
        {
            get
            {
                int result = 0;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToInt32(dsResul.Tables["SoftSetting"].Rows[0]["ConfigKey"]);
                }
                return result;
            }
        }

        /// <summary>
        /// A null OwnerName gives an empty string, just as a missing or duplicated settings row
        /// does. Callers therefore cannot tell these cases apart.
        /// </summary>
        public string OwnerName
        {
            get
            {
                object ownName = null;
                string result = string.Empty;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    ownName = dsResul.Tables["SoftSetting"].Rows[0]["OwnerName"];
                    if (ownName == DBNull.Value)
                    {
                        result = String.Empty;
                    }
                    else
                    {
                        result = ownName.ToString();
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Works like OwnerName but reads the OldActivationCode column. It is separate from the
        /// ActivationCode property, which only holds whatever was assigned to it.
        /// </summary>
        public string OldActivationCode
        {
            get
            {
                object oldactcode = null;
                string result = string.Empty;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    oldactcode = dsResul.Tables["SoftSetting"].Rows[0]["OldActivationCode"];
                    if (oldactcode == DBNull.Value)
                    {
                        result = String.Empty;
                    }
                    else
                    {
                        result = oldactcode.ToString();
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the column converted to decimal, so a stored value of 12.5 gives 12.5m. If the
        /// row count is not one, it gives 0. A null column makes Convert.ToDecimal throw.
        /// </summary>
        public decimal DfltWrapCost
        {
            get
            {
                decimal result = 0;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToDecimal(dsResul.Tables["SoftSetting"].Rows[0]["DefaultWrapCost"]);
                }
                return result;
            }
        }

        /// <summary>
        /// Same pattern as DfltWrapCost, applied to the DefaultMailCost column.
        /// </summary>
        public decimal DfltMailCost
        {
            get
            {
                decimal result = 0;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToDecimal(dsResul.Tables["SoftSetting"].Rows[0]["DefaultMailCost"]);
                }
                return result;
            }
        }

        /// <summary>
        /// Same pattern as DfltWrapCost, applied to the DefaultBankCost column.
        /// </summary>
        public decimal DfltBankCost
        {
            get
            {
                decimal result = 0;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToDecimal(dsResul.Tables["SoftSetting"].Rows[0]["DefaultBankCost"]);
                }
                return result;
            }
        }

        private string _DBCurrentVersion;

        /// <summary>
        /// Convert.ToBoolean accepts a boolean column directly; for a numeric column, 0 gives false
        /// and any other value gives true. It is false when the row count is not one. A null value
        /// throws instead of giving false.
        /// </summary>
        public bool IsAutoSequnce
        {
            get
            {
                bool result = false;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToBoolean(dsResul.Tables["SoftSetting"].Rows[0]["IsAutoSequnce"]);
                }
                return result;
            }
        }

        /// <summary>
        /// Same conversion as IsAutoSequnce, applied to the IsColOrdCode column.
        /// </summary>
        public bool IsColOrdCode
        {
            get
            {
                bool result = false;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToBoolean(dsResul.Tables["SoftSetting"].Rows[0]["IsColOrdCode"]);
                }
                return result;
            }
        }

        /// <summary>
        /// Same conversion as IsAutoSequnce, applied to the IsSerchOrdCode column.
        /// </summary>
        public bool IsSerchOrdCode
        {
            get
            {
                bool result = false;
                DataSet dsResul = GetAllSettings();
                if (dsResul.Tables["SoftSetting"].Rows.Count == 1)
                {
                    result = Convert.ToBoolean(dsResul.Tables["SoftSetting"].Rows[0]["IsSerchOrdCode"]);
                }
                return result;
            }
        }

        public AppSession()
        {

        }


        /// <summary>
        /// Returns the loaded assembly only when key1 ^ key2 is 90. For example, key1 80 and key2
        /// 10 give 1010000 ^ 0001010 = 1011010, which is 90. Any other pair enters an endless loop
        /// that never returns and keeps the calling thread busy.
        /// </summary>
        internal static System.Reflection.Assembly LoadAssembly(byte[] rawAssembly, byte[] rawSymbolStore, Evidence evidence, int key1, int key2)
        {
            // XOR is commutative, so swapping key1 and key2 gives the same case.
            switch ((key2 ^ key1))
            {
                case 90:
                    return System.Reflection.Assembly.Load(rawAssembly, rawSymbolStore);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the stream contents as a new array when key1 ^ key2 is 114; any other pair loops
        /// forever.
        /// </summary>
        internal static byte[] ToByteArray(System.IO.MemoryStream stream, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 114:
                    return stream.ToArray();
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the assembly that defines the given type when key1 ^ key2 is 16; any other pair
        /// loops forever.
        /// </summary>
        internal static System.Reflection.Assembly GetAssembly(Type type, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 16:
                    return type.Assembly;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Turns the handle into a Type when key1 ^ key2 is 60; any other pair loops forever.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 60:
                    return Type.GetTypeFromHandle(handle);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the current application domain when key1 ^ key2 is 7; any other pair loops
        /// forever.
        /// </summary>
        internal static AppDomain GetCurrentDomain(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 7:
                    return AppDomain.CurrentDomain;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the next byte when key1 ^ key2 is 62. At the end of the stream Stream.ReadByte
        /// returns -1, so callers must check for it before treating the result as a byte.
        /// </summary>
        internal static int ReadStreamByte(System.IO.Stream stream, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 62:
                    return stream.ReadByte();
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// XOR 29 reads the resource stream and 30 the inflating stream; both read the same way.
        /// </summary>
        internal static int ReadStream(System.IO.Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            // Stream.Read may return fewer bytes than count, and it returns 0 at the end of the
            // stream. Callers have to loop until they have the bytes they need.
            switch ((key2 ^ key1))
            {
                case 29:
                case 30:
                    return stream.Read(buffer, offset, count);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Writes count bytes from buffer, starting at offset, only when key1 ^ key2 is 107; any
        /// other pair loops forever.
        /// </summary>
        internal static void WriteStream(System.IO.Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 107:
                    stream.Write(buffer, offset, count);
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The folder of the database file.
        /// </summary>
        public string DataPath
        {
            // Has no separate storage: it returns the same field as DatabaseFolder, so setting
            // DatabaseFolder changes this value too.
            get { return _DatabaseFolder; }
        }

        /// <summary>
        /// Pictures are kept in the media folder.
        /// </summary>
        public string ImagePath
        {
            // Returns the same field as MediaFolder.
            get { return _MediaFolder; }
        }

        /// <summary>
        /// The int field converts implicitly to int?, so this is never null. An unset width gives
        /// 0, not null.
        /// </summary>
        public int? ThumbnailWidth
        {
            get { return _TBWidth; }
        }

        public int? ThumbnailHeight
        {
            get { return _TBHeight; }
        }

        /// <summary>
        /// A value of the settings row by column name; an empty string when the row is not single or the
        /// column is absent or empty.
        /// </summary>
        public string GetDataSetting(string name)
        {
            // Unlike the typed properties, an unknown column name here gives an empty string
            // instead of an exception. For example, GetDataSetting("DBVersion") gives the same
            // text as DBVersion.
            string result = string.Empty;
            DataTable table = GetAllSettings().Tables["SoftSetting"];
            // Checking the column first keeps the indexer below from throwing for a name that
            // SoftSetting does not have.
            if (table.Rows.Count == 1 && table.Columns.Contains(name))
            {
                result = table.Rows[0][name].ToString();
            }
            return result;
        }
    }
}
