/*
 * Builds the program's main MDI window: a menu strip docked on the left that holds items taken
 * from other menu windows, followed by Help and Close. The constructor works in a fixed order. It
 * runs the designer set-up, attaches the form through the session, and puts the image lists and
 * strip on the shared AppSession. It then sets the caption and culture, checks the configuration,
 * builds the menu and creates the child windows. AppSession is the shared state that later code
 * reads the menu items and image lists from. Resizing attaches every MDI child again, closing asks
 * for confirmation, and a nested renderer paints the selected item's background.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SolnoVan.Manager;
using System.Security;
using System.Diagnostics;
using System.Resources;
using System.Globalization;
using SolnoVan.Data;
using SolnoVan.Windows.Properties;

namespace SolnoVan.Windows
{
    public class MainForm : Form
    {

        /// <summary>
        /// Session given to the constructor. Every Initialize step reads it, and
        /// InitializeMenuStrip writes the menu items back onto it. A null session fails at the
        /// first property assignment in the constructor.
        /// </summary>
        public AppSession _session;

        /// <summary>
        /// Runs once before the first MainForm is created, so the resolver is registered before
        /// InitializeComponent makes its many LocalizedStrings calls.
        /// </summary>
        static MainForm()
        {
            LocalizedStrings.RegisterResourceResolver();
        }

        public MainForm(AppSession session)
        {

        // This must come first, because it creates the image lists and the menu strip that the
        // following lines store on the session.
        InitializeComponent();

        _session = session;

        // The same helper with the same session is applied to each MDI child in SetViewInformation
        // whenever this form is resized.
        WindowsFormsHelper.AttachMdiChild(_session, this, 757, 716);

        // Init Image List.
        _session.ImageList = this.imlMenuButton;
        // These are placed on the session before the menu and window set-up below, so they are
        // already there when those parts receive _session.
        _session.ImageList2 = this.imlLanguage;
        _session.ImageShortcut = this.imlMenuItem;

        // The session keeps the strip itself, and InitializeMenuStrip stores the individual items
        // on it separately.
        _session.MainMenuStrip = this.mnsMain;

        // Init Language.
        InitializeForm();

        // The configuration check runs after the caption is set, so an error dialog raised here
        // already has a title to use.
        InitializeConfig();

        InitializeMenuStrip();

        // Runs last, when every menu item reference is already stored on the session.
        InitializeForms();

        }

        private void InitializeForm()
        {

            // The result only chooses the caption suffix. A failed check adds an extra decoded
            // text, and a passed check adds an empty string.
            bool isValid = ApplicationProcess.IsSessionValid(_session, 301, 364);
            ComponentAccessors.ApplyControlLabel(this, ApplicationProcess.FormatText(LocalizedStrings.DecodeString(1848543519), LocalizedStrings.GetSessionSetting(_session, 282, 319), !isValid ? LocalizedStrings.DecodeString(1848543518) : string.Empty, 377, 351), 465, 424);
            // Replaces the SystemColors.Control background set in InitializeComponent.
            this.BackColor = Color.Red;
            this.Icon = _session.MainIcon;
            // This sets the culture of the UI thread, so later number and date formatting follows
            // the session's culture.
            Application.CurrentCulture = _session.CultureInfo;

        }

        private void InitializeConfig()
        {

            try
            {
                // A failed configuration check only shows a message and startup goes on. The menus
                // and windows are still built.
                ApplicationProcess.CheckConfig(new OleConfigManager(LocalizedStrings.GetSessionSetting(_session, 45, 11)), 388, 433);
            }
            catch (Exception ex)
            {
                // The form's current Text is passed as the dialog title, so the caption chosen in
                // InitializeForm appears here.
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, LocalizedStrings.DecodeString(1848543517));
            }

        }
        
        private void InitializeMenuStrip()
        {

            // One AmuletWindowMenuForm instance supplies four separate items, and each GetMenuItem
            // call takes one of them.
            AmuletWindowMenuForm frm = new AmuletWindowMenuForm(_session);
            ToolStripMenuItem mniDoc0110ToolSale = ApplicationProcess.GetMenuItem(frm, 404, 511);
            ToolStripMenuItem mniDoc0210PurchCtg = ApplicationProcess.GetMenuItem(frm, 288, 332);

            ToolStripMenuItem mniDoc020Collection = ApplicationProcess.GetMenuItem(frm, 328, 293);
            ToolStripMenuItem mniDoc0220PurchCtg = ApplicationProcess.GetMenuItem(frm, 69, 43);
            // The window is only used as a source for the four menu items taken from it.
            frm = null;

            // The report, master and config menus each come from their own new menu window, and
            // one root item is taken from each.
            ToolStripMenuItem mniReport = ComponentAccessors.GetReportRootMenu(new AmuletReportMenuForm(_session), 189, 230);

            ToolStripMenuItem mniDocMaster = ComponentAccessors.GetWindowsRootMenu(new MasterWindowsMenuForm(_session), 77, 11);
            ToolStripMenuItem mniManage = LocalizedStrings.GetRootMenu(new AmuletConfigMenuForm(_session), 246, 202);

            // Init Main Form Menu.
            WindowsFormsHelper.RemoveItem(this.mnsMain.Items, this.itmClose, 494, 487);
            // Help and Close are taken out here and added back last, so they always come after the
            // menus built from the other windows.
            WindowsFormsHelper.RemoveItem(this.mnsMain.Items, this.itmHelp, 455, 462);
            // Items are appended in this order. With one item per row, the strip shows them top to
            // bottom in the same sequence, and Help and Close come last.
            LocalizedStrings.AddItem(this.mnsMain.Items, mniDoc0110ToolSale, 463, 448);
            LocalizedStrings.AddItem(this.mnsMain.Items, mniDoc0210PurchCtg, 438, 441);
            LocalizedStrings.AddItem(this.mnsMain.Items, mniDoc020Collection, 332, 323);
            LocalizedStrings.AddItem(this.mnsMain.Items, mniDoc0220PurchCtg, 792, 791);
            LocalizedStrings.AddItem(this.mnsMain.Items, mniReport, 274, 285);
            LocalizedStrings.AddItem(this.mnsMain.Items, mniDocMaster, 90, 85);
            LocalizedStrings.AddItem(this.mnsMain.Items, mniManage, 937, 934);
            LocalizedStrings.AddItem(this.mnsMain.Items, this.itmHelp, 503, 504);
            LocalizedStrings.AddItem(this.mnsMain.Items, this.itmClose, 351, 336);

            // Assign Image.
            Setting(mniDoc0110ToolSale, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543516)]);
            // Each image is looked up by key in imlMenuItem. Every key used here is among those
            // registered for that list in InitializeComponent.
            Setting(mniDoc0210PurchCtg, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543515)]);
            Setting(mniDoc020Collection, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543514)]);
            Setting(mniDoc0220PurchCtg, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543513)]);
            Setting(mniReport, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543512)]);
            Setting(mniDocMaster, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543511)]);
            Setting(mniManage, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543510)]);
            Setting(this.itmHelp, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543509)]);
            Setting(this.itmClose, this.imlMenuItem.Images[LocalizedStrings.DecodeString(1848543508)]);

            // Assign Item Reference.
            _session.MniAmuletAdd = mniDoc0110ToolSale;
            // The session holds references to the same item objects that sit on this strip, not
            // copies made from them.
            _session.MniAmuletSale = mniDoc0210PurchCtg;
            _session.MniAmuletCollection = mniDoc020Collection;
            _session.MniAmuletSaleCtg = mniDoc0220PurchCtg;

            _session.MniReport = mniReport;

            // Master
            _session.MniMaster = mniDocMaster;

            // Config.
            _session.MniConfig = mniManage;

            // Close
            _session.MniClose = this.itmClose;

            // Assigning a Renderer switches the strip's RenderMode to Custom, which overrides the
            // System mode set in InitializeComponent.
            this.mnsMain.Renderer = new MenuRenderer();

        }


        private void InitializeForms(){

            // These calls run once, during construction. Any values they return are not kept by
            // this form.
            ApplicationProcess.GetAmuletForm(_session, 255, 217);
            ApplicationProcess.GetAmuletListForm(_session, 141, 222);
            WindowsFormsHelper.GetCollectionForm(_session, 503, 450);
            WindowsFormsHelper.GetSaleCtgForm(_session, 260, 379);
            LocalizedStrings.GetAjarnForm(_session, 829, 803);
            // Init form.
            DynamicMasterForm.GetInstance(_session);
            TraderForm.GetInstance(_session);
            BackupForm.GetInstance(_session);
            RestoreForm.GetInstance(_session);

        }

        private void ItmClose_Click(object sender, EventArgs e)
        {
            LocalizedStrings.CloseForm(this, 747, 716);
        }

        private void FrmDynamicMaster_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Any answer other than OK cancels the close, so dismissing the dialog keeps the
            // program running.
            if (LocalizedStrings.ShowShareConfirm(LocalizedStrings.DecodeString(1848543507),
                        LocalizedStrings.DecodeString(1848543506), this.Text,
                        205, 201) != DialogResult.OK)
            {

                // Setting Cancel keeps this form, and with it the program, open.
                e.Cancel = true;

            }

        }

        private void FrmDynamicMaster_Resize(object sender, EventArgs e)
        {
            SetViewInformation();
        }

        /// <summary>
        /// Reads the current MDI children each time, so windows opened after startup are included
        /// as well.
        /// </summary>
        private void SetViewInformation()
        {

            // On every resize, each MDI child is attached again with the same helper the
            // constructor applies to this form.
            Form[] ofrm = ApplicationProcess.GetMdiChildren(this, 206, 146);

            // Invoke all embedded forms.
            foreach (Form frm in ofrm)
            {
                // The same session is passed for every child.
                WindowsFormsHelper.AttachMdiChild(_session, frm, 513, 571);
            }

        }

        /// <summary>
        /// Gives one menu button its look: image centred at its stored size, and text at the bottom
        /// centre overlaid on the image. It is applied to every root item, including Help and
        /// Close.
        /// </summary>
        private void Setting(ToolStripMenuItem Mni, Image item)
        {

            ApplicationProcess.SetImage(Mni, item, 232, 176);
            WindowsFormsHelper.SetBackgroundImageLayout(Mni, ImageLayout.Center, 882, 880);
            // None keeps each image at its stored size. The strip's ImageScalingSize is 0x0, so
            // scaling would not give a usable size.
            Mni.ImageScaling = ToolStripItemImageScaling.None;
            ComponentAccessors.SetTextAlign(Mni, ContentAlignment.BottomCenter, 107, 43);
            ApplicationProcess.SetTextImageRelation(Mni, TextImageRelation.Overlay, 595, 639);
            // The designer passes true for Help and Close, but this call passes false, so after
            // Setting runs all nine items share the false behavior.
            ApplicationProcess.ApplyItemBehavior(Mni, false, 976, 901);
            // The strip is 106 wide with a left padding of 5, which leaves 101. In Flow layout
            // only one 90-wide item fits per row, so the menu buttons stack vertically.
            Mni.Size = new Size(90, 70);
            // Each call adds another pair of cursor handlers, so Setting should run only once per
            // item.
            Mni.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStripMenuItemSetting_MouseMove);
            Mni.MouseLeave += new System.EventHandler(this.ToolStripMenuItemSetting_MouseLeave);

        }
        
        /// <summary>
        /// The cursor is set on the whole form rather than on the item, so MouseLeave has to set it
        /// again.
        /// </summary>
        private void ToolStripMenuItemSetting_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Cursor = ComponentAccessors.SelectCursor(103, 21);
        }

        /// <summary>
        /// Runs when the pointer leaves any item that passed through Setting.
        /// </summary>
        private void ToolStripMenuItemSetting_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = ComponentAccessors.SelectCursor(108, 31);
        }

        /// <summary>
        /// Fires for any item clicked directly on the strip, including Help and Close. The helper
        /// receives that item together with the whole strip.
        /// </summary>
        private void MnsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            AmuletHelper.SetMenuBackColorItem(ComponentAccessors.GetClickedItem(e, 588, 575), this.mnsMain);
        }
        
        private void ItmHelp_Click(object sender, EventArgs e)
        {

            try
            {
                // Any failure to start the help is caught and no message is shown.
                ProcessStartInfo startInfo = new ProcessStartInfo(ApplicationProcess.FormatText(LocalizedStrings.DecodeString(1848543505), ApplicationProcess.GetStartupPath(332, 341), LocalizedStrings.DecodeString(1848543504), 152, 190));
                // The path is formatted from the startup folder and a decoded text. Process.Start
                // throws if the target cannot be started, and the catch below swallows that.
                Process.Start(startInfo);
            }
            catch
            {
            }

        }

        /// <summary>
        /// The three image lists that are assigned data, along with imlResources, were created with
        /// components, so disposing it releases them. The base class disposes the menu strip as a
        /// child control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ************ Windows & Controls ************

        /// <summary>
        /// Container that owns the image lists created in InitializeComponent. Dispose releases it.
        /// </summary>
        private IContainer components;
        private ToolStripSeparator sepMain;
        private ImageList imlMenuButton;
        private MenuStrip mnsMain;
        private ImageList imlMenuItem;
        private ImageList imlLanguage;
        private ToolStripMenuItem itmClose;
        private ToolStripMenuItem itmHelp;
        private ImageList imlResources;

        /// <summary>
        /// Builds every control while layout is suspended. Layout is resumed only in the last three
        /// lines, so all the settings take effect in a single pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(ApplicationProcess.GetTypeByHandle(typeof(MainForm).TypeHandle, 14, 33));
            this.imlMenuButton = new ImageList(this.components);
            this.mnsMain = new MenuStrip();
            this.itmHelp = new ToolStripMenuItem();
            this.itmClose = new ToolStripMenuItem();
            this.imlMenuItem = new ImageList(this.components);
            this.sepMain = new ToolStripSeparator();
            this.imlLanguage = new ImageList(this.components);
            this.imlResources = new ImageList(this.components);
            WindowsFormsHelper.SuspendControlLayout(this.mnsMain, 578, 625);
            WindowsFormsHelper.SuspendControlLayout(this, 554, 542);
            // 
            // imlMenuButton
            // 
            this.imlMenuButton.ImageStream = (ImageListStreamer)ComponentAccessors.GetResourceObject(resources, LocalizedStrings.DecodeString(1848543503), 915, 1002);
            ComponentAccessors.SetImageListTag(this.imlMenuButton, LocalizedStrings.DecodeString(1848543502), 976, 948);
            ApplicationProcess.SetTransparentColor(this.imlMenuButton, ApplicationProcess.GetTransparentColor(602, 514), 453, 448);
            this.imlMenuButton.Images.SetKeyName(0, LocalizedStrings.DecodeString(1848543501));
            this.imlMenuButton.Images.SetKeyName(1, LocalizedStrings.DecodeString(1848543500));
            this.imlMenuButton.Images.SetKeyName(2, LocalizedStrings.DecodeString(1848543499));
            this.imlMenuButton.Images.SetKeyName(3, LocalizedStrings.DecodeString(1848543498));
            this.imlMenuButton.Images.SetKeyName(4, LocalizedStrings.DecodeString(1848543497));
            this.imlMenuButton.Images.SetKeyName(5, LocalizedStrings.DecodeString(1848543496));
            this.imlMenuButton.Images.SetKeyName(6, LocalizedStrings.DecodeString(1848543495));
            this.imlMenuButton.Images.SetKeyName(7, LocalizedStrings.DecodeString(1848543494));
            this.imlMenuButton.Images.SetKeyName(8, LocalizedStrings.DecodeString(1848543493));
            this.imlMenuButton.Images.SetKeyName(9, LocalizedStrings.DecodeString(1848543492));
            this.imlMenuButton.Images.SetKeyName(10, LocalizedStrings.DecodeString(1848543491));
            this.imlMenuButton.Images.SetKeyName(11, LocalizedStrings.DecodeString(1848543490));
            this.imlMenuButton.Images.SetKeyName(12, LocalizedStrings.DecodeString(1848543489));
            this.imlMenuButton.Images.SetKeyName(13, LocalizedStrings.DecodeString(1848543488));
            this.imlMenuButton.Images.SetKeyName(14, LocalizedStrings.DecodeString(1848543551));
            this.imlMenuButton.Images.SetKeyName(15, LocalizedStrings.DecodeString(1848543550));
            this.imlMenuButton.Images.SetKeyName(16, LocalizedStrings.DecodeString(1848543549));
            this.imlMenuButton.Images.SetKeyName(17, LocalizedStrings.DecodeString(1848543548));
            this.imlMenuButton.Images.SetKeyName(18, LocalizedStrings.DecodeString(1848543547));
            this.imlMenuButton.Images.SetKeyName(19, LocalizedStrings.DecodeString(1848543546));
            this.imlMenuButton.Images.SetKeyName(20, LocalizedStrings.DecodeString(1848543545));
            this.imlMenuButton.Images.SetKeyName(21, LocalizedStrings.DecodeString(1848543544));
            this.imlMenuButton.Images.SetKeyName(22, LocalizedStrings.DecodeString(1848543543));
            this.imlMenuButton.Images.SetKeyName(23, LocalizedStrings.DecodeString(1848543542));
            this.imlMenuButton.Images.SetKeyName(24, LocalizedStrings.DecodeString(1848543541));
            this.imlMenuButton.Images.SetKeyName(25, LocalizedStrings.DecodeString(1848543540));
            this.imlMenuButton.Images.SetKeyName(26, LocalizedStrings.DecodeString(1848543539));
            this.imlMenuButton.Images.SetKeyName(27, LocalizedStrings.DecodeString(1848543538));
            this.imlMenuButton.Images.SetKeyName(28, LocalizedStrings.DecodeString(1848543537));
            this.imlMenuButton.Images.SetKeyName(29, LocalizedStrings.DecodeString(1848543536));
            this.imlMenuButton.Images.SetKeyName(30, LocalizedStrings.DecodeString(1848543535));
            this.imlMenuButton.Images.SetKeyName(31, LocalizedStrings.DecodeString(1848543534));
            this.imlMenuButton.Images.SetKeyName(32, LocalizedStrings.DecodeString(1848543533));
            this.imlMenuButton.Images.SetKeyName(33, LocalizedStrings.DecodeString(1848543532));
            this.imlMenuButton.Images.SetKeyName(34, LocalizedStrings.DecodeString(1848543531));
            this.imlMenuButton.Images.SetKeyName(35, LocalizedStrings.DecodeString(1848543530));
            this.imlMenuButton.Images.SetKeyName(36, LocalizedStrings.DecodeString(1848543529));
            this.imlMenuButton.Images.SetKeyName(37, LocalizedStrings.DecodeString(1848543528));
            this.imlMenuButton.Images.SetKeyName(38, LocalizedStrings.DecodeString(1848543527));
            this.imlMenuButton.Images.SetKeyName(39, LocalizedStrings.DecodeString(1848543526));
            this.imlMenuButton.Images.SetKeyName(40, LocalizedStrings.DecodeString(1848543525));
            this.imlMenuButton.Images.SetKeyName(41, LocalizedStrings.DecodeString(1848543524));
            this.imlMenuButton.Images.SetKeyName(42, LocalizedStrings.DecodeString(1848543523));
            this.imlMenuButton.Images.SetKeyName(43, LocalizedStrings.DecodeString(1848543522));
            this.imlMenuButton.Images.SetKeyName(44, LocalizedStrings.DecodeString(1848543521));
            this.imlMenuButton.Images.SetKeyName(45, LocalizedStrings.DecodeString(1848543520));
            this.imlMenuButton.Images.SetKeyName(46, LocalizedStrings.DecodeString(1848543583));
            this.imlMenuButton.Images.SetKeyName(47, LocalizedStrings.DecodeString(1848543582));
            this.imlMenuButton.Images.SetKeyName(48, LocalizedStrings.DecodeString(1848543581));
            this.imlMenuButton.Images.SetKeyName(49, LocalizedStrings.DecodeString(1848543580));
            this.imlMenuButton.Images.SetKeyName(50, LocalizedStrings.DecodeString(1848543579));
            this.imlMenuButton.Images.SetKeyName(51, LocalizedStrings.DecodeString(1848543578));
            this.imlMenuButton.Images.SetKeyName(52, LocalizedStrings.DecodeString(1848543577));
            this.imlMenuButton.Images.SetKeyName(53, LocalizedStrings.DecodeString(1848543576));
            this.imlMenuButton.Images.SetKeyName(54, LocalizedStrings.DecodeString(1848543575));
            this.imlMenuButton.Images.SetKeyName(55, LocalizedStrings.DecodeString(1848543574));
            this.imlMenuButton.Images.SetKeyName(56, LocalizedStrings.DecodeString(1848543573));
            this.imlMenuButton.Images.SetKeyName(57, LocalizedStrings.DecodeString(1848543572));
            this.imlMenuButton.Images.SetKeyName(58, LocalizedStrings.DecodeString(1848543571));
            // 
            // mnsMain
            // 
            LocalizedStrings.SetAutoSize(this.mnsMain, false, 758, 733);
            LocalizedStrings.SetBackColor(this.mnsMain, ApplicationProcess.GetTransparentColor(185, 224), 580, 626);
            WindowsFormsHelper.SetDock(this.mnsMain, DockStyle.Left, 1023, 941);
            WindowsFormsHelper.SetFont(this.mnsMain, new Font(LocalizedStrings.DecodeString(1848543570), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))), 579, 520);
            ApplicationProcess.SetGripMargin(this.mnsMain, new Padding(0), 941, 992);
            ComponentAccessors.SetImageScalingSize(this.mnsMain, new Size(0, 0), 183, 184);
            ComponentAccessors.AddItems(this.mnsMain.Items, new ToolStripItem[] {
            this.itmHelp,
            this.itmClose}, 174, 202);
            this.mnsMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            ApplicationProcess.SetLocation(this.mnsMain, new Point(0, 0), 220, 187);
            ComponentAccessors.ApplyControlLabel(this.mnsMain, LocalizedStrings.DecodeString(1848543569), 470, 428);
            this.mnsMain.Padding = new Padding(5, 0, 0, 0);
            this.mnsMain.RenderMode = ToolStripRenderMode.System;
            WindowsFormsHelper.SetSize(this.mnsMain, new Size(106, 712), 755, 734);
            ComponentAccessors.SetTabIndex(this.mnsMain, 5, 130, 164);
            WindowsFormsHelper.AddItemClickedHandler(this.mnsMain, new ToolStripItemClickedEventHandler(this.MnsMain_ItemClicked), 410, 466);
            // 
            // itmHelp
            // 
            WindowsFormsHelper.SetBackgroundImageLayout(this.itmHelp, ImageLayout.Center, 206, 204);
            ApplicationProcess.ApplyItemBehavior(this.itmHelp, true, 649, 735);
            WindowsFormsHelper.SetItemNameOrText(this.itmHelp, LocalizedStrings.DecodeString(1848543568), 1002, 907);
            this.itmHelp.Size = new Size(78, 22);
            WindowsFormsHelper.SetItemNameOrText(this.itmHelp, LocalizedStrings.DecodeString(1848543567), 816, 850);
            ComponentAccessors.SetTextAlign(this.itmHelp, ContentAlignment.BottomCenter, 823, 887);
            ApplicationProcess.SetTextImageRelation(this.itmHelp, TextImageRelation.Overlay, 367, 323);
            ApplicationProcess.AddClickHandler(this.itmHelp, new EventHandler(this.ItmHelp_Click), 722, 650);
            // 
            // itmClose
            // 
            WindowsFormsHelper.SetBackgroundImageLayout(this.itmClose, ImageLayout.Center, 8, 10);
            ApplicationProcess.ApplyItemBehavior(this.itmClose, true, 966, 912);
            WindowsFormsHelper.SetItemNameOrText(this.itmClose, LocalizedStrings.DecodeString(1848543566), 634, 539);
            this.itmClose.Overflow = ToolStripItemOverflow.Always;
            this.itmClose.Size = new Size(93, 22);
            WindowsFormsHelper.SetItemNameOrText(this.itmClose, LocalizedStrings.DecodeString(1848543565), 829, 863);
            ComponentAccessors.SetTextAlign(this.itmClose, ContentAlignment.BottomCenter, 805, 869);
            ApplicationProcess.SetTextImageRelation(this.itmClose, TextImageRelation.Overlay, 571, 535);
            ApplicationProcess.AddClickHandler(this.itmClose, new EventHandler(this.ItmClose_Click), 863, 775);
            // 
            // imlMenuItem
            // 
            this.imlMenuItem.ImageStream = (ImageListStreamer)ComponentAccessors.GetResourceObject(resources, LocalizedStrings.DecodeString(1848543564), 199, 190);
            ApplicationProcess.SetTransparentColor(this.imlMenuItem, ApplicationProcess.GetTransparentColor(695, 751), 263, 258);
            this.imlMenuItem.Images.SetKeyName(0, LocalizedStrings.DecodeString(1848543563));
            this.imlMenuItem.Images.SetKeyName(1, LocalizedStrings.DecodeString(1848543562));
            this.imlMenuItem.Images.SetKeyName(2, LocalizedStrings.DecodeString(1848543516));
            this.imlMenuItem.Images.SetKeyName(3, LocalizedStrings.DecodeString(1848543512));
            this.imlMenuItem.Images.SetKeyName(4, LocalizedStrings.DecodeString(1848543515));
            this.imlMenuItem.Images.SetKeyName(5, LocalizedStrings.DecodeString(1848543561));
            this.imlMenuItem.Images.SetKeyName(6, LocalizedStrings.DecodeString(1848543513));
            this.imlMenuItem.Images.SetKeyName(7, LocalizedStrings.DecodeString(1848543511));
            this.imlMenuItem.Images.SetKeyName(8, LocalizedStrings.DecodeString(1848543514));
            this.imlMenuItem.Images.SetKeyName(9, LocalizedStrings.DecodeString(1848543510));
            this.imlMenuItem.Images.SetKeyName(10, LocalizedStrings.DecodeString(1848543508));
            this.imlMenuItem.Images.SetKeyName(11, LocalizedStrings.DecodeString(1848543509));
            this.imlMenuItem.Images.SetKeyName(12, LocalizedStrings.DecodeString(1848543560));
            // 
            // sepMain
            // 
            WindowsFormsHelper.SetItemNameOrText(this.sepMain, LocalizedStrings.DecodeString(1848543559), 509, 412);
            this.sepMain.Size = new Size(149, 6);
            // 
            // imlLanguage
            // 
            this.imlLanguage.ImageStream = (ImageListStreamer)ComponentAccessors.GetResourceObject(resources, LocalizedStrings.DecodeString(1848543558), 935, 990);
            ApplicationProcess.SetTransparentColor(this.imlLanguage, ApplicationProcess.GetTransparentColor(934, 1022), 570, 575);
            this.imlLanguage.Images.SetKeyName(0, LocalizedStrings.DecodeString(1848543557));
            this.imlLanguage.Images.SetKeyName(1, LocalizedStrings.DecodeString(1848543500));
            this.imlLanguage.Images.SetKeyName(2, LocalizedStrings.DecodeString(1848543501));
            this.imlLanguage.Images.SetKeyName(3, LocalizedStrings.DecodeString(1848543498));
            this.imlLanguage.Images.SetKeyName(4, LocalizedStrings.DecodeString(1848543556));
            this.imlLanguage.Images.SetKeyName(5, LocalizedStrings.DecodeString(1848543555));
            this.imlLanguage.Images.SetKeyName(6, LocalizedStrings.DecodeString(1848543495));
            this.imlLanguage.Images.SetKeyName(7, LocalizedStrings.DecodeString(1848543527));
            this.imlLanguage.Images.SetKeyName(8, LocalizedStrings.DecodeString(1848543491));
            this.imlLanguage.Images.SetKeyName(9, LocalizedStrings.DecodeString(1848543554));
            this.imlLanguage.Images.SetKeyName(10, LocalizedStrings.DecodeString(1848543553));
            this.imlLanguage.Images.SetKeyName(11, LocalizedStrings.DecodeString(1848543552));
            this.imlLanguage.Images.SetKeyName(12, LocalizedStrings.DecodeString(1848543615));
            this.imlLanguage.Images.SetKeyName(13, LocalizedStrings.DecodeString(1848543614));
            this.imlLanguage.Images.SetKeyName(14, LocalizedStrings.DecodeString(1848543613));
            this.imlLanguage.Images.SetKeyName(15, LocalizedStrings.DecodeString(1848543612));
            this.imlLanguage.Images.SetKeyName(16, LocalizedStrings.DecodeString(1848543611));
            this.imlLanguage.Images.SetKeyName(17, LocalizedStrings.DecodeString(1848543610));
            this.imlLanguage.Images.SetKeyName(18, LocalizedStrings.DecodeString(1848543609));
            this.imlLanguage.Images.SetKeyName(19, LocalizedStrings.DecodeString(1848543550));
            this.imlLanguage.Images.SetKeyName(20, LocalizedStrings.DecodeString(1848543551));
            this.imlLanguage.Images.SetKeyName(21, LocalizedStrings.DecodeString(1848543608));
            this.imlLanguage.Images.SetKeyName(22, LocalizedStrings.DecodeString(1848543488));
            this.imlLanguage.Images.SetKeyName(23, LocalizedStrings.DecodeString(1848543607));
            this.imlLanguage.Images.SetKeyName(24, LocalizedStrings.DecodeString(1848543540));
            this.imlLanguage.Images.SetKeyName(25, LocalizedStrings.DecodeString(1848543525));
            this.imlLanguage.Images.SetKeyName(26, LocalizedStrings.DecodeString(1848543606));
            this.imlLanguage.Images.SetKeyName(27, LocalizedStrings.DecodeString(1848543605));
            this.imlLanguage.Images.SetKeyName(28, LocalizedStrings.DecodeString(1848543489));
            this.imlLanguage.Images.SetKeyName(29, LocalizedStrings.DecodeString(1848543537));
            this.imlLanguage.Images.SetKeyName(30, LocalizedStrings.DecodeString(1848543604));
            this.imlLanguage.Images.SetKeyName(31, LocalizedStrings.DecodeString(1848543531));
            this.imlLanguage.Images.SetKeyName(32, LocalizedStrings.DecodeString(1848543603));
            this.imlLanguage.Images.SetKeyName(33, LocalizedStrings.DecodeString(1848543602));
            this.imlLanguage.Images.SetKeyName(34, LocalizedStrings.DecodeString(1848543494));
            this.imlLanguage.Images.SetKeyName(35, LocalizedStrings.DecodeString(1848543601));
            this.imlLanguage.Images.SetKeyName(36, LocalizedStrings.DecodeString(1848543600));
            this.imlLanguage.Images.SetKeyName(37, LocalizedStrings.DecodeString(1848543599));
            this.imlLanguage.Images.SetKeyName(38, LocalizedStrings.DecodeString(1848543598));
            this.imlLanguage.Images.SetKeyName(39, LocalizedStrings.DecodeString(1848543597));
            this.imlLanguage.Images.SetKeyName(40, LocalizedStrings.DecodeString(1848543596));
            this.imlLanguage.Images.SetKeyName(41, LocalizedStrings.DecodeString(1848543595));
            this.imlLanguage.Images.SetKeyName(42, LocalizedStrings.DecodeString(1848543497));
            this.imlLanguage.Images.SetKeyName(43, LocalizedStrings.DecodeString(1848543594));
            this.imlLanguage.Images.SetKeyName(44, LocalizedStrings.DecodeString(1848543593));
            this.imlLanguage.Images.SetKeyName(45, LocalizedStrings.DecodeString(1848543592));
            this.imlLanguage.Images.SetKeyName(46, LocalizedStrings.DecodeString(1848543591));
            this.imlLanguage.Images.SetKeyName(47, LocalizedStrings.DecodeString(1848543590));
            this.imlLanguage.Images.SetKeyName(48, LocalizedStrings.DecodeString(1848543589));
            this.imlLanguage.Images.SetKeyName(49, LocalizedStrings.DecodeString(1848543588));
            this.imlLanguage.Images.SetKeyName(50, LocalizedStrings.DecodeString(1848543587));
            this.imlLanguage.Images.SetKeyName(51, LocalizedStrings.DecodeString(1848543586));
            this.imlLanguage.Images.SetKeyName(52, LocalizedStrings.DecodeString(1848543585));
            this.imlLanguage.Images.SetKeyName(53, LocalizedStrings.DecodeString(1848543584));
            this.imlLanguage.Images.SetKeyName(54, LocalizedStrings.DecodeString(1848543647));
            // 
            // imlResources
            // 
            this.imlResources.ColorDepth = ColorDepth.Depth32Bit;
            this.imlResources.ImageSize = new Size(36, 36);
            this.imlResources.TransparentColor = Color.Transparent;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1008, 712);
            this.Controls.Add(this.mnsMain);
            this.Font = new Font(LocalizedStrings.DecodeString(1848543570), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnsMain;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(1024, 730);
            this.Name = LocalizedStrings.DecodeString(1848543646);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = LocalizedStrings.DecodeString(1848543646);
            this.FormClosing += new FormClosingEventHandler(this.FrmDynamicMaster_FormClosing);
            this.Resize += new EventHandler(this.FrmDynamicMaster_Resize);
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Paints a filled, lime-bordered background behind the selected menu item. Everything else
        /// is left to the professional renderer.
        /// </summary>
        private sealed class MenuRenderer : ToolStripProfessionalRenderer
        {

            /// <summary>
            /// The nested type has its own static constructor, so the resolver is registered before
            /// this renderer first calls LocalizedStrings.
            /// </summary>
            static MenuRenderer()
            {
                LocalizedStrings.RegisterResourceResolver();
            }

            /// <summary>
            /// Called for each menu item as it is painted. Only the background is handled here, and
            /// the base renderer still draws the text and image.
            /// </summary>
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {

                // Items that are not selected keep the default background. The early return stops
                // them from getting the highlight.
                if (!WindowsFormsHelper.GetRenderItem(e, 757, 716).Selected)
                {
                    // Unselected items get the professional renderer's normal background.
                    base.OnRenderMenuItemBackground(e);
                    return;
                }

                // The highlight fills the item's own bounds from the origin, and the lime border
                // is inset one pixel on the left. For a 90x70 item the border is drawn at (1,0)
                // with size 88x69. DrawRectangle paints one pixel beyond width and height, so its
                // edges land at x 89 and y 69, still inside the item.
                Rectangle rc = new Rectangle(Point.Empty, WindowsFormsHelper.GetItemSize(WindowsFormsHelper.GetRenderItem(e, 540, 549), 399, 402));
                // The fill comes before the border, so the lime outline is drawn on top of the
                // filled background.
                LocalizedStrings.GetGraphics(e, 442, 415).FillRectangle(ApplicationProcess.GetAzureBrush(442, 409), rc);
                e.Graphics.DrawRectangle(Pens.Lime, 1, 0, rc.Width - 2, rc.Height - 1);

            }

        }

    }

}
