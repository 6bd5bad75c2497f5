/*
 * Edits one configuration record in a modal window. The constructor builds the controls, loads the
 * table schema into _data, creates the manager and applies column length limits from the manager's
 * schema. The record is read only when the form is shown, which may first close other MDI child
 * windows. LoadData then copies the row into the controls. OK validates the currency fields,
 * copies the controls back into that row, sends the data set to the manager and keeps the returned
 * record id in _fileID. The password button and the logo buttons work on the same row: a password
 * change is saved through its own manager call, while logo import and removal call Write and so
 * save every field. The static helpers at the end mostly wrap single framework calls.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using SolnoVan.Sky;
using SolnoVan.Manager;
using SolnoVan.Media;
using App.Utilities;
using System.Drawing;

namespace SolnoVan.Windows
{
	/// <summary>
	/// Config Dialog.
	/// </summary>
	/// <seealso cref="AppSession"/>
	/// <seealso cref="Form"/>
	public class ConfigDialog : Form
	{
		private System.ComponentModel.IContainer components;
		private Panel _buttonPanel;
		private Button _ok;
		private Button _cancel;
		/// <summary>
		/// The NullTextBox fields each get the same NullText lookup value in InitializeComponent.
		/// They are filled by LoadData and read back by FillRow through helper calls, using the
		/// same column keys in both directions.
		/// </summary>
		private NullTextBox _cfgConnectionName;
		private Label _lblConnectionName;
		private NullTextBox _cfgSQLSaCode;
		private Label _lblSQLSaCode;
		private NullTextBox _cfgSQLSaPassword;
		private Label _lblSQLSaPassword;
		/// <summary>
		/// _sshLookup and _smCode get their lists from their RefreshData handlers, and FillRow
		/// writes the chosen value into the row. Choosing a value moves focus to the next field.
		/// </summary>
		private SmartLookup _sshLookup;
		private Label _lblSshLookup;
		private TextBox _cfgMediaFolder;
		private SmartLookup _smCode;
		private Label _lblCode;
		private Label _lblMediaFolder;
		private TextBox _cfgInstallFolder;
		private TextBox _cfgDefaultFolder;
		private Label _lblInstallFolder;
		private Label _lblDefaultFolder;
		private NullTextBox _cfgProductCodes;
		private Label _lblProductCodes;
		private Label _lblImportExchangeRate;
		/// <summary>
		/// The three currency boxes are the only fields ValidateData checks, and any one that fails
		/// its currency test blocks the save.
		/// </summary>
		private CurrencyTextBox _cfgImportExchangeRate;
		private Label _lblUserExchangeRate;
		private CurrencyTextBox _userExchangeRate;
		private Label _lblUserExchangePostingCent;
		private CurrencyTextBox _userExchangePostingCent;
		/// <summary>
		/// Opens _passwordDialog. The password it returns is saved by a separate manager call, not
		/// by Write, so it is stored even if the user later cancels this dialog.
		/// </summary>
		private Button _changePassword;
		private Panel _mainPanel;
		private NullTextBox _cfgName;
		private Label _lblName;
		private Label _lblNote;
		private NullTextBox _cfgNote;
		/// <summary>
		/// Shows a thumbnail of the logo file named in the record. It is cleared only after a
		/// removal has been saved successfully.
		/// </summary>
		private PictureBox _pictureBox;
		private Button _browsePicture;
		private Button _removePicture;
		/// <summary>
		/// Each option group holds an On/Off radio pair. Radio buttons in one container uncheck
		/// each other, so each group yields a single boolean, which is taken from the On button.
		/// </summary>
		private GroupBox _optionGroup1;
		private RadioButton _option1Off;
		private RadioButton _option1On;
		private GroupBox _optionGroup2;
		private RadioButton _option2Off;
		private RadioButton _option2On;
		private GroupBox _optionGroup3;
		private RadioButton _option3Off;
		private RadioButton _option3On;

		/// <summary>
		/// The session supplies the values passed to the schema load, the manager, the lookup lists
		/// and the media folder paths. This class never changes it.
		/// </summary>
		private AppSession _session;
		/// <summary>
		/// In normal use this holds at most one row of _tableName: LoadRecord fills it, LoadData
		/// reads it, FillRow writes it and Write sends the whole set to the manager.
		/// </summary>
		private DataSet _data;
		/// <summary>
		/// Name of the single table that every read, fill and save looks up, both in _data and in
		/// the manager's results.
		/// </summary>
		private string _tableName = AboutDialog.LookupString(1208223655);
		private string _fileName;
		/// <summary>
		/// Record id. It stays null until LoadData finds a row or Write succeeds, and
		/// UpdatePassword does nothing while it is null.
		/// </summary>
		private int? _fileID;

		/// <summary>
		/// Created once in InitializeManager. It provides the schema, the record read, the update
		/// and the password change.
		/// </summary>
		private OleConfigManager _manager;

		/// <summary>
		/// Created once and reused for every password change. ChangePassword passes _data to it and
		/// reads its DataMain afterwards.
		/// </summary>
		private ChangePasswordDialog _passwordDialog;

		/// <summary>
		/// The call order matters. Controls must exist before their label texts are read, the
		/// manager must exist before InitializeViewRow asks it for a schema, and Enter handlers are
		/// attached last, once all text boxes exist. The record itself is read on Shown, not here.
		/// </summary>
		public ConfigDialog(AppSession session)
		{
			InitializeComponent();

			_session = session;

			_fileName = RestoreForm.GetSessionValue(session, 443, 430);

			InitializeLabel();
			InitializeData();
			InitializeManager();
			InitializeViewRow();
			InitializeChangePasswordDialog();
			InitializeTextBoxEvent();
		}

		/// <summary>
		/// Only the designer container is disposed explicitly; the base Form disposes its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, sets their position, size, tab index and handlers, and nests them
		/// in the two panels. The ResumeLayout(false) calls at the end, plus PerformLayout on the
		/// main panel, apply the layout once after all properties are set. The button panel is
		/// added to the form last, so it docks to the bottom first and the main panel fills the
		/// space left above it.
		/// </summary>
		private void InitializeComponent()
		{
			_buttonPanel = new Panel();
			_changePassword = new Button();
			_ok = new Button();
			_cancel = new Button();
			_lblConnectionName = new Label();
			_lblSQLSaCode = new Label();
			_lblSQLSaPassword = new Label();
			_lblSshLookup = new Label();
			_cfgMediaFolder = new TextBox();
			_lblCode = new Label();
			_lblMediaFolder = new Label();
			_cfgInstallFolder = new TextBox();
			_cfgDefaultFolder = new TextBox();
			_lblInstallFolder = new Label();
			_lblDefaultFolder = new Label();
			_lblProductCodes = new Label();
			_lblImportExchangeRate = new Label();
			_lblUserExchangeRate = new Label();
			_lblUserExchangePostingCent = new Label();
			_mainPanel = new Panel();
			_optionGroup2 = new GroupBox();
			_option2Off = new RadioButton();
			_option2On = new RadioButton();
			_optionGroup3 = new GroupBox();
			_option3Off = new RadioButton();
			_option3On = new RadioButton();
			_optionGroup1 = new GroupBox();
			_option1Off = new RadioButton();
			_option1On = new RadioButton();
			_removePicture = new Button();
			_browsePicture = new Button();
			_pictureBox = new PictureBox();
			_cfgName = new NullTextBox();
			_cfgConnectionName = new NullTextBox();
			_lblName = new Label();
			_userExchangePostingCent = new CurrencyTextBox();
			_userExchangeRate = new CurrencyTextBox();
			_cfgSQLSaCode = new NullTextBox();
			_cfgImportExchangeRate = new CurrencyTextBox();
			_cfgNote = new NullTextBox();
			_cfgProductCodes = new NullTextBox();
			_cfgSQLSaPassword = new NullTextBox();
			_lblNote = new Label();
			_sshLookup = new SmartLookup();
			_smCode = new SmartLookup();
			AmuletSyncDB.SuspendControlLayout(_buttonPanel, 1021, 986);
			AmuletSyncDB.SuspendControlLayout(_mainPanel, 414, 441);
			AmuletSyncDB.SuspendControlLayout(_optionGroup2, 453, 482);
			AmuletSyncDB.SuspendControlLayout(_optionGroup3, 1016, 991);
			AmuletSyncDB.SuspendControlLayout(_optionGroup1, 702, 665);
			((System.ComponentModel.ISupportInitialize)_pictureBox).BeginInit();
			AmuletSyncDB.SuspendControlLayout(this, 207, 231);
			// 
			// _buttonPanel
			// 
			RestoreForm.SetControlColors(_buttonPanel, ForgetPasswordForm.GetThemeColor(357, 309), 233, 246);
			AboutDialog.SetPanelBorderStyle(_buttonPanel, BorderStyle.FixedSingle, 373, 360);
			_buttonPanel.Controls.Add(_changePassword);
			_buttonPanel.Controls.Add(_ok);
			_buttonPanel.Controls.Add(_cancel);
			BackupForm.SetDock(_buttonPanel, DockStyle.Bottom, 174, 236);
			_buttonPanel.Location = new Point(0, 494);
			RestoreForm.SetControlName(_buttonPanel, AboutDialog.LookupString(1208223681), 890, 836);
			UiResources.SetControlSize(_buttonPanel, new Size(891, 42), 876, 794);
			ChangePasswordDialog.SetTabIndex(_buttonPanel, 36, 855, 784);
			// 
			// _changePassword
			// 
			UiResources.SetControlFont(_changePassword, new Font(AboutDialog.LookupString(1208223672), 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)222), 71, 113);
			RestoreForm.SetControlColors(_changePassword, ForgetPasswordForm.GetThemeColor(721, 644), 57, 25);
			_changePassword.Location = new Point(3, 2);
			RestoreForm.SetControlName(_changePassword, AboutDialog.LookupString(1208223717), 891, 837);
			UiResources.SetControlSize(_changePassword, new Size(118, 38), 887, 769);
			ChangePasswordDialog.SetTabIndex(_changePassword, 17, 477, 410);
			RestoreForm.SetControlName(_changePassword, AboutDialog.LookupString(1208223716), 841, 886);
			_changePassword.UseVisualStyleBackColor = true;
			AboutDialog.AttachEventHandler(_changePassword, new EventHandler(CfgChangePassword_Click), 462, 428);
			// 
			// _ok
			// 
			LoginDialog.SetAnchor(_ok, AnchorStyles.Top | AnchorStyles.Right, 418, 504);
			UiResources.SetControlFont(_ok, new Font(AboutDialog.LookupString(1208223672), 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)222), 454, 496);
			RestoreForm.SetControlColors(_ok, ForgetPasswordForm.GetThemeColor(269, 351), 699, 667);
			_ok.Location = new Point(625, 1);
			RestoreForm.SetControlName(_ok, AboutDialog.LookupString(1208223680), 456, 502);
			UiResources.SetControlSize(_ok, new Size(118, 38), 637, 523);
			ChangePasswordDialog.SetTabIndex(_ok, 18, 634, 573);
			RestoreForm.SetControlName(_ok, AboutDialog.LookupString(1208223593), 82, 109);
			_ok.UseVisualStyleBackColor = true;
			AboutDialog.AttachEventHandler(_ok, new EventHandler(CfgOk_Click), 721, 691);
			// 
			// _cancel
			// 
			LoginDialog.SetAnchor(_cancel, AnchorStyles.Top | AnchorStyles.Right, 194, 152);
			UiResources.SetButtonDialogResult(_cancel, DialogResult.Cancel, 1003, 917);
			UiResources.SetControlFont(_cancel, new Font(AboutDialog.LookupString(1208223672), 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)222), 307, 261);
			_cancel.Location = new Point(750, 2);
			RestoreForm.SetControlName(_cancel, AboutDialog.LookupString(1208223623), 872, 854);
			UiResources.SetControlSize(_cancel, new Size(118, 38), 591, 569);
			ChangePasswordDialog.SetTabIndex(_cancel, 19, 655, 712);
			RestoreForm.SetControlName(_cancel, AboutDialog.LookupString(1208223622), 758, 713);
			_cancel.UseVisualStyleBackColor = true;
			AboutDialog.AttachEventHandler(_cancel, new EventHandler(CfgCancel_Click), 333, 303);
			// 
			// _lblConnectionName
			// 
			_lblConnectionName.Location = new Point(21, 41);
			RestoreForm.SetControlName(_lblConnectionName, AboutDialog.LookupString(1208223592), 785, 815);
			UiResources.SetControlSize(_lblConnectionName, new Size(151, 26), 652, 762);
			ChangePasswordDialog.SetTabIndex(_lblConnectionName, 37, 816, 887);
			RestoreForm.SetControlName(_lblConnectionName, AboutDialog.LookupString(1208223607), 244, 203);
			ControlUtilities.SetLabelAlignment(_lblConnectionName, ContentAlignment.MiddleRight, 15, 126);
			// 
			// _lblSQLSaCode
			// 
			_lblSQLSaCode.Location = new Point(87, 68);
			RestoreForm.SetControlName(_lblSQLSaCode, AboutDialog.LookupString(1208223606), 547, 541);
			UiResources.SetControlSize(_lblSQLSaCode, new Size(84, 26), 589, 571);
			ChangePasswordDialog.SetTabIndex(_lblSQLSaCode, 39, 538, 605);
			RestoreForm.SetControlName(_lblSQLSaCode, AboutDialog.LookupString(1208223605), 884, 843);
			ControlUtilities.SetLabelAlignment(_lblSQLSaCode, ContentAlignment.MiddleRight, 417, 464);
			// 
			// _lblSQLSaPassword
			// 
			_lblSQLSaPassword.Location = new Point(31, 94);
			RestoreForm.SetControlName(_lblSQLSaPassword, AboutDialog.LookupString(1208223604), 838, 888);
			UiResources.SetControlSize(_lblSQLSaPassword, new Size(140, 29), 942, 984);
			ChangePasswordDialog.SetTabIndex(_lblSQLSaPassword, 41, 621, 554);
			RestoreForm.SetControlName(_lblSQLSaPassword, AboutDialog.LookupString(1208223603), 777, 822);
			ControlUtilities.SetLabelAlignment(_lblSQLSaPassword, ContentAlignment.MiddleRight, 695, 710);
			// 
			// _lblSshLookup
			// 
			_lblSshLookup.Location = new Point(45, 122);
			RestoreForm.SetControlName(_lblSshLookup, AboutDialog.LookupString(1208223602), 706, 764);
			UiResources.SetControlSize(_lblSshLookup, new Size(127, 29), 255, 137);
			ChangePasswordDialog.SetTabIndex(_lblSshLookup, 43, 794, 861);
			RestoreForm.SetControlName(_lblSshLookup, AboutDialog.LookupString(1208223601), 434, 397);
			ControlUtilities.SetLabelAlignment(_lblSshLookup, ContentAlignment.MiddleRight, 374, 263);
			// 
			// _cfgMediaFolder
			// 
			_cfgMediaFolder.Location = new Point(178, 149);
			RestoreForm.SetControlName(_cfgMediaFolder, AboutDialog.LookupString(1208223600), 741, 731);
			UiResources.SetControlSize(_cfgMediaFolder, new Size(348, 26), 774, 880);
			ChangePasswordDialog.SetTabIndex(_cfgMediaFolder, 6, 532, 595);
			// 
			// _lblCode
			// 
			_lblCode.Location = new Point(31, 176);
			RestoreForm.SetControlName(_lblCode, AboutDialog.LookupString(1208223615), 296, 278);
			UiResources.SetControlSize(_lblCode, new Size(140, 29), 845, 827);
			ChangePasswordDialog.SetTabIndex(_lblCode, 45, 83, 20);
			RestoreForm.SetControlName(_lblCode, AboutDialog.LookupString(1208223614), 508, 451);
			ControlUtilities.SetLabelAlignment(_lblCode, ContentAlignment.MiddleRight, 129, 240);
			// 
			// _lblMediaFolder
			// 
			_lblMediaFolder.Location = new Point(48, 149);
			RestoreForm.SetControlName(_lblMediaFolder, AboutDialog.LookupString(1208223613), 693, 651);
			UiResources.SetControlSize(_lblMediaFolder, new Size(123, 29), 641, 759);
			ChangePasswordDialog.SetTabIndex(_lblMediaFolder, 46, 906, 973);
			RestoreForm.SetControlName(_lblMediaFolder, AboutDialog.LookupString(1208223612), 235, 212);
			ControlUtilities.SetLabelAlignment(_lblMediaFolder, ContentAlignment.MiddleRight, 440, 457);
			// 
			// _cfgInstallFolder
			// 
			_cfgInstallFolder.Location = new Point(178, 230);
			RestoreForm.SetControlName(_cfgInstallFolder, AboutDialog.LookupString(1208223611), 87, 105);
			UiResources.SetControlSize(_cfgInstallFolder, new Size(348, 26), 517, 627);
			ChangePasswordDialog.SetTabIndex(_cfgInstallFolder, 9, 906, 973);
			// 
			// _cfgDefaultFolder
			// 
			_cfgDefaultFolder.Location = new Point(178, 202);
			RestoreForm.SetControlName(_cfgDefaultFolder, AboutDialog.LookupString(1208223610), 800, 798);
			UiResources.SetControlSize(_cfgDefaultFolder, new Size(348, 26), 84, 34);
			ChangePasswordDialog.SetTabIndex(_cfgDefaultFolder, 8, 492, 427);
			// 
			// _lblInstallFolder
			// 
			_lblInstallFolder.Location = new Point(74, 230);
			RestoreForm.SetControlName(_lblInstallFolder, AboutDialog.LookupString(1208223609), 251, 197);
			UiResources.SetControlSize(_lblInstallFolder, new Size(97, 29), 837, 819);
			ChangePasswordDialog.SetTabIndex(_lblInstallFolder, 49, 983, 912);
			RestoreForm.SetControlName(_lblInstallFolder, AboutDialog.LookupString(1208223608), 16, 47);
			ControlUtilities.SetLabelAlignment(_lblInstallFolder, ContentAlignment.MiddleRight, 623, 542);
			// 
			// _lblDefaultFolder
			// 
			_lblDefaultFolder.Location = new Point(45, 202);
			RestoreForm.SetControlName(_lblDefaultFolder, AboutDialog.LookupString(1208223559), 669, 675);
			UiResources.SetControlSize(_lblDefaultFolder, new Size(127, 29), 350, 296);
			ChangePasswordDialog.SetTabIndex(_lblDefaultFolder, 50, 277, 338);
			RestoreForm.SetControlName(_lblDefaultFolder, AboutDialog.LookupString(1208223558), 118, 73);
			ControlUtilities.SetLabelAlignment(_lblDefaultFolder, ContentAlignment.MiddleRight, 527, 638);
			// 
			// _lblProductCodes
			// 
			_lblProductCodes.Location = new Point(102, 256);
			RestoreForm.SetControlName(_lblProductCodes, AboutDialog.LookupString(1208223557), 555, 533);
			UiResources.SetControlSize(_lblProductCodes, new Size(70, 26), 527, 633);
			ChangePasswordDialog.SetTabIndex(_lblProductCodes, 53, 293, 354);
			RestoreForm.SetControlName(_lblProductCodes, AboutDialog.LookupString(1208223556), 717, 754);
			ControlUtilities.SetLabelAlignment(_lblProductCodes, ContentAlignment.MiddleRight, 801, 848);
			// 
			// _lblImportExchangeRate
			// 
			UiResources.SetControlFont(_lblImportExchangeRate, new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)222), 932, 914);
			_lblImportExchangeRate.Location = new Point(13, 404);
			RestoreForm.SetControlName(_lblImportExchangeRate, AboutDialog.LookupString(1208223555), 859, 869);
			UiResources.SetControlSize(_lblImportExchangeRate, new Size(159, 26), 249, 143);
			ChangePasswordDialog.SetTabIndex(_lblImportExchangeRate, 45, 1003, 940);
			RestoreForm.SetControlName(_lblImportExchangeRate, AboutDialog.LookupString(1208223554), 894, 833);
			ControlUtilities.SetLabelAlignment(_lblImportExchangeRate, ContentAlignment.MiddleRight, 460, 445);
			// 
			// _lblUserExchangeRate
			// 
			UiResources.SetControlFont(_lblUserExchangeRate, new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)222), 301, 283);
			_lblUserExchangeRate.Location = new Point(13, 431);
			RestoreForm.SetControlName(_lblUserExchangeRate, AboutDialog.LookupString(1208223553), 167, 153);
			UiResources.SetControlSize(_lblUserExchangeRate, new Size(159, 26), 276, 354);
			ChangePasswordDialog.SetTabIndex(_lblUserExchangeRate, 45, 551, 608);
			RestoreForm.SetControlName(_lblUserExchangeRate, AboutDialog.LookupString(1208223552), 537, 550);
			ControlUtilities.SetLabelAlignment(_lblUserExchangeRate, ContentAlignment.MiddleRight, 921, 1000);
			// 
			// _lblUserExchangePostingCent
			// 
			UiResources.SetControlFont(_lblUserExchangePostingCent, new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)222), 657, 679);
			_lblUserExchangePostingCent.Location = new Point(2, 458);
			RestoreForm.SetControlName(_lblUserExchangePostingCent, AboutDialog.LookupString(1208223567), 26, 36);
			UiResources.SetControlSize(_lblUserExchangePostingCent, new Size(169, 26), 792, 878);
			ChangePasswordDialog.SetTabIndex(_lblUserExchangePostingCent, 45, 482, 421);
			RestoreForm.SetControlName(_lblUserExchangePostingCent, AboutDialog.LookupString(1208223566), 886, 841);
			ControlUtilities.SetLabelAlignment(_lblUserExchangePostingCent, ContentAlignment.MiddleRight, 67, 50);
			// 
			// _mainPanel
			// 
			_mainPanel.Controls.Add(_optionGroup2);
			_mainPanel.Controls.Add(_optionGroup3);
			_mainPanel.Controls.Add(_optionGroup1);
			_mainPanel.Controls.Add(_removePicture);
			_mainPanel.Controls.Add(_browsePicture);
			_mainPanel.Controls.Add(_pictureBox);
			_mainPanel.Controls.Add(_cfgName);
			_mainPanel.Controls.Add(_cfgConnectionName);
			_mainPanel.Controls.Add(_lblName);
			_mainPanel.Controls.Add(_lblConnectionName);
			_mainPanel.Controls.Add(_userExchangePostingCent);
			_mainPanel.Controls.Add(_lblSQLSaCode);
			_mainPanel.Controls.Add(_userExchangeRate);
			_mainPanel.Controls.Add(_cfgSQLSaCode);
			_mainPanel.Controls.Add(_cfgImportExchangeRate);
			_mainPanel.Controls.Add(_lblSQLSaPassword);
			_mainPanel.Controls.Add(_lblUserExchangePostingCent);
			_mainPanel.Controls.Add(_cfgNote);
			_mainPanel.Controls.Add(_cfgProductCodes);
			_mainPanel.Controls.Add(_lblUserExchangeRate);
			_mainPanel.Controls.Add(_cfgSQLSaPassword);
			_mainPanel.Controls.Add(_lblImportExchangeRate);
			_mainPanel.Controls.Add(_lblNote);
			_mainPanel.Controls.Add(_lblProductCodes);
			_mainPanel.Controls.Add(_lblSshLookup);
			_mainPanel.Controls.Add(_cfgInstallFolder);
			_mainPanel.Controls.Add(_sshLookup);
			_mainPanel.Controls.Add(_cfgDefaultFolder);
			_mainPanel.Controls.Add(_lblMediaFolder);
			_mainPanel.Controls.Add(_lblInstallFolder);
			_mainPanel.Controls.Add(_lblCode);
			_mainPanel.Controls.Add(_lblDefaultFolder);
			_mainPanel.Controls.Add(_smCode);
			_mainPanel.Controls.Add(_cfgMediaFolder);
			BackupForm.SetDock(_mainPanel, DockStyle.Fill, 23, 85);
			_mainPanel.Location = new Point(0, 0);
			RestoreForm.SetControlName(_mainPanel, AboutDialog.LookupString(1208223565), 525, 563);
			UiResources.SetControlSize(_mainPanel, new Size(891, 494), 930, 980);
			ChangePasswordDialog.SetTabIndex(_mainPanel, 55, 640, 711);
			// 
			// _optionGroup2
			// 
			_optionGroup2.Controls.Add(_option2Off);
			_optionGroup2.Controls.Add(_option2On);
			_optionGroup2.Location = new Point(551, 409);
			RestoreForm.SetControlName(_optionGroup2, AboutDialog.LookupString(1208223564), 116, 74);
			UiResources.SetControlSize(_optionGroup2, new Size(318, 83), 607, 553);
			ChangePasswordDialog.SetTabIndex(_optionGroup2, 56, 53, 114);
			ForgetPasswordForm.SetTabStop(_optionGroup2, false, 339, 336);
			RestoreForm.SetControlName(_optionGroup2, AboutDialog.LookupString(1208223563), 648, 695);
			// 
			// _option2Off
			// 
			_option2Off.Location = new Point(27, 24);
			RestoreForm.SetControlName(_option2Off, AboutDialog.LookupString(1208223562), 520, 566);
			UiResources.SetControlSize(_option2Off, new Size(180, 26), 539, 621);
			ChangePasswordDialog.SetTabIndex(_option2Off, 19, 364, 299);
			UiResources.SetRadioTabStop(_option2Off, true, 965, 980);
			RestoreForm.SetControlName(_option2Off, AboutDialog.LookupString(1208223561), 543, 544);
			_option2Off.UseVisualStyleBackColor = true;
			// 
			// _option2On
			// 
			_option2On.Location = new Point(27, 49);
			RestoreForm.SetControlName(_option2On, AboutDialog.LookupString(1208223560), 861, 867);
			UiResources.SetControlSize(_option2On, new Size(180, 28), 191, 201);
			ChangePasswordDialog.SetTabIndex(_option2On, 20, 511, 440);
			UiResources.SetRadioTabStop(_option2On, true, 848, 833);
			RestoreForm.SetControlName(_option2On, AboutDialog.LookupString(1208223575), 412, 419);
			_option2On.UseVisualStyleBackColor = true;
			// 
			// _optionGroup3
			// 
			_optionGroup3.Controls.Add(_option3Off);
			_optionGroup3.Controls.Add(_option3On);
			_optionGroup3.Location = new Point(551, 320);
			RestoreForm.SetControlName(_optionGroup3, AboutDialog.LookupString(1208223574), 131, 189);
			UiResources.SetControlSize(_optionGroup3, new Size(318, 83), 350, 296);
			ChangePasswordDialog.SetTabIndex(_optionGroup3, 56, 655, 712);
			ForgetPasswordForm.SetTabStop(_optionGroup3, false, 859, 856);
			RestoreForm.SetControlName(_optionGroup3, AboutDialog.LookupString(1208223573), 793, 806);
			// 
			// _option3Off
			// 
			_option3Off.Location = new Point(27, 24);
			RestoreForm.SetControlName(_option3Off, AboutDialog.LookupString(1208223572), 373, 331);
			UiResources.SetControlSize(_option3Off, new Size(180, 26), 326, 304);
			ChangePasswordDialog.SetTabIndex(_option3Off, 17, 339, 276);
			UiResources.SetRadioTabStop(_option3Off, true, 461, 476);
			RestoreForm.SetControlName(_option3Off, AboutDialog.LookupString(1208223561), 284, 291);
			_option3Off.UseVisualStyleBackColor = true;
			// 
			// _option3On
			// 
			_option3On.Location = new Point(27, 49);
			RestoreForm.SetControlName(_option3On, AboutDialog.LookupString(1208223571), 359, 345);
			UiResources.SetControlSize(_option3On, new Size(180, 28), 759, 641);
			ChangePasswordDialog.SetTabIndex(_option3On, 18, 238, 169);
			UiResources.SetRadioTabStop(_option3On, true, 295, 310);
			RestoreForm.SetControlName(_option3On, AboutDialog.LookupString(1208223575), 490, 469);
			_option3On.UseVisualStyleBackColor = true;
			// 
			// _optionGroup1
			// 
			_optionGroup1.Controls.Add(_option1Off);
			_optionGroup1.Controls.Add(_option1On);
			_optionGroup1.Location = new Point(551, 230);
			RestoreForm.SetControlName(_optionGroup1, AboutDialog.LookupString(1208223570), 387, 445);
			UiResources.SetControlSize(_optionGroup1, new Size(318, 83), 16, 102);
			ChangePasswordDialog.SetTabIndex(_optionGroup1, 55, 564, 627);
			ForgetPasswordForm.SetTabStop(_optionGroup1, false, 915, 912);
			RestoreForm.SetControlName(_optionGroup1, AboutDialog.LookupString(1208223569), 959, 896);
			// 
			// _option1Off
			// 
			_option1Off.Location = new Point(138, 26);
			RestoreForm.SetControlName(_option1Off, AboutDialog.LookupString(1208223568), 783, 817);
			UiResources.SetControlSize(_option1Off, new Size(180, 26), 664, 750);
			ChangePasswordDialog.SetTabIndex(_option1Off, 15, 2, 69);
			UiResources.SetRadioTabStop(_option1Off, true, 130, 147);
			RestoreForm.SetControlName(_option1Off, AboutDialog.LookupString(1208223583), 185, 134);
			_option1Off.UseVisualStyleBackColor = true;
			// 
			// _option1On
			// 
			_option1On.Location = new Point(6, 26);
			_option1On.Name = AboutDialog.LookupString(1208223582);
			_option1On.Size = new Size(180, 28);
			_option1On.TabIndex = 16;
			_option1On.TabStop = true;
			_option1On.Text = AboutDialog.LookupString(1208223581);
			_option1On.UseVisualStyleBackColor = true;
			// 
			// _removePicture
			// 
			_removePicture.BackColor = SystemColors.Control;
			_removePicture.Location = new Point(719, 193);
			_removePicture.Name = AboutDialog.LookupString(1208223580);
			_removePicture.Size = new Size(150, 28);
			_removePicture.TabIndex = 16;
			_removePicture.Text = AboutDialog.LookupString(1208223579);
			_removePicture.UseVisualStyleBackColor = false;
			_removePicture.Click += new EventHandler(CfgRemovePic_Click);
			// 
			// _browsePicture
			// 
			_browsePicture.BackColor = SystemColors.Control;
			_browsePicture.Location = new Point(551, 193);
			_browsePicture.Name = AboutDialog.LookupString(1208223578);
			_browsePicture.Size = new Size(162, 28);
			_browsePicture.TabIndex = 15;
			_browsePicture.Text = AboutDialog.LookupString(1208223577);
			_browsePicture.UseVisualStyleBackColor = false;
			_browsePicture.Click += new EventHandler(CfgPic_Click);
			// 
			// _pictureBox
			// 
			_pictureBox.BackColor = SystemColors.ButtonHighlight;
			_pictureBox.BorderStyle = BorderStyle.FixedSingle;
			_pictureBox.Location = new Point(551, 14);
			_pictureBox.Name = AboutDialog.LookupString(1208223576);
			_pictureBox.Size = new Size(318, 177);
			_pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			_pictureBox.TabIndex = 54;
			_pictureBox.TabStop = false;
			// 
			// _cfgName
			// 
			_cfgName.Location = new Point(178, 14);
			_cfgName.Name = AboutDialog.LookupString(1208223399);
			_cfgName.NullText = AboutDialog.LookupString(1208223705);
			_cfgName.Size = new Size(348, 26);
			_cfgName.TabIndex = 1;
			_cfgName.Enter += new EventHandler(TextBox_Enter);
			// 
			// _cfgConnectionName
			// 
			_cfgConnectionName.Location = new Point(178, 41);
			_cfgConnectionName.Name = AboutDialog.LookupString(1208223398);
			_cfgConnectionName.NullText = AboutDialog.LookupString(1208223705);
			_cfgConnectionName.Size = new Size(348, 26);
			_cfgConnectionName.TabIndex = 2;
			// 
			// _lblName
			// 
			_lblName.Location = new Point(87, 14);
			_lblName.Name = AboutDialog.LookupString(1208223397);
			_lblName.Size = new Size(84, 26);
			_lblName.TabIndex = 37;
			_lblName.Text = AboutDialog.LookupString(1208223396);
			_lblName.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _userExchangePostingCent
			// 
			_userExchangePostingCent.BackColor = Color.Azure;
			_userExchangePostingCent.CurrencyFormat = AboutDialog.LookupString(1208223395);
			_userExchangePostingCent.Location = new Point(178, 458);
			_userExchangePostingCent.Name = AboutDialog.LookupString(1208223394);
			_userExchangePostingCent.Size = new Size(198, 26);
			_userExchangePostingCent.TabIndex = 14;
			_userExchangePostingCent.TextAlign = HorizontalAlignment.Right;
			// 
			// _userExchangeRate
			// 
			_userExchangeRate.BackColor = Color.Azure;
			_userExchangeRate.CurrencyFormat = AboutDialog.LookupString(1208223395);
			_userExchangeRate.Location = new Point(178, 431);
			_userExchangeRate.Name = AboutDialog.LookupString(1208223393);
			_userExchangeRate.Size = new Size(198, 26);
			_userExchangeRate.TabIndex = 13;
			_userExchangeRate.TextAlign = HorizontalAlignment.Right;
			// 
			// _cfgSQLSaCode
			// 
			_cfgSQLSaCode.Location = new Point(178, 68);
			_cfgSQLSaCode.Name = AboutDialog.LookupString(1208223392);
			_cfgSQLSaCode.NullText = AboutDialog.LookupString(1208223705);
			_cfgSQLSaCode.Size = new Size(348, 26);
			_cfgSQLSaCode.TabIndex = 3;
			// 
			// _cfgImportExchangeRate
			// 
			_cfgImportExchangeRate.BackColor = Color.Azure;
			_cfgImportExchangeRate.CurrencyFormat = AboutDialog.LookupString(1208223395);
			_cfgImportExchangeRate.Location = new Point(178, 404);
			_cfgImportExchangeRate.Name = AboutDialog.LookupString(1208223407);
			_cfgImportExchangeRate.Size = new Size(198, 26);
			_cfgImportExchangeRate.TabIndex = 12;
			_cfgImportExchangeRate.TextAlign = HorizontalAlignment.Right;
			_cfgImportExchangeRate.Enter += new EventHandler(CurrencyTextBox_Enter);
			// 
			// _cfgNote
			// 
			_cfgNote.BackColor = SystemColors.Window;
			_cfgNote.Location = new Point(178, 331);
			_cfgNote.Multiline = true;
			_cfgNote.Name = AboutDialog.LookupString(1208223406);
			_cfgNote.NullText = AboutDialog.LookupString(1208223705);
			_cfgNote.ScrollBars = ScrollBars.Both;
			_cfgNote.Size = new Size(348, 72);
			_cfgNote.TabIndex = 11;
			// 
			// _cfgProductCodes
			// 
			_cfgProductCodes.Location = new Point(178, 256);
			_cfgProductCodes.Multiline = true;
			_cfgProductCodes.Name = AboutDialog.LookupString(1208223405);
			_cfgProductCodes.NullText = AboutDialog.LookupString(1208223705);
			_cfgProductCodes.ScrollBars = ScrollBars.Both;
			_cfgProductCodes.Size = new Size(348, 73);
			_cfgProductCodes.TabIndex = 10;
			// 
			// _cfgSQLSaPassword
			// 
			_cfgSQLSaPassword.Location = new Point(178, 94);
			_cfgSQLSaPassword.Name = AboutDialog.LookupString(1208223404);
			_cfgSQLSaPassword.NullText = AboutDialog.LookupString(1208223705);
			_cfgSQLSaPassword.Size = new Size(348, 26);
			_cfgSQLSaPassword.TabIndex = 4;
			// 
			// _lblNote
			// 
			_lblNote.Location = new Point(21, 331);
			_lblNote.Name = AboutDialog.LookupString(1208223403);
			_lblNote.Size = new Size(151, 29);
			_lblNote.TabIndex = 53;
			_lblNote.Text = AboutDialog.LookupString(1208223402);
			_lblNote.TextAlign = ContentAlignment.MiddleRight;
			// 
			// _sshLookup
			// 
			_sshLookup.DisplayCode = true;
			_sshLookup.Location = new Point(178, 122);
			_sshLookup.LookupCode = null;
			_sshLookup.LookupDataRow = null;
			_sshLookup.LookupName = null;
			_sshLookup.LookupValue = null;
			_sshLookup.Name = AboutDialog.LookupString(1208223401);
			_sshLookup.Size = new Size(348, 26);
			_sshLookup.TabIndex = 5;
			_sshLookup.ValueChanged += new EventHandler(CfgSSHLookup_ValueChanged);
			_sshLookup.RefreshData += new EventHandler(CfgSSHLookup_RefreshData);
			// 
			// _smCode
			// 
			_smCode.DisplayCode = true;
			_smCode.Location = new Point(178, 176);
			_smCode.LookupCode = null;
			_smCode.LookupDataRow = null;
			_smCode.LookupName = null;
			_smCode.LookupValue = null;
			_smCode.Name = AboutDialog.LookupString(1208223400);
			_smCode.Size = new Size(348, 26);
			_smCode.TabIndex = 7;
			_smCode.ValueChanged += new EventHandler(CfgSmCode_ValueChanged);
			_smCode.RefreshData += new EventHandler(CfgSmCode_RefreshData);
			// 
			// ConfigDialog
			// 
			this.AutoScaleDimensions = new SizeF(8f, 18f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = _cancel;
			this.ClientSize = new Size(891, 536);
			this.Controls.Add(_mainPanel);
			this.Controls.Add(_buttonPanel);
			this.Font = new Font(AboutDialog.LookupString(1208223672), 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)222);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Margin = new Padding(3, 4, 3, 4);
			this.MinimumSize = new Size(897, 560);
			this.Name = AboutDialog.LookupString(1208223415);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = AboutDialog.LookupString(1208223414);
			this.Shown += new EventHandler(Form_Shown);
			_buttonPanel.ResumeLayout(false);
			_mainPanel.ResumeLayout(false);
			_mainPanel.PerformLayout();
			_optionGroup2.ResumeLayout(false);
			_optionGroup3.ResumeLayout(false);
			_optionGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_pictureBox).EndInit();
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Hands each lookup control the text of its label. This must run after
        /// InitializeComponent, which sets those label texts.
        /// </summary>
        private void InitializeLabel()
        {
            AmuletSyncHelper.SetLookupLanguage(_sshLookup, OleConfigManager.GetControlText(_lblSshLookup, 889, 827), 46, 113);

            UIHelper.LookupSetMLang(_smCode, _lblCode.Text);
        }

        private void InitializeManager()
        {
            // The manager is built from a session value and kept for the whole life of the dialog.
            _manager = new OleConfigManager(RestoreForm.GetSessionValue(_session, 838, 851));
        }

        private void InitializeData()
        {
            // _data is created only if absent, so a second call would merge the schema into the
            // existing set instead of replacing it.
            if (_data == null)
                _data = new DataSet();

            // The table schema is merged and accepted at startup so later reads and the first
            // FillRow work on a table with known columns.
            _data.Merge(UiResources.LoadSchema(RestoreForm.GetSessionValue(_session, 626, 615), _tableName, 82, 94));
            // AcceptChanges marks everything merged so far as unchanged, so only edits made
            // afterwards count as row changes.
            _data.AcceptChanges();
        }

        private void InitializeViewRow()
        {
            // Each row of the manager's schema table is read as a column description with a width
            // and a name. The table must exist under _tableName, or the foreach dereferences null.
            DataSet data = _manager.GetSchema();

            foreach (DataRow column in data.Tables[_tableName].Rows)
            {
                // A width of 50 gives MaxLength 50. The clamp below matters because
                // TextBoxBase.MaxLength throws ArgumentOutOfRangeException for values below zero.
                int maxWidth;

                // A negative or missing width from the schema becomes 0, the value applied as the
                // field's maximum length.
                if ((maxWidth = ControlUtilities.ToInt32Value(ControlUtilities.GetRowValue(column, AboutDialog.LookupString(1208223413), 4, 25), 572, 622)) < 0)
                    maxWidth = 0;

                string columnName;

                // Schema rows without a column name are skipped.
                if ((columnName = LoginDialog.ToText(ControlUtilities.GetRowValue(column, AboutDialog.LookupString(1208223412), 295, 314), 566, 598)) == null)
                    continue;

                int viewRowIndex;

                // The map is rebuilt for every schema row. Its keys are the same lookup keys that
                // LoadData and FillRow use for these seven fields, so an index picks the box bound
                // to that column.
                Dictionary<string, int> _dictionaryColumn = new Dictionary<string, int>()
                { { AboutDialog.LookupString(1208223411), 0 }, 
                    { AboutDialog.LookupString(1208223410), 1 }, 
                    { AboutDialog.LookupString(1208223409), 2 }, 
                    { AboutDialog.LookupString(1208223408), 3 }, 
                    { AboutDialog.LookupString(1208223423), 4 }, 
                    { AboutDialog.LookupString(1208223422), 5 }, 
                    { AboutDialog.LookupString(1208223421), 6 } };

                // Only the seven listed columns get a length limit; other schema columns are
                // ignored.
                if (!_dictionaryColumn.TryGetValue(columnName, out viewRowIndex))
                    continue;

                // Index 0 is _cfgConnectionName, 1 is _cfgSQLSaCode, 2 is _cfgSQLSaPassword, 3 is
                // _cfgMediaFolder, 4 is _cfgDefaultFolder, 5 is _cfgInstallFolder and 6 is
                // _cfgProductCodes. The cases are out of order, but each index has exactly one
                // target.
                switch (viewRowIndex)
                {
                    case 0:
                        UiResources.SetMaxLength(_cfgConnectionName, maxWidth, 7, 20);
                        break;
                    case 1:
                        UiResources.SetMaxLength(_cfgSQLSaCode, maxWidth, 817, 802);
                        break;
                    case 2:
                        ((TextBoxBase)_cfgSQLSaPassword).MaxLength = maxWidth;
                        break;
                    case 5:
                        _cfgInstallFolder.MaxLength = maxWidth;
                        break;
                    case 4:
                        _cfgDefaultFolder.MaxLength = maxWidth;
                        break;
                    case 3:
                        _cfgMediaFolder.MaxLength = maxWidth;
                        break;
                    case 6:
                        ((TextBoxBase)_cfgProductCodes).MaxLength = maxWidth;
                        break;
                }
            }
        }

        /// <summary>
        /// Initialize ChangePassword Dialog.
        /// </summary>
        private void InitializeChangePasswordDialog()
        {
            _passwordDialog = new ChangePasswordDialog(_session);
        }

        /// <summary>
        /// Attach the Enter handlers of the text boxes.
        /// </summary>
        private void InitializeTextBoxEvent()
        {
            // Only direct children of the main panel are visited, so text boxes inside group boxes
            // get no Enter handler.
            foreach (Control control in _mainPanel.Controls)
            {
                // TextBox is tested first, so a control that matches TextBox gets TextBox_Enter
                // and only the others are tested for CurrencyTextBox. Any other control gets no
                // handler.
                if (control is TextBox)
                    AboutDialog.AttachEventHandler(control, new EventHandler(TextBox_Enter), 582, 549);
                else if (control is CurrencyTextBox)
                    AboutDialog.AttachEventHandler(control, new EventHandler(CurrencyTextBox_Enter), 783, 876);
            }
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            // The sender is cast with "as", so a sender of another type is passed on as null.
            AboutDialog.ClearOrSelectText(sender as TextBox, 980, 991);
        }

        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            AboutDialog.ClearOrSelectText(sender as CurrencyTextBox, 305, 314);
        }

        /// <summary>
        /// Form_Shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Form_Shown(object sender, EventArgs e)
        {
            // If other child windows are open, the user chooses between closing them all or
            // cancelling this dialog.
            if (LoginDialog.GetMdiChildren(LoginDialog.GetMdiParent(_session, 701, 658), 190, 165).Length > 0)
            {
                // The prompt text includes this dialog's title, and only an OK answer closes the
                // other windows.
                if (UiResources.ShowShareConfirm(AboutDialog.LookupString(1208223644), AboutDialog.LookupString(1208223420), OleConfigManager.GetControlText(this, 607, 541), 104, 106) == DialogResult.OK)
                {
                    // The MDI children are fetched again rather than reused from the check above,
                    // and each one is closed in turn before the record is loaded.
                    foreach (Form child in LoginDialog.GetMdiChildren(LoginDialog.GetMdiParent(_session, 875, 836), 174, 181))
                        AmuletSyncDB.CloseForm(child, 969, 989);
                }
                else
                {
                    // The cancel result is set, but loading still runs below before the dialog
                    // closes.
                    this.DialogResult = DialogResult.Cancel;
                }
            }

            // Loading happens on Shown rather than in the constructor, so the close-windows prompt
            // comes first.
            LoadRecord();
            // This runs after LoadRecord so it sees the freshly merged row. After a failed read it
            // finds no row and leaves the controls as InitializeComponent set them.
            DisplayData();
            // Puts the cursor in the name box last, once every control has its loaded value.
            FocusName();
        }

        /// <summary>
        /// Button-OK_Click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CfgOk_Click(object sender, EventArgs e)
        {
            // Only a successful save sets the OK result, which closes the modal dialog. After a
            // validation or save failure the dialog stays open with the user's input intact.
            if (Write())
                BackupForm.SetDialogResult(this, DialogResult.OK, 757, 672);
        }

        /// <summary>
        /// Button-Cancel_Click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CfgCancel_Click(object sender, EventArgs e)
        {
            // _cancel also carries DialogResult.Cancel and is the form's CancelButton, so both
            // Escape and this click close the dialog without calling Write.
            BackupForm.SetDialogResult(this, DialogResult.Cancel, 968, 925);
        }

        /// <summary>
        /// Button-ChangePassword_Click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CfgChangePassword_Click(object sender, EventArgs e)
        {
            // A password change is saved at once through UpdatePassword, whether or not OK is
            // pressed later.
            ChangePassword();
        }

        /// <summary>
        /// Load Record.
        /// </summary>
        private void LoadRecord()
        {
            try
            {
                // The data set is cleared before merging so rows from an earlier read are not kept
                // alongside the new record.
                LoginDialog.ClearDataSet(_data, 481, 461);
                // The manager's record rows are merged into the schema-typed table prepared by
                // InitializeData.
                AmuletSyncHelper.MergeDataSets(_data, _manager.GetRecord(), 251, 197);
                LoginDialog.ClearDataSet(_data, 408, 437);
            }
            catch (Exception exc)
            {
                // A read failure is reported but not rethrown; LoadData then finds no single row
                // and shows nothing.
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, exc, this.Text, AboutDialog.LookupString(1208223419));
            }
        }

        /// <summary>
        /// Used after loading so the user starts at the first field. SelectAll lets typing replace
        /// the loaded name.
        /// </summary>
        private void FocusName()
        {
            ControlUtilities.CheckControlFocus(_cfgName, 716, 751);
            _cfgName.SelectAll();
        }

        /// <summary>
        /// A single display step for Form_Shown; all the work is in LoadData.
        /// </summary>
        private void DisplayData()
        {
            LoadData();
        }

        /// <summary>
        /// Load Data.
        /// </summary>
        private void LoadData()
        {
            // Only a record with exactly one row is displayed; an empty or failed read leaves the
            // controls as they are and _fileID unset.
            if (_data.Tables[_tableName].Rows.Count != 1)
                return;

            DataRow _dr = _data.Tables[_tableName].Rows[0];

            // The id is read first, so a later password change can reach this record even if the
            // user never presses OK.
            _fileID = ControlUtilities.ToInt32Value(ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223729), 1011, 1006), 461, 415);

            // Each FillTextBox uses the column key that FillRow writes back to, so every box
            // round-trips through one column.
            ControlUtilities.FillTextBox(_cfgConnectionName, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223411), 236, 241), 681, 642);
            ControlUtilities.FillTextBox(_cfgSQLSaCode, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223410), 244, 233), 615, 588);
            ControlUtilities.FillTextBox(_cfgSQLSaPassword, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223409), 681, 692), 960, 1003);
            // Both lookups are filled with the same column as the first and third argument and a
            // separate column in the middle. FillRow writes back only that first column.
            ChangePasswordDialog.FillLookup(_sshLookup, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223418), 104, 117), ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223417), 294, 315), ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223418), 572, 545), 324, 342);
            ControlUtilities.FillTextBox(_cfgMediaFolder, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223408), 1013, 1000), 62, 21);
            ChangePasswordDialog.FillLookup(_smCode, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223416), 60, 33), ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223367), 923, 902), ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223416), 857, 836), 121, 107);
            ControlUtilities.FillTextBox(_cfgDefaultFolder, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223423), 208, 205), 203, 224);
            ControlUtilities.FillTextBox(_cfgInstallFolder, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223422), 554, 567), 281, 306);
            ControlUtilities.FillTextBox(_cfgProductCodes, ControlUtilities.GetRowValue(_dr, AboutDialog.LookupString(1208223421), 510, 483), 28, 55);

            // Unlike the GetRowValue calls above, these read the row indexer directly, which
            // throws ArgumentException for a column the table lacks.
            UIHelper.FillControl(_cfgImportExchangeRate, _dr[AboutDialog.LookupString(1208223366)]);
            UIHelper.FillControl(_userExchangeRate, _dr[AboutDialog.LookupString(1208223365)]);
            UIHelper.FillControl(_userExchangePostingCent, _dr[AboutDialog.LookupString(1208223364)]);

            // The stored logo value is a file name relative to the session media folder; a null
            // value gives an empty name in the path.
            ApplyPicture(string.Format(AboutDialog.LookupString(1208223633), _session.MediaFolder, _dr[AboutDialog.LookupString(1208223363)].ToString()));

            UIHelper.FillControl((TextBox)_cfgNote, _dr[AboutDialog.LookupString(1208223362)]);
            UIHelper.FillControl((TextBox)_cfgName, _dr[AboutDialog.LookupString(1208223361)]);

            // Each option is stored as a flag; exactly one radio button of the pair is checked, so
            // the "Off" button represents false.
            if (Convert.ToBoolean(_dr[AboutDialog.LookupString(1208223360)]))
                _option1On.Checked = true;
            else
                _option1Off.Checked = true;

            // As with the first flag, Convert.ToBoolean throws InvalidCastException on DBNull, so
            // these flag columns must hold a value in a loaded row.
            if (Convert.ToBoolean(_dr[AboutDialog.LookupString(1208223375)]))
                _option2On.Checked = true;
            else
                _option2Off.Checked = true;

            if (Convert.ToBoolean(_dr[AboutDialog.LookupString(1208223374)]))
                _option3On.Checked = true;
            else
                _option3Off.Checked = true;
        }

        /// <summary>
        /// Fill the record row from the controls.
        /// </summary>
        private void FillRow()
        {
            // _dr is set on both branches before any column is written.
            DataRow _dr = null;

            // The single existing row is updated in place; any other count clears the data and
            // starts a new row, which is added only at the end.
            if (_data.Tables[_tableName].Rows.Count == 1)
            {
                _dr = _data.Tables[_tableName].Rows[0];
            }
            else
            {
                // Clearing here means a table with two or more rows is emptied, so the count check
                // at the end sees zero and adds the new row.
                LoginDialog.ClearDataSet(_data, 160, 140);
                // NewRow creates a detached row with the table's columns. It is not part of Rows
                // until the Rows.Add at the end.
                _dr = _data.Tables[_tableName].NewRow();
            }

            // Columns are written with the same keys LoadData reads, so each control maps to
            // exactly one column of the row.
            BackupForm.FillRowValue(_dr, AboutDialog.LookupString(1208223411), _cfgConnectionName, 303, 264);
            BackupForm.FillRowValue(_dr, AboutDialog.LookupString(1208223410), _cfgSQLSaCode, 421, 386);
            BackupForm.FillRowValue(_dr, AboutDialog.LookupString(1208223409), _cfgSQLSaPassword, 539, 572);
            // Each lookup writes only its primary column key; the middle column that LoadData also
            // read is not written back.
            AboutDialog.FillDataRow(_dr, AboutDialog.LookupString(1208223418), _sshLookup, 323, 295);
            AmuletConfigMenuForm.BindTextBox(_dr, AboutDialog.LookupString(1208223408), _cfgMediaFolder, 88, 96);
            AboutDialog.FillDataRow(_dr, AboutDialog.LookupString(1208223416), _smCode, 628, 528);
            AmuletConfigMenuForm.BindTextBox(_dr, AboutDialog.LookupString(1208223423), _cfgDefaultFolder, 114, 74);
            AmuletConfigMenuForm.BindTextBox(_dr, AboutDialog.LookupString(1208223422), _cfgInstallFolder, 316, 260);
            BackupForm.FillRowValue(_dr, AboutDialog.LookupString(1208223421), _cfgProductCodes, 794, 829);
            // The currency values need no format check here because Write calls FillRow only after
            // ValidateData has passed.
            UiResources.FillDataRow(_dr, AboutDialog.LookupString(1208223366), _cfgImportExchangeRate, 587, 533);
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223365), _userExchangeRate);
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223364), _userExchangePostingCent);
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223362), _cfgNote);
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223361), _cfgName);
            // Each option stores the On button's Checked state as a boxed bool. The Off button
            // needs no column because the pair is exclusive.
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223360), (object)_option1On.Checked);
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223375), (object)_option2On.Checked);
            UIHelper.FillRow(_dr, AboutDialog.LookupString(1208223374), (object)_option3On.Checked);

			// A new row is added only once all columns are set, so the table never holds a
			// half-filled row.
			if(_data.Tables[_tableName].Rows.Count == 0)
				_data.Tables[_tableName].Rows.Add(_dr);
        }

        /// <summary>
        /// Validate.
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            bool primaryOK = true;

            // Each currency box is tested separately, so all failures are gathered into one
            // message instead of stopping at the first.
            List<string> _errors = new List<string>();

            if (!UiResources.IsCurrencyValid(_cfgImportExchangeRate, 201, 234))
                _errors.Add(LoginDialog.FormatText(MessageSystem.MissData, OleConfigManager.GetControlText(_lblImportExchangeRate, 455, 389), 503, 479));

            if (!UiResources.IsCurrencyValid(_userExchangeRate, 453, 486))
                _errors.Add(LoginDialog.FormatText(MessageSystem.MissData, OleConfigManager.GetControlText(_lblUserExchangeRate, 129, 195), 163, 139));

            if (!UiResources.IsCurrencyValid(_userExchangePostingCent, 172, 143))
                _errors.Add(string.Format(MessageSystem.MissData, _lblUserExchangePostingCent.Text));

            // All errors are shown in one dialog, and the false result stops Write before FillRow.
            if (_errors.Count > 0)
            {
                // Display error data
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, _errors.ToArray(), null, this.Text);

                primaryOK = false;
            }
            return primaryOK;
        }

        /// <summary>
        /// Write.
        /// </summary>
        /// <returns></returns>
        private bool Write()
        {
            // success stays false on the early return and on any caught failure. Callers use it to
            // decide whether to close the dialog or refresh the picture.
            bool success = false;

            // Container validation runs before the field checks, so control-level validation takes
            // place ahead of the currency tests and the row fill.
            AmuletSyncHelper.ValidateContainer(this, 33, 102);

            // A validation failure returns before FillRow, so the row in _data keeps its previous
            // values.
            if (!ValidateData())
                return success;

            // The row is filled only after validation passes, so invalid input never reaches the
            // in-memory record.
            FillRow();

            // The (int) cast below needs an integer id in row 0 of the returned table. A null,
            // another type or an empty table throws inside this try and is shown as a save
            // failure.
            try
            {
                // Any failure from the update is caught and shown; the dialog then stays open
                // because success remains false.
                DataSet result = _manager.UpdateRecord(_data);

                // The saved row returns the record id, which UpdatePassword needs, so a first save
                // of a new record also enables password changes.
                _fileID = (int)ControlUtilities.GetRowValue(result.Tables[_tableName].Rows[0], AboutDialog.LookupString(1208223729), 897, 924);

                // success is set only after the id has been read, so a result without a usable row
                // counts as a failed save.
                success = true;
            }
            catch (Exception exc)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, exc, this.Text, AboutDialog.LookupString(1208223373));
            }
            return success;
        }

        /// <summary>
        /// Update Password.
        /// </summary>
        private bool UpdatePassword(string newPassword)
        {
            bool success = false;

            // _fileID is only set by LoadData or by a successful Write, so a record that was never
            // read or saved cannot have its password changed.
            if (_fileID.HasValue)
            {
                // The manager receives the password text exactly as the password dialog returned
                // it. Any exception is shown here, and the method returns false.
                try
                {
                    _manager.UpdatePassword(_fileID.Value, newPassword);
                    success = true;
                }
                catch (Exception exc)
                {
                    ControlUtilities.ShowShareMessage(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, exc, OleConfigManager.GetControlText(this, 630, 564), AboutDialog.LookupString(1208223742), 251, 230);
                }
            }
            // False covers two cases: a missing id, for which this method shows no message, and a
            // failed call, after its message has been shown.
            return success;
        }

        /// <summary>
        /// Change Password.
        /// </summary>
        private void ChangePassword()
        {
            // Any result other than OK from the password dialog leaves the record untouched.
            if (_passwordDialog.ShowDialog(_data) != DialogResult.OK)
                return;

            // DataMain must hold a _tableName table whose first row carries the new password
            // column.
            DataSet result = _passwordDialog.DataMain;
            // Always row 0 of both tables: the dialog's result is assumed to hold a row, and this
            // record must already hold exactly one row (a record not yet loaded or saved throws
            // here).
            DataRow source = result.Tables[_tableName].Rows[0];
            DataRow target = _data.Tables[_tableName].Rows[0];

            // The new password value is copied into the in-memory record, so a later Write sends
            // it again along with the rest of the row.
            UIHelper.FillRow(target, AboutDialog.LookupString(1208223730), source[AboutDialog.LookupString(1208223730)]);

            // The password is stored through its own manager call, separate from Write, keyed by
            // the record id; without a saved record id nothing is sent and the failure message is
            // shown.
            if (UpdatePassword(source[AboutDialog.LookupString(1208223730)].ToString()))
                ShareWarningDialog.Show(AboutDialog.LookupString(1208223728), this.Text);
            else
                ShareWarningDialog.Show(AboutDialog.LookupString(1208223743), this.Text);
        }

        /// <summary>
        /// Refresh lookup data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <seealso cref="SmartLookup.RefreshData"/>
        private void CfgSSHLookup_RefreshData(object sender, EventArgs e)
        {
            // The list is fetched again on every RefreshData event, and the lookup's DataTable is
            // replaced with the first table of the result.
            this._sshLookup.DataTable = AboutDialog.GetRegionList(RestoreForm.GetSessionValue(_session, 389, 400), 789, 884).Tables[0];
        }

        /// <summary>
        /// Lookup on Refresh Data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CfgSmCode_RefreshData(object sender, EventArgs e)
        {
            // Uses the same list call as _sshLookup; each refresh replaces the whole table.
            _smCode.DataTable = AboutDialog.GetRegionList(RestoreForm.GetSessionValue(_session, 824, 813), 22, 116).Tables[0];
        }

        private void CfgSSHLookup_ValueChanged(object sender, EventArgs e)
        {
            // Choosing a lookup value moves focus on to the next field in the form order.
            ControlUtilities.CheckControlFocus(_cfgMediaFolder, 510, 477);
        }

        private void CfgSmCode_ValueChanged(object sender, EventArgs e)
        {
            // A chosen code moves focus to the default folder box, which follows _smCode in tab
            // index (7 then 8).
            ControlUtilities.CheckControlFocus(_cfgDefaultFolder, 215, 244);
        }

        /// <summary>
        /// On Click "Browse picture".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CfgPic_Click(object sender, EventArgs e)
        {
            // The picker result goes straight to ImportPicture, which treats an empty path as a
            // cancel.
            ImportPicture(MediaHelper.ImportMediaFormFile(AboutDialog.LookupString(1208223372)));
        }

        /// <summary>
        /// Copy the picture into the media folder and save it as logo.
        /// </summary>
        private void ImportPicture(string sourceFileName)
        {
            // An empty path means the file picker was cancelled, so nothing is copied or saved.
            if (OleConfigManager.GetTextLength(sourceFileName, 928, 962) == 0)
                return;

            // Only the last dot-separated part of this name is kept for the stored name:
            // photo.v2.jpg splits into three parts, and jpg is used.
            string fileName = UIHelper.GetFileName(sourceFileName);
            string[] parts = OleConfigManager.SplitText(fileName, new char[] { '.' }, 906, 968);

            // The stored name is built from an application value and the source file's last
            // dot-separated part, so a name without a dot uses the whole file name as that part.
            string logoName = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223371), ForgetPasswordForm.GetAppInfoValue(594, 572), parts[parts.Length - 1], 306, 265);
            // The copy target's folder comes from a session value. SetLogo and ApplyPicture build
            // their paths from _session.MediaFolder with the same format string.
            string destinationFileName = string.Format(AboutDialog.LookupString(1208223633), RestoreForm.GetSessionValue(_session, 412, 392), logoName);

            // SetLogo deletes the file named by the current logo value before storing the new
            // name; the copy is made afterwards, so a matching name keeps the new file.
            SetLogo(logoName);
            // The copy overwrites an existing file of the same name, so re-importing a picture
            // with the same extension replaces the stored logo in place.
            File.Copy(sourceFileName, destinationFileName, true);

            // The preview is taken from the source file, not the copy, and only after the record
            // was saved; a failed save leaves the copied file and the changed row value in place.
            if (Write())
                ApplyPicture(sourceFileName);
        }

        /// <summary>
        /// Set the logo value, removing the previous logo file.
        /// </summary>
        private void SetLogo(object value)
        {
            // When the table does not hold exactly one row, this does nothing; ImportPicture still
            // copies the file and calls Write afterwards.
            if (_data.Tables[_tableName].Rows.Count != 1)
                return;

            DataRow _dr = _data.Tables[_tableName].Rows[0];

            // A null logo value means no file to remove; any other value is treated as a file name
            // inside the session media folder.
            if (_dr[AboutDialog.LookupString(1208223363)] != DBNull.Value)
                File.Delete(string.Format(AboutDialog.LookupString(1208223633), _session.MediaFolder, _dr[AboutDialog.LookupString(1208223363)]));

            _dr[AboutDialog.LookupString(1208223363)] = value;
        }

        /// <summary>
        /// On Click "Remove picture".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CfgRemovePic_Click(object sender, EventArgs e)
        {
            // Removal works only on a loaded record with a single row.
            if (_data.Tables[_tableName].Rows.Count != 1)
                return;

            // Nothing to remove when the record holds no logo, so the confirmation is not shown.
            if (_data.Tables[_tableName].Rows[0][AboutDialog.LookupString(1208223363)] == DBNull.Value)
                return;

            // The user must confirm with OK before any file is touched.
            if (ShareConfirmDialog.Show(AboutDialog.LookupString(1208223370), AboutDialog.LookupString(1208223369), this.Text) != DialogResult.OK)
                return;

            // The file is deleted and the value cleared before saving; if Write then fails, the
            // file is gone while the stored record still names it.
            DeleteLogo();

            // The preview is cleared only when the save succeeds; otherwise it keeps showing the
            // deleted file's image.
            if (Write())
                _pictureBox.Image = null;
        }

        /// <summary>
        /// Delete the logo file.
        /// </summary>
        private bool DeleteLogo()
        {
            bool success = true;

            if (_data.Tables[_tableName].Rows.Count != 1)
                return success;

            DataRow _dr = _data.Tables[_tableName].Rows[0];

            // CfgRemovePic_Click has already checked that the logo column is not null, so a real
            // file name is formatted here.
            string fileName = _dr[AboutDialog.LookupString(1208223363)].ToString();
            fileName = string.Format(AboutDialog.LookupString(1208223633), _session.MediaFolder, fileName);

            // DeleteLogo always returns true; File.Delete raises its own exception for an invalid
            // path or a file in use rather than reporting through the result.
            File.Delete(fileName);
            // SetLogo then deletes the same path again, which is harmless because File.Delete does
            // not throw for a file that no longer exists. The column then becomes DBNull.
            SetLogo(DBNull.Value);

            return success;
        }

        /// <summary>
        /// Show the logo picture.
        /// </summary>
        /// <param name="fileName"></param>
        private void ApplyPicture(string fileName)
        {
            // The thumbnail is sized 20 pixels smaller than the session toolbar size in each
            // dimension; a toolbar size of 120 gives a 100 pixel bound.
            _pictureBox.Image = MediaHelper.GetThumbnailImage(fileName, AmuletSyncHelper.GetToolbarSize(_session, 296, 304) - 20, AmuletSyncHelper.GetToolbarSize(_session, 781, 788) - 20);
        }

        /// <summary>
        /// This and the later helpers, except TransformText, each wrap one framework call, and none
        /// of them reads its two int parameters.
        /// </summary>
        internal static void OpenConnection(DbConnection connection, int key1, int key2)
        {
            connection.Open();
        }

        /// <summary>
        /// Picks one of eight text operations, or none, by the XOR of the two keys. Swapping the
        /// keys gives the same result.
        /// </summary>
        internal static string TransformText(string text, int key1, int key2)
        {
            // The operation is chosen by XOR of the two keys; for example keys 100 and 20 give
            // 112, which is not listed and returns the text unchanged.
            switch (key2 ^ key1)
            {
                // Keys 100 and 19 give 100 ^ 19 = 119, which selects the hash.
                case 119:
                    return Cryptographer.ComputeHash(text);
                case 120:
                    return text.Trim();
                case 121:
                    // Path.GetDirectoryName returns null for a root path or a null input, so this
                    // case can return null.
                    return Path.GetDirectoryName(text);
                case 122:
                    return Path.GetFileName(text);
                case 123:
                    return ClientConfiguration.CheckConnectionString(text);
                case 124:
                    return AmuletHelper.SetProductCodeView(text);
                case 125:
                    return MediaHelper.ImportMediaFormFile(text);
                case 126:
                    return UIHelper.GetFileName(text);
                default:
                    // Any XOR result outside 119 to 126 returns the input unchanged, including
                    // null.
                    return text;
            }
        }

        internal static void SetControlLocation(Control control, Point location, int key1, int key2)
        {
            control.Location = location;
        }

        internal static void SetButtonVisualStyle(ButtonBase button, bool value, int key1, int key2)
        {
            button.UseVisualStyleBackColor = value;
        }

        internal static DialogResult ShowCommonDialog(CommonDialog dialog, int key1, int key2)
        {
            // Blocks until the user closes the dialog and returns its result, such as OK or
            // Cancel.
            return dialog.ShowDialog();
        }

        internal static string[] ListFilePaths(string path, int key1, int key2)
        {
            // Directory.GetFiles lists only the files directly in the folder, not in its
            // subfolders, and throws DirectoryNotFoundException if the folder is missing.
            return Directory.GetFiles(path);
        }

        internal static AppDomain GetCurrentAppDomain(int key1, int key2)
        {
            return AppDomain.CurrentDomain;
        }

        internal static Assembly GetExecutingAssemblyRef(int key1, int key2)
        {
            // Returns the assembly that contains this code, whichever assembly the caller is in.
            return Assembly.GetExecutingAssembly();
        }

        internal static void SetPictureTabStop(PictureBox pictureBox, bool value, int key1, int key2)
        {
            pictureBox.TabStop = value;
        }

        internal static FileVersionInfo GetFileVersionInfo(string fileName, int key1, int key2)
        {
            // FileVersionInfo.GetVersionInfo throws FileNotFoundException when the file does not
            // exist.
            return FileVersionInfo.GetVersionInfo(fileName);
        }

        internal static System.Collections.IEnumerator GetRowEnumerator(InternalDataCollectionBase collection, int key1, int key2)
        {
            // Enumerates the items of a data collection, such as a table's Rows, in collection
            // order.
            return collection.GetEnumerator();
        }

        internal static DataRow CreateDataRow(DataTable table, int key1, int key2)
        {
            // NewRow returns a detached row; the caller must add it to the table's Rows for it to
            // be stored.
            return table.NewRow();
        }

        internal static void SetRowValue(DataRow row, string columnName, object value, int key1, int key2)
        {
            // The DataRow indexer throws ArgumentException when the column is not in the row's
            // table.
            row[columnName] = value;
        }

        internal static void SetColumnName(DataColumn column, string columnName, int key1, int key2)
        {
            // Rows are looked up by column name, so renaming a column changes which key the row
            // indexer accepts for it.
            column.ColumnName = columnName;
        }
    }
}
