using System.Windows.Forms;

namespace SolnoVan.Windows
{
	/// <summary>
	/// Summary description for TradeHistosyForm.
	/// </summary>
	public partial class TradeHistosyForm : System.Windows.Forms.Form
	{
		string IGR_ART_NUM;
		string IGR_SKC;
		string IGR_KRA_NUM;
		string IGR_KRA_STN;
		string IGR_VPO;
		string IGR_STR_PODR;

		/// <summary>The one shared window; see GetInstance.</summary>
		private static TradeHistosyForm ee;
		private static char[] ႰႨ;
		private static string[] ႰႷ;

		private AppSession ed;
		private System.ComponentModel.IContainer components = null;
		private SolnoVan.Sky.DateFilterControl ct;
		private SolnoVan.Sky.DateFilterControl cv;
		private SolnoVan.Sky.SCBrowser cy;
		private SolnoVan.Sky.SCBrowser cz;
		private DataGridView di;
		private Panel pnlFilter;
		private SplitContainer splitBrowsers;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlFilter = new Panel();
			this.ct = new SolnoVan.Sky.DateFilterControl();
			this.cv = new SolnoVan.Sky.DateFilterControl();
			this.splitBrowsers = new SplitContainer();
			this.cy = new SolnoVan.Sky.SCBrowser();
			this.cz = new SolnoVan.Sky.SCBrowser();
			this.di = new DataGridView();
			this.pnlFilter.SuspendLayout();
			this.splitBrowsers.Panel1.SuspendLayout();
			this.splitBrowsers.Panel2.SuspendLayout();
			this.splitBrowsers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.di)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlFilter
			// 
			this.pnlFilter.Controls.Add(this.cv);
			this.pnlFilter.Controls.Add(this.ct);
			this.pnlFilter.Dock = DockStyle.Top;
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(897, 34);
			this.pnlFilter.TabIndex = 0;
			// 
			// ct
			// 
			this.ct.Location = new System.Drawing.Point(3, 3);
			this.ct.Name = "ct";
			this.ct.TabIndex = 0;
			// 
			// cv
			// 
			this.cv.Location = new System.Drawing.Point(450, 3);
			this.cv.Name = "cv";
			this.cv.TabIndex = 1;
			// 
			// splitBrowsers
			// 
			this.splitBrowsers.Dock = DockStyle.Bottom;
			this.splitBrowsers.Name = "splitBrowsers";
			this.splitBrowsers.Panel1.Controls.Add(this.cy);
			this.splitBrowsers.Panel2.Controls.Add(this.cz);
			this.splitBrowsers.Size = new System.Drawing.Size(897, 200);
			this.splitBrowsers.SplitterDistance = 448;
			this.splitBrowsers.TabIndex = 2;
			// 
			// cy
			// 
			this.cy.Dock = DockStyle.Fill;
			this.cy.Name = "cy";
			// 
			// cz
			// 
			this.cz.Dock = DockStyle.Fill;
			this.cz.Name = "cz";
			// 
			// di
			// 
			this.di.AllowUserToAddRows = false;
			this.di.Dock = DockStyle.Fill;
			this.di.Name = "di";
			this.di.ReadOnly = true;
			this.di.TabIndex = 1;
			// 
			// TradeHistosyForm
			// 
			this.ClientSize = new System.Drawing.Size(897, 687);
			this.Controls.Add(this.di);
			this.Controls.Add(this.splitBrowsers);
			this.Controls.Add(this.pnlFilter);
			this.Name = "TradeHistosyForm";
			this.Load += new System.EventHandler(this.TradeHistosyForm_Load);
			this.pnlFilter.ResumeLayout(false);
			this.splitBrowsers.Panel1.ResumeLayout(false);
			this.splitBrowsers.Panel2.ResumeLayout(false);
			this.splitBrowsers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.di)).EndInit();
			this.ResumeLayout(false);
		}

		// Hidden strings are not decoded here.
		internal static string LookupString(int id)
		{
			return string.Empty;
		}

		internal static void SetGridHeadersVisible(DataGridView grid, bool rowHeadersVisible, bool columnHeadersVisible, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 13:
					UIHelper.SetVisibleGridView(grid, rowHeadersVisible, columnHeadersVisible);
					return;
				default:
					while (true) { }
			}
		}

		internal static bool FocusOrIsDisposed(Control control, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 113:
				case 114:
					return control.Focus();
				case 115:
					return control.IsDisposed;
				default:
					while (true) { }
			}
		}

		internal static void SetIcon(Form form, System.Drawing.Icon icon, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 106:
					form.Icon = icon;
					return;
				default:
					while (true) { }
			}
		}

		internal static void ClearTextBoxModify(Control container, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 29:
					UIHelper.ClearTextBoxModify(container);
					return;
				default:
					while (true) { }
			}
		}

		// Hidden strings are not decoded here.
		internal static string DecryptString(int id)
		{
			return string.Empty;
		}

		internal static object GetSelectedValue(ComboBox comboBox, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 93:
					return comboBox.SelectedValue;
				default:
					while (true) { }
			}
		}

		internal static int ToInt32(object value, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 81:
					return System.Convert.ToInt32(value);
				default:
					while (true) { }
			}
		}

		internal static System.Security.Policy.Evidence GetEvidence(System.Reflection.Assembly assembly, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 30:
					return assembly.Evidence;
				default:
					while (true) { }
			}
		}

		// Hidden strings are not decoded here.
		internal static string GetString(int id)
		{
			return string.Empty;
		}

		/// <summary>
		/// XOR 30 clears a panel's text boxes, 29 its lookups.
		/// </summary>
		internal static void Populate(Control container, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 29:
					UIHelper.ClearLookups(container);
					return;
				case 30:
					UIHelper.ClearTextBoxes(container);
					return;
				default:
					while (true) { }
			}
		}

		internal static object GetRowValue(System.Data.DataRow row, string columnName, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 71:
					return row[columnName];
				default:
					while (true) { }
			}
		}
	}
}
