/*
 * Handles the collection form's paging, filter and refresh events, and opens order details from
 * fifteen order-number labels. The paging handlers move the nullable page number pageNo and then
 * redisplay. Filter changes and the refresh button rebuild the records and page list from page 1,
 * and the isBinding flag suppresses these reloads. The static constructor registers a
 * resource-resolve handler on the current AppDomain once. That handler reads a named embedded
 * resource, XORs and inflates it into an assembly, caches the assembly and its resource names in
 * AppDomain data, and returns it when the requested name is among them. The remaining static
 * helpers each make one property access or call on a Windows Forms or data object, choosing the
 * member by XORing two integer keys.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using System.Collections.Generic;
using SolnoVan.Common;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
    public partial class CollectionForm : Form
    {
        private void PreviousPage_Click(
      object sender,
      EventArgs e)
        {
            int? hy;
            // GetValueOrDefault turns a null pageNo into 0, so a missing page fails the
            // greater-than-one test and the click does nothing, just as it does on page 1.
            if (this.pageNo.GetValueOrDefault() > 1 & this.pageNo.HasValue)
            {
                hy = this.pageNo;
                // hy always has a value here because the test above passed, so from page 3 this
                // sets pageNo to 2.
                this.pageNo = hy.HasValue ? new int?(hy.GetValueOrDefault() - 1) : new int?();
                // DisplayPage and then UpdateStatus follow every page change, here and in the other handlers, always in
                // this order.
                this.DisplayPage();
                this.UpdateStatus();
            }
        }

        private void NextPage_Click(
      object sender,
      EventArgs e)
        {
            int? hy;
            // Steps forward only while both the current page pageNo and the limit ia are set and pageNo is
            // below ia, so paging stops at ia.
            if (this.pageNo.GetValueOrDefault() < this.ia.GetValueOrDefault() && this.pageNo.HasValue & this.ia.HasValue)
            {
                hy = this.pageNo;
                // With pageNo 4 and ia 5 this gives 5, and the next click then fails the pageNo <
                // ia test and leaves the page alone.
                this.pageNo = hy.HasValue ? new int?(hy.GetValueOrDefault() + 1) : new int?();
                this.DisplayPage();
                this.UpdateStatus();
            }
        }

        /// <summary>
        /// The four filter handlers behave identically and differ only in which control raises
        /// them.
        /// </summary>
        private void FilterFirst_Changed(
     object sender,
     EventArgs e)
        {
            this.ReloadFromFirstPage();
        }

        private void FilterSecond_Changed(
              object sender,
              EventArgs e)
        {
            this.ReloadFromFirstPage();
        }

        private void FilterThird_Changed(
              object sender,
              EventArgs e)
        {
            this.ReloadFromFirstPage();
        }

        private void FilterFourth_Changed(
              object sender,
              EventArgs e)
        {
            this.ReloadFromFirstPage();
        }

        private void PageSelector_SelectedIndexChanged(
      object sender,
      EventArgs e)
        {
            // Selector changes are ignored while isBinding is set.
            if (!this.isBinding)
            {
                // The page number comes straight from the selected entry of comboBox3, so unlike
                // the two buttons there is no bound check against 1 or ia here.
                this.pageNo = new int?(TradeHistosyForm.ToInt32(TradeHistosyForm.GetSelectedValue(this.comboBox3, 456, 405), 762, 683));
                this.DisplayPage();
                this.UpdateStatus();
            }
        }

        /// <summary>
        /// Every filter change returns to page 1 before LoadRecords and LoadPageList run. Nothing
        /// happens while isBinding is set.
        /// </summary>
        private void ReloadFromFirstPage()
        {
            if (!this.isBinding)
            {
                // pageNo is reset before the data is reloaded, so the following DisplayPage shows
                // the first page of the new result rather than the old page number.
                this.pageNo = new int?(1);
                this.LoadRecords();
                this.LoadPageList();
                this.DisplayPage();
                this.UpdateStatus();
            }
        }

        private void LabelGd_Click(
      object sender,
      EventArgs e)
        {
            // Each slot's button handler passes that slot's order-number label through
            // AmuletSaveAllDialog.GetControlText to ImgBtnOrderDetails. Only the label and the key pair differ
            // from one handler to the next.
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo00, 297, 256));
        }

        private void LabelGh_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo04, 101, 76));
        }

        private void LabelGg_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo03, 17, 56));
        }

        private void LabelGf_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo02, 153, 176));
        }

        private void LabelGe_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo01, 299, 258));
        }

        private void LabelGr_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo14, 115, 90));
        }

        private void LabelGl_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo08, 161, 136));
        }

        private void LabelGk_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo07, 890, 851));
        }

        private void LabelGj_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo06, 337, 376));
        }

        private void LabelGi_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo05, 234, 195));
        }

        private void LabelGq_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo13, 661, 700));
        }

        private void LabelGp_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo12, 219, 242));
        }

        private void LabelGo_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo11, 1011, 986));
        }

        private void LabelGn_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo10, 108, 69));
        }

        private void LabelGm_Click(
      object sender,
      EventArgs e)
        {
            this.ImgBtnOrderDetails(AmuletSaveAllDialog.GetControlText(this.lblOrderNo09, 975, 998));
        }

        private void RefreshAll_Click(
              object sender,
              EventArgs e)
        {
            // Unlike the filter handlers, this does not check isBinding. It also runs
            // InitializeState and LoadFilterLists before the same reload sequence.
            this.pageNo = new int?(1);
            // InitializeState and LoadFilterLists run before LoadRecords, so records are reloaded
            // after the filter lists have been rebuilt.
            this.InitializeState();
            this.LoadFilterLists();
            this.LoadRecords();
            this.LoadPageList();
            this.DisplayPage();
            this.UpdateStatus();
        }

        /// <summary>
        /// Answers resource lookups for the AppDomain. On the first call it unpacks the embedded
        /// assembly and records its resource names. It returns that assembly only when args.Name is
        /// one of those names, and null otherwise so the lookup continues elsewhere.
        /// </summary>
        internal static System.Reflection.Assembly ResolveResource(
      object sender,
      ResolveEventArgs args)
        {
            // The looked-up string serves both as the embedded resource name and as the AppDomain
            // data key under which the loaded assembly is cached.
            string resourceName = TradeHistosyForm.LookupString(182639990);
            string assemblyKey = resourceName;
            // A second key, built from the same string and the character '1', names the AppDomain
            // slot that holds the resource-name dictionary.
            string namesKey = SaleDialog.FormatOrConcat(assemblyKey, (object)'1', 765, 699);
            AppDomain domain = global::Ⴗ.Ⴀ.GetCurrentDomain(847, 859);
            Assembly assembly;
            // The name dictionary also marks whether loading already happened: null means this is
            // the first call in this domain.
            Dictionary<string, string> names = (Dictionary<string, string>)AwardDialog.GetDomainData(domain, namesKey, 504, 453);
            if (names == null)
            {
                names = new Dictionary<string, string>();
                // The dictionary is stored before the resource is read. If the resource stream is
                // null, later calls take the else branch, find an empty dictionary and also return
                // null, so no retry occurs.
                SaleCtgForm.SetDomainData(domain, namesKey, names, 169, 220);
                Assembly owner = AmuletForm.GetExecutingAssembly(955, 1000);
                Stream resourceStream = AmuletSaveAllDialog.GetResourceStream(owner, resourceName, 113, 11);
                if (resourceStream == null)
                    return null;
                // The first byte of the resource is a key and the rest is the payload, so the
                // buffer is one byte shorter than the stream.
                byte[] buffer = new byte[resourceStream.Length - 1L];
                int key = SaleDialog.ReadByte(resourceStream, 417, 445);
                AmuletWindowMenuForm.ReadStream(resourceStream, buffer, 0, buffer.Length, 784, 793);
                for (int index = 0; index < buffer.Length; ++index)
                    buffer[index] ^= (byte)(index + key & 255);
                MemoryStream memoryStream = new MemoryStream();
                // The XORed bytes are a raw deflate stream. leaveOpen is true, so disposing the
                // DeflateStream leaves the inner buffer stream open.
                using (DeflateStream deflateStream = new DeflateStream((Stream)new MemoryStream(buffer), CompressionMode.Decompress, true))
                {
                    byte[] buffer1 = new byte[1024];
                    int count;
                    // The decompressed data is copied in 1024-byte chunks until a read returns 0.
                    while ((count = AmuletWindowMenuForm.ReadStream(deflateStream, buffer1, 0, buffer1.Length, 939, 929)) > 0)
                        global::Ⴗ.Ⴀ.WriteStream(memoryStream, buffer1, 0, count, 290, 334);
                }
                // The inflated bytes are loaded as an assembly with the executing assembly's
                // evidence.
                assembly = AmuletWindowMenuForm.LoadAssembly(AmuletWindowMenuForm.GetStreamBytes(memoryStream, 672, 740), null, TradeHistosyForm.GetEvidence(owner, 720, 718), 287, 352);
                // The assembly is cached under assemblyKey so later calls read it back in the else
                // branch instead of unpacking it again.
                domain.SetData(assemblyKey, (object)assembly);
                string[] manifestResourceNames = assembly.GetManifestResourceNames();
                // Every manifest resource name of the loaded assembly is stored as both key and
                // value, so the dictionary works as a set of names this handler answers for.
                for (int index = 0; index < manifestResourceNames.Length; ++index)
                {
                    string str2 = manifestResourceNames[index];
                    names[str2] = str2;
                }
            }
            else
            {
                assembly = (Assembly)domain.GetData(assemblyKey);
            }
            // Only names found in the loaded assembly get it back. Any other request yields null,
            // leaving it to other handlers or the default lookup.
            if (names.ContainsKey(args.Name))
                return assembly;
            return (Assembly)null;
        }

        /// <summary>
        /// Runs once before the type is first used, so the resolver is registered without an
        /// explicit call.
        /// </summary>
        static CollectionForm()
        {
          CollectionForm.RegisterResourceResolver();
        }

        /// <summary>
        /// Like every helper below, this chooses its action from key2 ^ key1. With key1 3 and key2
        /// 10 the XOR is 9 and Panel1 is returned, while a result of 10 returns Panel2. A pair
        /// whose XOR matches no case keeps the loop running without returning, so callers must pass
        /// a listed pair.
        /// </summary>
        internal static SplitterPanel GetSplitterPanel(
      SplitContainer container,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 9:
                        return container.Panel1;
                    case 10:
                        return container.Panel2;
                }
            }
        }

        /// <summary>
        /// Sets FormattingEnabled only when the keys XOR to 41.
        /// </summary>
        internal static void SetFormattingEnabled(
      System.Windows.Forms.ListControl control,
      bool value,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 41:
                        control.FormattingEnabled = value;
                        return;
                }
            }
        }

        /// <summary>
        /// An XOR of 65 sets the combo box width and 66 the text box width. For example, key1 64
        /// with key2 2 gives 66.
        /// </summary>
        internal static void SetDateFilterWidth(
      SolnoVan.Sky.DateFilterControl control,
      int value,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 65:
                        control.ComboBoxWidth = value;
                        return;
                    case 66:
                        control.TextBoxWidth = value;
                        return;
                }
            }
        }

        /// <summary>
        /// XOR values 5 to 8 select, in order, the from-date null text, from-date text, to-date
        /// null text and to-date text.
        /// </summary>
        internal static void SetDateFilterText(
      SolnoVan.Sky.DateFilterControl control,
      string value,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 5:
                        control.FromDateNullText = value;
                        return;
                    case 6:
                        control.FromDateText = value;
                        return;
                    case 7:
                        control.ToDateNullText = value;
                        return;
                    case 8:
                        control.ToDateText = value;
                        return;
                }
            }
        }

        /// <summary>
        /// Adds the whole column array in one AddRange call when the keys XOR to 11.
        /// </summary>
        internal static void AddColumnRange(
      DataGridViewColumnCollection columns,
      DataGridViewColumn[] range,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 11:
                        columns.AddRange(range);
                        return;
                }
            }
        }

        /// <summary>
        /// Sets the column's auto-size mode when the keys XOR to 6.
        /// </summary>
        internal static void SetAutoSizeMode(
      DataGridViewColumn column,
      DataGridViewAutoSizeColumnMode mode,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 6:
                        column.AutoSizeMode = mode;
                        return;
                }
            }
        }

        /// <summary>
        /// An XOR of 49 returns Clone, which copies only the schema with no rows. An XOR of 50
        /// returns Copy, which copies the schema and the data.
        /// </summary>
        internal static System.Data.DataSet CopyDataSet(
      System.Data.DataSet dataSet,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 49:
                        return dataSet.Clone();
                    case 50:
                        return dataSet.Copy();
                }
            }
        }

        /// <summary>
        /// Returns the tool strip item's text when the keys XOR to 118.
        /// </summary>
        internal static string GetItemText(
      System.Windows.Forms.ToolStripItem item,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 118:
                        return item.Text;
                }
            }
        }

        /// <summary>
        /// Returns the image list's image collection when the keys XOR to 19.
        /// </summary>
        internal static System.Windows.Forms.ImageList.ImageCollection GetImages(
      System.Windows.Forms.ImageList imageList,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 19:
                        return imageList.Images;
                }
            }
        }

        /// <summary>
        /// Passes name to OleAmuletManager.GetInstance when the keys XOR to 20.
        /// </summary>
        internal static OleAmuletManager GetManagerInstance(
      string name,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 20:
                        return OleAmuletManager.GetInstance(name);
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it with that result. This happens
        /// when the keys XOR to 122.
        /// </summary>
        internal static void SetDialogResult(
      System.Windows.Forms.Form form,
      System.Windows.Forms.DialogResult result,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 122:
                        form.DialogResult = result;
                        return;
                }
            }
        }

        /// <summary>
        /// Returns the list view's item collection when the keys XOR to 85.
        /// </summary>
        internal static System.Windows.Forms.ListView.ListViewItemCollection GetListViewItems(
      System.Windows.Forms.ListView listView,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 85:
                        return listView.Items;
                }
            }
        }

        /// <summary>
        /// An XOR of 60 returns the row index and 61 the column index of the cell event.
        /// </summary>
        internal static int GetCellIndex(
      System.Windows.Forms.DataGridViewCellEventArgs args,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 60:
                        return args.RowIndex;
                    case 61:
                        return args.ColumnIndex;
                }
            }
        }

        /// <summary>
        /// Subscribes with +=, so calling it twice with the same handler makes the handler run
        /// twice per change. It acts when the keys XOR to 118.
        /// </summary>
        internal static void AddSelectedIndexChanged(
      ComboBox comboBox,
      EventHandler handler,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 118:
                        comboBox.SelectedIndexChanged += handler;
                        return;
                }
            }
        }

        /// <summary>
        /// Forwards name and value to OleManagerHelper.GetSecImageData when the keys XOR to 69.
        /// </summary>
        internal static System.Data.DataSet GetSecImageData(
      string name,
      object value,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 69:
                        return OleManagerHelper.GetSecImageData(name, value);
                }
            }
        }

        /// <summary>
        /// Renames the data column when the keys XOR to 5.
        /// </summary>
        internal static void SetColumnName(
      DataColumn column,
      string name,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 5:
                        column.ColumnName = name;
                        return;
                }
            }
        }

        /// <summary>
        /// DataView.ToTable builds a new table holding the rows and order currently visible through
        /// the view. This helper calls it when the keys XOR to 43.
        /// </summary>
        internal static System.Data.DataTable ToTable(
      System.Data.DataView view,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 43:
                        return view.ToTable();
                }
            }
        }

        /// <summary>
        /// Reading Length on a stream that cannot seek throws NotSupportedException. This helper
        /// reads it when the keys XOR to 21.
        /// </summary>
        internal static long GetStreamLength(
      System.IO.Stream stream,
      int key1,
      int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 21:
                        return stream.Length;
                }
            }
        }

        /// <summary>
        /// Set only inside the lock in RegisterResourceResolver, and read there both before and
        /// after taking the lock.
        /// </summary>
        private static bool resolverRegistered;

        /// <summary>
        /// The flag resolverRegistered is checked twice. The outer test skips the lock once registration is done.
        /// The inner test inside the lock keeps two threads from both subscribing, which would add
        /// the handler twice.
        /// </summary>
        internal static void RegisterResourceResolver()
        {
            if (CollectionForm.resolverRegistered)
                return;
            // The lock is taken on the CollectionForm type object, so any other code locking on
            // that type waits here too.
            lock (typeof(CollectionForm))
            {
                if (!CollectionForm.resolverRegistered)
                {
                    CollectionForm.resolverRegistered = true;
                    // The handler goes on AppDomain.CurrentDomain, so it answers resource lookups
                    // for the whole domain, not just this form.
                    AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(CollectionForm.ResolveResource);
                }
            }
        }
    }
}
