using System.Data;
using System.Data.OleDb;

namespace SolnoVan.Common
{
    /// <summary>
    /// The type of a record: the record window offers Pawn, Sale and Award, the save-all dialog
    /// Avoid, Use and Replica, the show dialog the three D/H kinds. Stored as its int value.
    /// </summary>
    public enum GenuineType
    {
        Pawn,
        Sale,
        Award,
        BuySal,
        Avoid,
        Use,
        Replica,
        DlandHgenuine,
        DnotHgenuine,
        DgenuineHnot
    }

    /// <summary>
    /// How the amulet came in. Stored as its int value.
    /// </summary>
    public enum BuyType
    {
        Buy,
        Sale,
        Rent
    }

    /// <summary>
    /// How the amulet went out: the record window uses Rent, Exchange and Sell, the sale dialog
    /// WetSale, MoreSale and DrySale. Stored as its int value.
    /// </summary>
    public enum SaleType
    {
        Rent,
        Exchange,
        Sell,
        WetSale,
        MoreSale,
        DrySale
    }

    /// <summary>
    /// Table names and text patterns of the record window.
    /// </summary>
    public static class Constant
    {
        // The amulet record and its awards, as OleAmuletManager reads and saves them.
        public const string TABLE_AWARD = "tbl_Amulet_OLE";
        public const string TABLE_AWARD_LIST = "tbl_Award";
        // The pictures, as OleMediaManager reads them.
        public const string TABLE_MEDIA = "TB_Media";

        // {0} media folder, {1} file name.
        public const string PATTERN_MEDIA_PATH = "{0}\\{1}";
        // {0} the award's name.
        public const string PATTERN_DELETE_CONFIRM = "{0}";
        public const string MSG_DELETE_CONFIRM = "";
        public const string PATTERN_PARAM = "";
    }

    /// <summary>
    /// Names the record window looks things up by: image list keys, the keyword table and its
    /// keyword names, the combo box members and the combo box texts.
    /// </summary>
    public static class Resource
    {
        public const string DT_KEYWORD = "Keyword";

        public const string TEXT_MCDATE = "MCDate";
        public const string TEXT_PRICE = "Price";
        public const string TEXT_CREDIT = "Credit";
        public const string TEXT_AGE = "Age";
        public const string TEXT_ITEMNO = "ItemNo";

        public const string DATA_VALUE_MEMBER = "Value";
        public const string DATA_DISPLAY_MEMBER = "Display";

        public const string TEXT_PAWN = "Pawn";
        public const string TEXT_SALE = "Sale";
        public const string TEXT_AWARD = "Award";

        public const string BTN_SALE = "Sale";
        public const string BTN_PAWN = "Pawn";

        public const string IMAGE_CREATE = "create";
        public const string IMAGE_DELETE = "delete";
        public const string IMAGE_SAVE = "save";
        public const string IMAGE_CANCEL = "cancel";
        public const string IMAGE_MOVE = "move";
        public const string IMAGE_COPY = "copy";
        public const string IMAGE_PRINT = "print";
        public const string IMAGE_DROP_DOWN = "dropdown";
        public const string IMAGE_REPORT_16x16 = "report";

        public const string IMAGE2_ACCESS_RIGHT = "accessright";
        public const string IMAGE2_REVISE_PRICE = "reviseprice";
        public const string IMAGE2_SMALL_STAR_2 = "star";
    }
}

