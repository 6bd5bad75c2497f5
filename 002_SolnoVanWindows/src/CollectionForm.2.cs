using System;
using System.Windows.Forms;
using System.Data;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
    public partial class CollectionForm : Form
    {
        /// <summary>
        /// Returns the single open window and creates a new one only when none exists yet or the
        /// last one has been disposed.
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
        /// While this is true, selection changes come from code rather than the user. It stays true
        /// through the whole constructor and is set around every programmatic change to the page
        /// list.
        /// </summary>
        private bool isBinding = true;
        public CollectionForm(AppSession session)
        {
            Ⴐ();
            this.hv = session;
            this.hw = session.ConnectionType;
            this.InitializeState();
            InitializeManagers();
            LoadFilterLists();
            ႷႰ();
            SetButtonImages();
            this.isBinding = false;
        }
        private void InitializeState()
        {
            hy = 1;
            ib = new DataSet();
        }
        private void InitializeManagers()
        {
            ie = new OleCollectionManager(hw);
            ic = AmuletForm.GetInstance(hv);
            id = new AmuletShowDialog(hv);
        }
        private void LoadFilterLists()
        {
            DataTable list;
            list = ie.GetModelCtg().Tables[0];
            // Each list gets an extra "all" row with id 0 and no sort number. The view is then
            // sorted on Sort_No and copied with ToTable, so the list binds to a table in that
            // order.
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            hq.DataSource = list.DefaultView.ToTable();
            hq.DisplayMember = "Mod_Nm";
            hq.ValueMember = "Mod_Id";
            // The categories are fetched again for each list, so the four lists never share one
            // table and each holds a single "all" row.
            list = ie.GetModelCtg().Tables[0];
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            hp.DataSource = list.DefaultView.ToTable();
            hp.DisplayMember = "Mod_Nm";
            hp.ValueMember = "Mod_Id";
            list = ie.GetModelCtg().Tables[0];
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            gw.DataSource = list.DefaultView.ToTable();
            gw.DisplayMember = "Mod_Nm";
            gw.ValueMember = "Mod_Id";
            list = ie.GetModelCtg().Tables[0];
            list.Rows.Add(new object[3] { 0, "ทั้งหมด", DBNull.Value });
            list.DefaultView.Sort = "Sort_No";
            gv.DataSource = list.DefaultView.ToTable();
            gv.DisplayMember = "Mod_Nm";
            gv.ValueMember = "Mod_Id";
            // The sex filter is built here with ids 0 for all, 1 and 2. It uses the same column
            // names as the category lists, so it binds the same way.
            DataTable sexes = new DataTable();
            DataColumn[] columns = new DataColumn[2];
            columns[0] = new DataColumn("Mod_Id", typeof(int));
            columns[1] = new DataColumn("Mod_Nm");
            sexes.Columns.AddRange(columns);
            sexes.Rows.Add(new object[2] { 0, "ทั้งหมด" });
            sexes.Rows.Add(new object[2] { 1, "เพศชาย" });
            sexes.Rows.Add(new object[2] { 2, "เพศหญิง" });
            hs.DataSource = sexes;
            hs.DisplayMember = "Mod_Nm";
            hs.ValueMember = "Mod_Id";
        }
        private void SetButtonImages()
        {
            System.Drawing.Image image = this.hv.ImageList.Images["ButtonBack"];
            this.gy.Image = image;
            this.hm.Image = image;
            this.hl.Image = image;
            this.hk.Image = image;
            this.hj.Image = image;
            this.he.Image = image;
            this.hf.Image = image;
            this.hg.Image = image;
            this.hh.Image = image;
            this.hi.Image = image;
            this.hd.Image = image;
            this.hc.Image = image;
            this.hb.Image = image;
            this.ha.Image = image;
            this.gz.Image = image;
        }
        private void RefreshClick(object sender, EventArgs e)
        {
            FormHelper.ApplySession(this.hv, this);
            this.hy = 1;
            // InitializeState resets the page to 1 and replaces the DataSet, so the page
            // assignment above it repeats that reset.
            this.InitializeState();
            LoadFilterLists();
            LoadRecords();
            LoadPageList();
            this.Ⴀ();
            UpdateStatus();
        }
        private void ResetClick(object sender, EventArgs e)
        {
            FormHelper.ApplySession(this.hv, this);
            this.hy = 1;
            this.InitializeState();
            LoadFilterLists();
            LoadRecords();
            LoadPageList();
            this.Ⴀ();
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
                // A selection of DBNull, such as the added "all" row's value before binding
                // settles, is treated as 0, the same id the "all" row carries.
                categoryId = (this.hq.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.hq.SelectedValue) : 0;
                typeId = (this.hp.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.hp.SelectedValue) : 0;
                groupId = (this.gw.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.gw.SelectedValue) : 0;
                modelId = (this.gv.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.gv.SelectedValue) : 0;
                sexId = (this.hs.SelectedValue != DBNull.Value) ? Convert.ToInt32(this.hs.SelectedValue) : 0;
                this.ib.Clear();
                // The filter values are read from the lists before the set is cleared, so the
                // current selections decide which records the merge brings back.
                this.ib.Merge(ie.GetRecord(categoryId, typeId, groupId, modelId, sexId, hv.IsColOrdCode));
                ib.AcceptChanges();
                this.hz = ib.Tables["Amulet"].Rows.Count;
                // Page count is the record count over 15, rounded up: 31 records give
                // Math.Ceiling(31 / 15m) = 3 pages, and 0 records give 0 pages. The decimal cast
                // keeps the division from truncating.
                this.ia = Convert.ToInt32(Math.Ceiling(this.hz.Value / (decimal)15));
            }
            catch (Exception error)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, error, this.Text, "Widget_Error");
            }
        }
        private void LoadPageList()
        {
            DataTable pages;
            int page;
            // Without a page count from a successful load, the page list keeps its old contents.
            if ((this.ia != null))
            {
                pages = new DataTable();
            }
            else
            {
                return;
            }
            pages.Columns.Add(new DataColumn("PageNumber", typeof(int)));
            for (page = 1; (page <= this.ia); page++)
            {
                pages.Rows.Add(new object[1] {
                    page
                });
            }
            pages.DefaultView.Sort = "PageNumber";
            // Rebinding the page list and setting its selection both fire selection events, so the
            // flag is raised around them.
            this.isBinding = true;
            gx.DataSource = pages.DefaultView.ToTable();
            gx.DisplayMember = "PageNumber";
            gx.ValueMember = "PageNumber";
            gx.SelectedValue = this.hy;
            this.isBinding = false;
        }
        private void UpdateStatus()
        {
            // If any count is missing, the earlier load failed, and the status bar keeps its
            // previous text.
            if (((this.hz == null) || (this.ia == null) || (this.hy == null)))
            {
                return;
            }
            this.ex.Text = ("ทั้งหมด " + this.hz.Value.ToString("#,##0"));
            // When there are no pages, "0" is shown in place of the current page number.
            this.ew.Text = ("หน้า " + (this.ia.Value.ToString("#,##0") + ((this.ia.Value <= 0) ? "0" : this.hy.Value.ToString("#,##0"))));
            this.isBinding = true;
            gx.SelectedValue = this.hy.Value;
            this.isBinding = false;
        }
    }
}
