/*
 * Lets the user edit the customer name, award caption and start date of a caller-supplied DataRow
 * in a modal dialog, and also holds a set of static forwarding helpers. The caller passes the row
 * through ShowDialog(row). The Shown event copies the row's Customer, CaptionCustomer and
 * DiscountDate columns into the boxes. The save button validates all three boxes and, only if they
 * pass, writes them back and closes with OK. The static helpers each forward to a single call
 * chosen by the XOR of two integer keys.
 */
namespace SolnoVan.Windows {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Sky;

	/// <summary>
	/// After OK the caller reads Row, which holds the edited values.
	/// </summary>
	public class AwardDialog: Form {
		System.ComponentModel.IContainer components;
		TextBox tbCustomerName;
		Label lbCustomerName;
		Panel panel1;
		Button btnNo;
		Button btnYes;
		TextBox tbCaption;
		Label lbCaption;
		DateTimeTextBox dtStartDate;
		Label lbStartDate;
		/// <summary>
		/// Supplies the date-format setting and the button images, so the constructor needs it
		/// non-null.
		/// </summary>
		AppSession session;
		string dateFormat;
		/// <summary>
		/// The row being edited; stays null until ShowDialog(row) sets it.
		/// </summary>
		DataRow row;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnNo carries DialogResult.Cancel and is the form's CancelButton, so Esc closes without
		/// saving. btnYes has no DialogResult, so the dialog closes only when btnYes_Click sets
		/// one. The Shown handler wired here is what fills the fields.
		/// </summary>
		void InitializeComponent() {
			tbCustomerName = new TextBox();
			lbCustomerName = new Label();
			panel1 = new Panel();
			btnNo = new Button();
			btnYes = new Button();
			tbCaption = new TextBox();
			lbCaption = new Label();
			dtStartDate = new SolnoVan.Sky.DateTimeTextBox();
			lbStartDate = new Label();
			panel1.SuspendLayout();
			SuspendLayout();
			tbCustomerName.BackColor = Color.Azure;
			tbCustomerName.Location = new Point(193, 8);
			tbCustomerName.Name = "tbCustomerName";
			tbCustomerName.Size = new Size(259, 26);
			tbCustomerName.TabIndex = 1;
			lbCustomerName.Font = new Font("Browallia New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			lbCustomerName.Location = new Point(4, 8);
			lbCustomerName.Name = "lbCustomerName";
			lbCustomerName.Size = new Size(183, 26);
			lbCustomerName.TabIndex = 12;
			lbCustomerName.Text = "ชื่อลูกค้า:";
			lbCustomerName.TextAlign = ContentAlignment.MiddleRight;
			panel1.BackColor = SystemColors.GradientActiveCaption;
			panel1.Controls.Add(this.btnNo);
			panel1.Controls.Add(this.btnYes);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 106);
			panel1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			panel1.Name = "panel1";
			panel1.Size = new Size(494, 32);
			panel1.TabIndex = 64;
			btnNo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnNo.DialogResult = DialogResult.Cancel;
			btnNo.Font = new Font("Browallia New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			btnNo.ImageAlign = ContentAlignment.MiddleLeft;
			btnNo.Location = new Point(326, 2);
			btnNo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			btnNo.Name = "btnNo";
			btnNo.Size = new Size(126, 29);
			btnNo.TabIndex = 2;
			btnNo.Text = "ไม่บันทึก";
			btnNo.UseVisualStyleBackColor = true;
			btnNo.Click += new System.EventHandler(this.btnNo_Click);
			btnYes.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
			btnYes.Font = new Font("Browallia New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			btnYes.ImageAlign = ContentAlignment.MiddleLeft;
			btnYes.Location = new Point(193, 2);
			btnYes.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			btnYes.Name = "btnYes";
			btnYes.Size = new Size(126, 29);
			btnYes.TabIndex = 1;
			btnYes.Text = "บันทึก";
			btnYes.UseVisualStyleBackColor = true;
			btnYes.Click += new System.EventHandler(this.btnYes_Click);
			tbCaption.BackColor = Color.Azure;
			tbCaption.Location = new Point(193, 34);
			tbCaption.Name = "tbCaption";
			tbCaption.Size = new Size(259, 26);
			tbCaption.TabIndex = 2;
			lbCaption.Font = new Font("Browallia New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			lbCaption.Location = new Point(4, 34);
			lbCaption.Name = "label1";
			lbCaption.Size = new Size(183, 26);
			lbCaption.TabIndex = 65;
			lbCaption.Text = "รางวัล:";
			lbCaption.TextAlign = ContentAlignment.MiddleRight;
			dtStartDate.BackColor = Color.Azure;
			dtStartDate.CallerForm = null;
			dtStartDate.ForeColor = SystemColors.GrayText;
			dtStartDate.Location = new Point(193, 60);
			dtStartDate.MaxDateTimeOverrided = null;
			dtStartDate.Name = "textBox2";
			dtStartDate.NullText = "ทุกวัน";
			dtStartDate.Size = new Size(259, 26);
			dtStartDate.TabIndex = 3;
			lbStartDate.Font = new Font("Browallia New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			lbStartDate.Location = new Point(7, 60);
			lbStartDate.Name = "label4";
			lbStartDate.Size = new Size(180, 26);
			lbStartDate.TabIndex = 65;
			lbStartDate.Text = "วันที่เริ่มจ่าย:";
			lbStartDate.TextAlign = ContentAlignment.MiddleRight;
			this.AutoScaleDimensions = new SizeF(8F, 18F);
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnNo;
			ClientSize = new Size(494, 138);
			this.Controls.Add(this.dtStartDate);
			this.Controls.Add(this.tbCaption);
			this.Controls.Add(this.lbStartDate);
			this.Controls.Add(this.lbCaption);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tbCustomerName);
			this.Controls.Add(this.lbCustomerName);
			Font = new Font("Browallia New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MinimumSize = new Size(500, 160);
			Name = "AddConsignDiscountDialog";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "เพิ่ม รางวัลนำโชค";
			Shown += new System.EventHandler(this.AwardDialog_Shown);
			panel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Returns the same reference given to ShowDialog(row), or null if the parameterless
		/// ShowDialog was used.
		/// </summary>
		public System.Data.DataRow Row {
			get {
				return row;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because InitImages assigns to buttons it creates.
		/// </summary>
		public AwardDialog(AppSession session) {
			InitializeComponent();
			this.session = session;
			dateFormat = session.GetDataSetting("InvoiceDateFormat.FullDate");
			InitControls();
			InitImages();
		}

		/// <summary>
		/// Sets row before the form opens so the Shown handler can read it.
		/// </summary>
		public DialogResult ShowDialog(System.Data.DataRow row) {
			this.row = row;
			return ShowDialog();
		}

		void FocusFirstControl() {
			tbCustomerName.Focus();
			// Puts the caret after any loaded name instead of selecting it, so typing appends.
			tbCustomerName.SelectionStart = tbCustomerName.Text.Length;
		}

		void FillControls() {
			// With no row the fields stay empty, but SaveToRow still reads row, so saving then
			// needs a row to have been given.
			if (row == null) {
				return;
			}
			// The edit opened here stays open while the dialog is shown.
			row.BeginEdit();
			UIHelper.FillControl(tbCustomerName, row["Customer"]);
			UIHelper.FillControl(tbCaption, row["CaptionCustomer"]);
			UIHelper.FillControl(dtStartDate, row["DiscountDate"]);
		}

		void SaveToRow() {
			// Called again after the BeginEdit in FillControls; a DataRow tolerates a nested
			// BeginEdit, and EndEdit below commits the values into the row.
			row.BeginEdit();
			UIHelper.FillRow(row, "Customer", tbCustomerName);
			UIHelper.FillRow(row, "CaptionCustomer", tbCaption);
			UIHelper.FillRow(row, "DiscountDate", dtStartDate);
			row.EndEdit();
		}

		/// <summary>
		/// Collects every missing field before showing one message dialog, so a blank name and a
		/// blank caption give two messages together. Whitespace-only text counts as blank.
		/// </summary>
		bool ValidateInput() {
			System.Collections.Generic.List<string> messages;
			bool result;
			result = true;
			messages = new System.Collections.Generic.List<string>();
			if (tbCustomerName.Text.Trim().Length == 0) {
				messages.Add(string.Format(MessageSystem.MissData, lbCustomerName.Text));
			}
			if (tbCaption.Text.Trim().Length == 0) {
				messages.Add(string.Format(MessageSystem.MissData, lbCaption.Text));
			}
			// The date check relies on the box's own IsValidValue, not on its text being
			// non-empty.
			if (dtStartDate.IsValidValue == false) {
				messages.Add(string.Format(MessageSystem.MissData, lbStartDate.Text));
			}
			if (messages.Count > 0) {
				ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, messages.ToArray(), null, this.Text);
				result = false;
			}
			return result;
		}

		void InitControls() {
		}

		void InitImages() {
			// Images are looked up by key in the session's ImageList2.
			btnYes.Image = session.ImageList2.Images["btnOK.Image"];
			btnNo.Image = session.ImageList2.Images["btnCancel.Image"];
		}

		/// <summary>
		/// DialogResult is set only after validation passes, so a failed check keeps the dialog
		/// open with the row untouched.
		/// </summary>
		void btnYes_Click(object sender, System.EventArgs e) {
			if (this.ValidateInput() == false) {
				return;
			}
			SaveToRow();
			this.DialogResult = DialogResult.OK;
		}

		void btnNo_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		void AwardDialog_Shown(object sender, System.EventArgs e) {
			// Filled on Shown rather than in the constructor because the row only arrives through
			// ShowDialog(row), which sets it just before the form opens.
			this.FillControls();
			this.FocusFirstControl();
		}

		/// <summary>
		/// The key pair selects the action by XOR. For example, key1 = 90 and key2 = 7 give 93,
		/// which calls form.Validate.
		/// </summary>
		internal static void ValidateControls(Form form, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 93:
					form.Validate();
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Forwards to UIHelper.FillSCBrowserDef when key1 XOR key2 is 117.
		/// </summary>
		internal static void FillBrowserDefaults(SolnoVan.Sky.SCBrowser browser, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 117:
					UIHelper.FillSCBrowserDef(browser);
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Returns UIHelper.IsNotNull(value) when key1 XOR key2 is 69.
		/// </summary>
		internal static bool IsNotNull(object value, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 69:
					return UIHelper.IsNotNull(value);
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Returns session.MdiParent when key1 XOR key2 is 46.
		/// </summary>
		internal static Form GetMdiParent(AppSession session, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 46:
					return session.MdiParent;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Returns the form's Icon when key1 XOR key2 is 106.
		/// </summary>
		internal static Icon GetIcon(Form form, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 106:
					return form.Icon;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Designer colours: 3 footer panels, 5 white boxes and text, 6 the amount label, 12 navy
		/// titles, 13 the transparent colour of button images, 14 the info panel.
		/// </summary>
		internal static Color GetDesignerColor(int key1, int key2) {
			// For example, key1 = 8 and key2 = 4 XOR to 12, which returns Color.Navy.
			switch ((key2 ^ key1)) {
				case 3:
					return SystemColors.GradientActiveCaption;
				case 5:
					return Color.White;
				case 6:
					return Color.DarkRed;
				case 12:
					return Color.Navy;
				case 13:
					return Color.Magenta;
				case 14:
					return SystemColors.Info;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// 1 sets FullRowSelect and 3 ShowItemToolTips.
		/// </summary>
		internal static void SetListViewFlag(ListView listView, bool value, int key1, int key2) {
			// For example, key1 = 2 and key2 = 1 give 3, so value goes to ShowItemToolTips.
			switch ((key2 ^ key1)) {
				case 1:
					listView.FullRowSelect = value;
					return;
				case 3:
					listView.ShowItemToolTips = value;
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Forwards the image and mediaKey to the dialog's own ShowDialog overload when key1 XOR
		/// key2 is 10.
		/// </summary>
		internal static DialogResult ShowImageFullSize(ImageFullSizeDialog dialog, Image image, int mediaKey, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 10:
					return dialog.ShowDialog(image, mediaKey);
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// The amulet record with its awards.
		/// </summary>
		internal static DataSet GetAmuletRecord(SolnoVan.Manager.OleAmuletManager manager, int key, int key1, int key2) {
			// Three XOR results, 125, 127 and 128, all reach the same GetRecord call.
			switch ((key2 ^ key1)) {
				case 125:
				case 127:
				case 128:
					return manager.GetRecord(key);
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Designer colours of the collection window: 3 the header panel, 9 its buttons.
		/// </summary>
		internal static Color GetColor(int key1, int key2) {
			// For example, key1 = 10 and key2 = 3 give 9, which returns SystemColors.Control.
			switch ((key2 ^ key1)) {
				case 3:
					return SystemColors.GradientActiveCaption;
				case 9:
					return SystemColors.Control;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Reads the named value from the AppDomain's data store when key1 XOR key2 is 61.
		/// </summary>
		internal static object GetDomainData(System.AppDomain domain, string name, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 61:
					return domain.GetData(name);
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Runs the plain modal ShowDialog when key1 XOR key2 is 4.
		/// </summary>
		internal static DialogResult ShowModal(Form dialog, int key1, int key2) {
			switch ((key2 ^ key1)) {
				case 4:
					return dialog.ShowDialog();
				default:
					while (true) { }
			}
		}
	}
}
