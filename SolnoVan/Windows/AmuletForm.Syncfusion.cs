/*
 * Declares a base Windows Forms form with protected fields for derived forms: a title label, an
 * untyped header object, a detail table and two one-slot column arrays.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using SolnoVan.Reporting;
using SolnoVan.Session;
using SolnoVan.Sky;
using SyncfusionToolStrip = Syncfusion.Windows.Forms.Tools.ToolStrip;
using SyncfusionToolStripButton = Syncfusion.Windows.Forms.Tools.ToolStripButton;

namespace SolnoVan.Windows
{
    public class AmuletForm : Form
    {
        #region Aliases

        #region Control

        protected Label lblTitle;

        #endregion Control

        #region Data

        protected object HeaderData;
        protected DataTable DetailData;

        #endregion Data

        /// <summary>
        /// Each array has exactly one slot, which is null until assigned, so code reading it must
        /// set element zero first.
        /// </summary>
        protected DataColumn[] columnArray = new DataColumn[1];
        protected DataColumn[] pkArray = new DataColumn[1];

        #endregion Aliases
    }
}
