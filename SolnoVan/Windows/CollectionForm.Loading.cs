/*
 * Builds a paged browser over collection records, filtered by five combo boxes: four filled from
 * the same category query and one built in code with ids 0, 1 and 2. The constructor sets state,
 * creates the data manager from the session's connection string, fills the filters and decorates
 * the picture slots and buttons. When the window is first shown, and on refresh or reset,
 * LoadRecords reads all matching records, then LoadPageList fills the page combo, DisplayPage
 * draws the slots and UpdateStatus writes the totals. The page count depends on the record count,
 * so LoadRecords has to run before the page list and status are built.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SolnoVan.Manager;
using SolnoVan.Common;

namespace SolnoVan.Windows
{
    public partial class CollectionForm : Form
    {
        /// <summary>
        /// The one shared window that GetInstance hands out; it is replaced only when it is missing
        /// or already disposed.
        /// </summary>
        private static CollectionForm hx;
        private AppSession _ownerForm;
        private string hw;
        private OleCollectionManager ie;
        private AmuletForm _operationExpSet;
        private AmuletShowDialog _itemSetSeller;
        // The records of the current filters, the current 1-based page, the record count and the
        // page count. The counts stay null until a load succeeds.
        private DataSet _AmtData;
        private int? pageNo;
        private int? hz;
        private int? ia;

        /// <summary>
        /// A live instance is returned as it is, so the session passed on later calls is ignored
        /// until that window has been disposed.
        /// </summary>
        public static CollectionForm GetInstance(AppSession session)
        {
            if ((hx == null))
            {
                hx = new CollectionForm(session);
            }
            else
            {
                if ((hx.IsDisposed == true))
                {
                    hx = new CollectionForm(session);
                }
            }
            return hx;
        }
        /// <summary>
        /// True while the constructor fills the controls and while the page combo is set in code,
        /// and false once that is done.
        /// </summary>
        private bool isBinding = true;
        /// <summary>
        /// The order matters: hw must be set before InitializeManagers builds the manager from it,
        /// and the manager must exist before LoadFilterLists queries it.
        /// </summary>
        public CollectionForm(AppSession session)
        {
            InitializeComponent();
            this._ownerForm = session;
            this.hw = session.ConnectionString;
            this.InitializeState();
            InitializeManagers();
            LoadFilterLists();
            HookImageEvents();
            SetButtonImages();
            this.isBinding = false;
        }
        /// <summary>
        /// Gives the picture slots their hover cursor once, when the window is built.
        /// </summary>
        private void HookImageEvents()
        {
            SetImageEvents();
        }
        /// <summary>
        /// The records are read when the window first appears, starting at page 1.
        /// </summary>
        private void CollectionForm_Shown(object sender, EventArgs e)
        {
            ReloadFromFirstPage();
        }
        private void CollectionForm_Activated(object sender, EventArgs e)
        {
            // The session is applied again each time the window becomes active, not just once.
            FormHelper.ApplySession(this._ownerForm, this);
        }
        /// <summary>
        /// Shows the current page: the slots' pictures and labels, then draws them.
        /// </summary>
        private void DisplayPage()
        {
            DisplayLbl();
            DisplayImages();
        }
        private void InitializeState()
        {
            pageNo = 1;
            _AmtData = new DataSet();
        }
        private void InitializeManagers()
        {
            // Each reload and filter query goes through this one manager.
            ie = new OleCollectionManager(hw);
            _operationExpSet = AmuletForm.GetInstance(_ownerForm);
            _itemSetSeller = new AmuletShowDialog(_ownerForm);
        }
        /// <summary>
        /// Each of the four category combos gets its own fresh query result, so they do not share
        /// one table or view.
        /// </summary>
        private void LoadFilterLists()
        {
            DataTable list;
            list = ie.GetModelCtg().Tables[0];
            // An extra row with id 0 and a null third value is appended before sorting, and
            // LoadRecords reads id 0 as no filter.
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            // ToTable copies the rows in the view's Sort_No order, so the combo lists them in that
            // order.
            comboBox2.DataSource = list.DefaultView.ToTable();
            comboBox2.DisplayMember = "Mod_Nm";
            comboBox2.ValueMember = "Mod_Id";
            list = ie.GetModelCtg().Tables[0];
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            comboBox6.DataSource = list.DefaultView.ToTable();
            comboBox6.DisplayMember = "Mod_Nm";
            comboBox6.ValueMember = "Mod_Id";
            list = ie.GetModelCtg().Tables[0];
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            comboBox1.DataSource = list.DefaultView.ToTable();
            comboBox1.DisplayMember = "Mod_Nm";
            comboBox1.ValueMember = "Mod_Id";
            list = ie.GetModelCtg().Tables[0];
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            comboBox5.DataSource = list.DefaultView.ToTable();
            comboBox5.DisplayMember = "Mod_Nm";
            comboBox5.ValueMember = "Mod_Id";
            // The fifth filter uses a fixed table with the same column names as the others, so the
            // same display and value members apply; id 0 again means no filter.
            DataTable sexes = new DataTable();
            DataColumn[] columns = new DataColumn[2];
            columns[0] = new DataColumn("Mod_Id", typeof(int));
            columns[1] = new DataColumn("Mod_Nm");
            sexes.Columns.AddRange(columns);
            sexes.Rows.Add(new object[2] { 0, "ทั้งหมด" });
            sexes.Rows.Add(new object[2] { 1, "เพศชาย" });
            sexes.Rows.Add(new object[2] { 2, "เพศหญิง" });
            comboBox4.DataSource = sexes;
            comboBox4.DisplayMember = "Mod_Nm";
            comboBox4.ValueMember = "Mod_Id";
        }
        private void SetButtonImages()
        {
            // One image from the session's image list is given to all fifteen buttons.
            System.Drawing.Image image = this._ownerForm.ImageList.Images["ButtonBack"];
            this.btnItem11.Image = image;
            this.btnItem35.Image = image;
            this.btnItem34.Image = image;
            this.btnItem33.Image = image;
            this.btnItem32.Image = image;
            this.btnItem22.Image = image;
            this.btnItem23.Image = image;
            this.btnItem24.Image = image;
            this.btnItem25.Image = image;
            this.btnItem31.Image = image;
            this.btnItem21.Image = image;
            this.btnItem15.Image = image;
            this.btnItem14.Image = image;
            this.btnItem13.Image = image;
            this.btnItem12.Image = image;
        }
        /// <summary>
        /// Filters are rebuilt first, so they return to their first entries before LoadRecords
        /// reads them.
        /// </summary>
        private void RefreshClick(object sender, EventArgs e)
        {
            FormHelper.ApplySession(this._ownerForm, this);
            this.pageNo = 1;
            this.InitializeState();
            LoadFilterLists();
            LoadRecords();
            LoadPageList();
            this.DisplayPage();
            UpdateStatus();
        }
        private void ResetClick(object sender, EventArgs e)
        {
            FormHelper.ApplySession(this._ownerForm, this);
            this.pageNo = 1;
            this.InitializeState();
            LoadFilterLists();
            LoadRecords();
            LoadPageList();
            this.DisplayPage();
            UpdateStatus();
        }
        private void LoadRecords()
        {
            int categoryId;
            int typeId;
            int groupId;
            int modelId;
            int sexId;
            try
            {
                // A DBNull value is read as 0; a null SelectedValue, when nothing is selected,
                // also gives 0 through Convert.ToInt32.
                categoryId = (this.comboBox2.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.comboBox2.SelectedValue) : 0;
                typeId = (this.comboBox6.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.comboBox6.SelectedValue) : 0;
                groupId = (this.comboBox1.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.comboBox1.SelectedValue) : 0;
                modelId = (this.comboBox5.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.comboBox5.SelectedValue) : 0;
                sexId = (this.comboBox4.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.comboBox4.SelectedValue) : 0;
                // Clearing before the merge keeps rows from an earlier load from mixing with the
                // new result, and AcceptChanges then marks the merged rows as unchanged.
                this._AmtData.Clear();
                this._AmtData.Merge(ie.GetRecord(categoryId, typeId, groupId, modelId, sexId, _ownerForm.IsColOrdCode));
                _AmtData.AcceptChanges();
                this.hz = _AmtData.Tables[CommonConstants.AmtData].Rows.Count;
                // Pages hold 15 records and are rounded up: 31 records give 31/15 = 2.07, so 3
                // pages; 0 records give 0 pages.
                this.ia = Convert.ToInt32(Math.Ceiling(this.hz.Value / (decimal)15));
            }
            catch (Exception error)
            {
                // On failure a message is shown and the counts keep whatever values they had
                // before.
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, error, this.Text, "Widget_Error");
            }
        }
        private void LoadPageList()
        {
            DataTable pages;
            int page;
            // Until a load has set the page count, the page combo is left untouched.
            if ((this.ia != null))
            {
                pages = new DataTable();
            }
            else
            {
                return;
            }
            pages.Columns.Add(new DataColumn("PageNumber", typeof(int)));
            // With a page count of 0 the loop adds no rows, so the combo ends up empty.
            for (page = 1; (page <= this.ia); page++)
            {
                pages.Rows.Add(new object[1] {
                    page
                });
            }
            pages.DefaultView.Sort = "PageNumber";
            this.isBinding = true;
            comboBox3.DataSource = pages.DefaultView.ToTable();
            comboBox3.DisplayMember = "PageNumber";
            comboBox3.ValueMember = "PageNumber";
            // The current page is selected after binding, with isBinding still raised.
            comboBox3.SelectedValue = this.pageNo;
            this.isBinding = false;
        }
        private void UpdateStatus()
        {
            // Nothing is written until a load has succeeded, because the counts start out null.
            if (((this.hz == null) || (this.ia == null) || (this.pageNo == null)))
            {
                return;
            }
            this.statusLabelMain.Text = ("ทั้งหมด " + this.hz.Value.ToString("#,##0"));
            // The current page over the page count; when there are no pages, "0" is shown in place
            // of the current page number.
            this.statusLabelSub.Text = ("หน้า " + (((this.ia.Value <= 0) ? "0" : this.pageNo.Value.ToString("#,##0")) + "/" + this.ia.Value.ToString("#,##0")));
            // The page combo is brought in line with pageNo, under the same isBinding guard used
            // in LoadPageList.
            this.isBinding = true;
            comboBox3.SelectedValue = this.pageNo.Value;
            this.isBinding = false;
        }
    }
}