namespace SolnoVan.Model
{
    /// <summary>
    /// Column names of the amulet record (Constant.TABLE_AWARD), its awards
    /// (Constant.TABLE_AWARD_LIST, the columns AwardDialog edits) and its pictures
    /// (Constant.TABLE_MEDIA).
    /// </summary>
    public static class AmuletData
    {
        public const string TABLE_AWARD_FIELD_KEY = "amt_Key";
        public const string TABLE_AWARD_FIELD_AWD_CD = "amt_Code";
        public const string TABLE_AWARD_FIELD_CTG_CD = "amt_Amulet_Catalog_Key";
        public const string TABLE_AWARD_FIELD_CTG_NM = "amt_Amulet_Catalog_Name";
        public const string TABLE_AWARD_FIELD_TMP_SEQ = "amt_Amulet_TempleName";
        public const string TABLE_AWARD_FIELD_TMP_NM = "amt_Amulet_TempleName";
        public const string TABLE_AWARD_FIELD_SIZ_CD = "amt_Amulet_ModelName";
        public const string TABLE_AWARD_FIELD_AWD_INFO = "amt_Award_Info";
        public const string TABLE_AWARD_FIELD_BHV = "amt_Behavior";
        public const string TABLE_AWARD_FIELD_PLN = "amt_Plan";
        public const string TABLE_AWARD_FIELD_DONOR_SEQ = "amt_Donor_Key";
        public const string TABLE_AWARD_FIELD_DONOR_NM = "amt_Donor_Name";
        public const string TABLE_AWARD_FIELD_CRMNL_SEQ = "amt_Amulet_Ajarn_Key";
        public const string TABLE_AWARD_FIELD_CRMNL_NM = "amt_Amulet_Ajarn_Name";
        public const string TABLE_AWARD_FIELD_GRP_CRMNL_SEQ = "amt_Group_Key";
        public const string TABLE_AWARD_FIELD_GRP_CRMNL_NM = "amt_Group_Name";
        public const string TABLE_AWARD_FIELD_HCLTR_CTG_CD = "amt_Location_Key";
        public const string TABLE_AWARD_FIELD_HCLTR_CTG_NM = "amt_Location_Name";
        public const string TABLE_AWARD_FIELD_RCMNDT_RING_AMOUNT = "amt_Ring_Amount";
        public const string TABLE_AWARD_FIELD_AWD_TYPE = "amt_Genuine_Type";
        public const string TABLE_AWARD_FIELD_BUY_TYPE = "amt_Buy_Type";
        public const string TABLE_AWARD_FIELD_BUY_DT = "amt_Register_Date";
        public const string TABLE_AWARD_FIELD_TRIL_CTG = "amt_Amulet_Material_Key";
        public const string TABLE_AWARD_FIELD_TRIL_CTG_NM = "amt_Amulet_Material_Name";
        public const string TABLE_AWARD_FIELD_BUY_PRCE_AMT = "amt_Buy_Price";
        public const string TABLE_AWARD_FIELD_REPAIR_AMT = "amt_Repair_Amount";
        public const string TABLE_AWARD_FIELD_CERT_AMT = "amt_Cert_Amount";
        public const string TABLE_AWARD_FIELD_RMRK = "amt_Remark";
        public const string TABLE_AWARD_FIELD_SALE_TYPE = "amt_Sale_Type";
        public const string TABLE_AWARD_FIELD_SALE_DT = "amt_Sale_Date";
        public const string TABLE_AWARD_FIELD_CUST_SEQ = "amt_Customer_Key";
        public const string TABLE_AWARD_FIELD_CUST_NM = "amt_Customer_Name";
        public const string TABLE_AWARD_FIELD_SALE_PRCE_AMT = "amt_Sale_Price";
        public const string TABLE_AWARD_FIELD_SALE_FEE_AMT = "amt_Sale_Fee";
        public const string TABLE_AWARD_FIELD_SALE_TAX_AMT = "amt_Sale_Tax";
        public const string TABLE_AWARD_FIELD_SALE_OTHER_AMT = "amt_Sale_Other";
        public const string TABLE_AWARD_FIELD_SALE_RMRK = "amt_Sale_Remark";
        public const string TABLE_AWARD_FIELD_ESTM_PRCE_AMT = "amt_Estimate_Price";
        public const string TABLE_AWARD_FIELD_OTHER_AMT = "amt_Other_Amount";
        public const string TABLE_AWARD_FIELD_COST_RMRK = "amt_Cost_Remark";

        public const string TABLE_AWARD_LIST_FIELD_SEQ = "amt_Key";
        public const string TABLE_AWARD_LIST_FIELD_AWD_NM = "CaptionCustomer";
        public const string TABLE_AWARD_LIST_FIELD_AWD_DT = "DiscountDate";
        public const string TABLE_AWARD_LIST_FIELD_AWD_PLC = "Customer";

        public const string TABLE_MEDIA_FIELD_FILE_NM = "FileName";
    }
}

namespace SolnoVan.Helper
{
    public static class DataHelper
    {
        /// <summary>
        /// All rows of one table, in a DataTable of that name.
        /// </summary>
        public static DataTable GetDataTable(string connStr, string tableName)
        {
            DataTable table = new DataTable(tableName);
            using (OleDbConnection connection = new OleDbConnection(connStr))
            {
                new OleDbDataAdapter("select * from [" + tableName + "]", connection).Fill(table);
            }
            return table;
        }
    }
}

namespace SolnoVan.Amulet.Windows.Properties
{
    /// <summary>
    /// The record window's picture boxes show this while no picture is loaded. The art is not part
    /// of the sources, so it is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Image DefaultImage
        {
            get { return new System.Drawing.Bitmap(1, 1); }
        }
    }
}
