/*
 * Holds the user-facing texts and the table and column names as public static string fields in one
 * static class. Nothing in it runs logic: other code reads these fields when it needs a text or a
 * name. The fields are not readonly, so any code can assign a new value at run time, and every
 * later read sees that value; the initializers are only starting values.
 */
using System;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    public static class MessageSystem
    {
        /// <summary>
        /// Fields whose names end in Header hold a title, and the field with the same stem holds
        /// the body text. Several pairs start with identical text, such as FailToPostHeader and
        /// FailToPost, but they are separate fields, so changing one leaves the other as it was.
        /// </summary>
        public static string FailToInitializeForm = "Fail To Initialize Form";
        public static string FailToInitializeFormSysMsg = "";
        public static string FailToPostHeader = "Fail to Post";
        public static string FailToPost = "Fail to Post";
        public static string FailToReadHeader = "Fail to Read";
        public static string FailToRead = "Fail to Read";
        public static string FailToReadSequence = "Fail to Read Sequence";
        public static string FailToSaveHeader = "Fail to Save";
        public static string FailToSave = "Fail to Save";
        public static string FailToValidate = "One cannot be Save";
        public static string FailToAmuletCodeDuplicate = "Some Amulet Code is Duplicate.\nPlease input new Amulet Code";
        /// <summary>
        /// This is a composite format string for two arguments, the code and then the version. For
        /// example, string.Format with "A1" and 2 gives "Amulet Code A1 with Version 2 is
        /// Duplicate." followed by a new line and the prompt.
        /// </summary>
        public static string FailToAmuletCodeDuplicate2 = "Amulet Code {0} with Version {1} is Duplicate.\nPlease input new Amulet Code";
        /// <summary>
        /// The text ends in a line break, so any reason appended after it starts on its own line.
        /// </summary>
        public static string FailToSaveBecause = "Cannot save because :\n";
        public static string FailToSaveCanceled = "Fail to Save because Cancel";
        public static string ErrorData = "Error Data";
        public static string MissData = "Missing Data";
        public static string NoTabData = "No Tab Data";
        public static string InputFail = "Can't Input Data";
        /// <summary>
        /// This field and the next three hold their own field names as text, so that name is what a
        /// reader gets unless something assigns a new value.
        /// </summary>
        public static string MissDataTab = "MissDataTab";
        public static string InputFailTab = "InputFailTab";
        public static string AddRowMissData = "AddRowMissData";
        public static string FailToOperationCancel = "FailToOperationCancel";
        public static string FailToAddNew = "FailToAddNew";
        public static string FailToAddNewHeader = "Fail to AddNew";
        public static string DeleteDataHeader = "Delete Data";
        public static string DeleteData = "Are You sure want to delete this data";
        public static string ConfirmCancel = "Are You sure want to cancel this data";
        public static string FailToDeleteHeader = "Fail to Delete";
        public static string FailToDelete = "Fail to Delete";
        public static string FailToDeleteCanceled = "Canceled To Delete";
        public static string CancelEditConfirmHeader = "Cancel Edit";
        public static string CancelEditConfirm = "Cancel Edit";
        public static string CannotSaveConfirm = "Can't Save Because Error";
        /// <summary>
        /// {0} takes the count: with 15, string.Format gives "15 Data Listed", and ListCount gives
        /// "15 Data".
        /// </summary>
        public static string SearchListCount = "{0} Data Listed";
        public static string ListCount = "{0} Data";
        public static string FailToSearchHeader = "Fail to Search";
        public static string FailToSearch = "Fail To Search";
        public static string FailToExportHeader = "Failed To Export";
        public static string FailToExport = "Failed To Export";
        public static string SuccessToExportHeader = "Export Success";
        public static string SuccessToExport = "Export Success";
        /// <summary>
        /// {0} takes the value reported as duplicate.
        /// </summary>
        public static string DuplicateData = "{0} is Duplicate";
        public static string ConfirmLogOut = "Are you sure want to log out?";
        public static string ConfirmLogOutHeader = "Log Out";
        public static string Yes = "Yes";
        public static string No = "No";
        public static string LookupHeader = "";
        public static string Code = "Code";
        public static string Name = "Name";
        public static string NameLabel = "Name";

        // Table and column names of the sale record that SaleDialog edits, and of the trader it looks up.
        public static string SaleDetailTable = "SaleDetail";
        /// <summary>
        /// The field SaleDigfSale holds the name "SaleType", so its name and its value do not
        /// match.
        /// </summary>
        public static string SaleDigfSale = "SaleType";
        public static string DateTimeStamp = "DateTimeStamp";
        public static string SaleBuyerCode = "BuyerCode";
        public static string SaleBuyerName = "BuyerName";
        public static string SaleCostPaid = "CostPaid";
        public static string SaleIncentive = "Incentive";
        public static string SaleCost = "Cost";
        public static string SaleRunnerReward = "RunnerReward";
        public static string SaleRemark = "Remark";
        public static string SaleBudget = "Budget";
        public static string SaleBudgetMB = "BudgetMB";
        public static string SaleBudgetTaksaOrn = "BudgetTaksaOrn";
        public static string SaleBudgetOther = "BudgetOther";
        /// <summary>
        /// Unlike the sale names, the trader names are lowercase and use underscores, and
        /// TraderCode holds "trader_key".
        /// </summary>
        public static string TraderTable = "trader";
        public static string TraderCode = "trader_key";
        public static string TraderName = "trad_full_name";
    }
}
