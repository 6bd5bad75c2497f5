using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using SolnoVan.Data;
using SolnoVan.Util;
using SolnoVan.Manager;
using SolnoVan.AppClient;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
	public partial class AmuletForm : Form
	{
		#region Methods
		private void btnOpenAmulet_Click(object sender, EventArgs e)
		{
			OpenAmulet();
		}

		private void btnOpenAmuletFromSearch_Click(object sender, EventArgs e)
		{
			OpenAmuletFromSearch();
		}

		/// <summary>
		/// Loads the amulet chosen by the user
		/// </summary>
		private void OpenAmulet()
		{
			int amuletID;

			try
			{
				amuletID = AmuletShowDialog.ႳႨ(this.nv, 486, 504);
				// Zero or a negative ID means no card was picked, and the current card is left
				// untouched.
				if (amuletID > 0)
				{
					// The new card loads only when ႭႠ() returns false.
					if (this.ႭႠ() == false)
					{
						this.ႰႭ();
						this.oa = amuletID;
						// oe is true only while the load steps run and is reset right after them.
						this.oe = true;
						this.ႭႭ();
						this.ႰႤ();
						this.Ⴀ(false);
						this.oe = false;
					}
				}
			}
			catch (Exception ex)
			{
				ShareMessageDialog.Show(MessageSystem.FailToReadHeader,MessageSystem.FailToRead, null,ex,AmuletSaveAllDialog.Ⴗ(this, 333, 356), TradeHistosyForm.ႰႥ(182640371));
			}
		}


		/// <summary>
		/// Loads the amulet chosen by the user
		/// </summary>
		private void OpenAmuletFromSearch()
		{
			int amuletID;

			try
			{
				amuletID = AmuletShowDialog.ႳႨ(this.nv, 768, 799);
				if (amuletID > 0)
				{
					// The same checks and load order as OpenAmulet apply. Only the dialog
					// arguments and the error code differ.
					if (this.ႭႠ() == false)
					{
						this.ႰႭ();
						this.oa = amuletID;
						this.oe = true;
						this.ႭႭ();
						this.ႰႤ();
						this.Ⴀ(false);
						this.oe = false;
					}
				}
			}
			catch (Exception ex)
			{
				ShareMessageDialog.Show(MessageSystem.FailToReadHeader,MessageSystem.FailToRead, null,ex,AmuletSaveAllDialog.Ⴗ(this, 1017, 976), TradeHistosyForm.ႰႥ(182640370));
			}
		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Shows the save all confirmation and activates the saved amulet.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaveAll_Click(object sender, EventArgs e)
		{
			// The view state read into isValidView is restored when the summary is cancelled, so
			// it must be read before Ⴀ(false) is applied below.
			bool	isSuccess;
			bool	isValidView;
			DataSet dtsAmulet;
			
			if (this.ႭႤ() == false)
			{
				return;
			}

			this.ႭႰ();
			this.ႰႥ();
			isValidView = this.Ⴀ();
			isSuccess = false;
			this.Ⴀ(false);
			dtsAmulet = CollectionForm.ႭႰ(this.rl, 565, 519);

			if (this.nt.ShowDialog(dtsAmulet,
				AmuletSaveAllDialog.Ⴗ(this.rs, 99, 74),
				AmuletListForm.ႳႥ(this.ႷႨ(this.ph, 996, 977), this.ႷႨ(this.ph, 475, 495), 147, 236),
				AmuletListForm.ႳႥ(this.ႷႨ(this.ov, 489, 476), this.ႷႨ(this.ov, 833, 885), 279, 360),
				AmuletListForm.ႳႥ(this.ႷႨ(this.oo, 614, 595), this.ႷႨ(this.oo, 84, 96), 142, 241),
				AmuletListForm.ႳႥ(this.ႷႨ(this.ot, 570, 527), this.ႷႨ(this.ot, 9, 61), 651, 756),
				UIHelper.CodeNameFormat(this.ou.LookupCode, this.ou.LookupName),
				UIHelper.CodeNameFormat(this.pd.LookupCode, this.pd.LookupName)) == DialogResult.OK)
			{
				// Ⴄ(false) is applied only when a card is open.
				if (this.oa.HasValue == true)
				{
					this.Ⴄ(false);
				}

				isSuccess = true;
				// The form switches to the key the dialog reports as last saved. The card loaded
				// earlier is not used.
				this.ActivateForm(this.nt.LastAmuletKey);
			}

			// On cancel the view returns to the state it had before saving. After a confirmed save
			// it stays at Ⴀ(false).
			if (isSuccess == false)
			{
				this.Ⴀ(isValidView);
				return;
			}

			this.Ⴀ(false);
		}


		/// <summary>
		/// Edits the remarks in the remarks dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRemarks_Click(object sender, EventArgs e)
		{
			this.nu.TextDetail = AmuletSaveAllDialog.Ⴗ(this.oi, 551, 526);

			this.nu.ShowDialog(AmuletSaveAllDialog.Ⴗ(this.oj, 652, 677));
			// The dialog's text is written back to the box even if the dialog was dismissed.
			AmuletListForm.ႷႰ(this.oi, this.nu.TextDetail, 978, 1023);
			// With a card open, clicking rc acts on the edited remarks right away.
			if (this.oa.HasValue == true)
			{
				this.rc.PerformClick();
			}
		}

		/// <summary>
		/// Focuses the remarks box and selects its text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblRemarks_Click(object sender, EventArgs e)
		{
			this.FocusRemarks();
		}

		private void FocusRemarks()
		{
			// The text is selected only when the focus call reports true.
			if (TradeHistosyForm.ႭႠ(this.oi, 515, 625) == true)
			{
				this.oi.SelectAll();
			}
		}

		#endregion

		#region Events Handlers
		private void FocusCustomerLookup_Handler(object sender, EventArgs e)
		{
			// Every focus handler calls Ⴄ first and then moves focus to its own target.
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.ov, 650, 763);
		}

		private void FocusSchemeLookup_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.oo, 71, 54);
		}

		private void ProjectLookup_Changed(object sender, EventArgs e)
        {
			DataRow row;
			System.Collections.IEnumerator myEnumerator;

			// Both dependent lookups are emptied first, so entries from the previous code never
			// remain. They also stay empty when no code is chosen.
			AmuletListForm.ႳႠ(this.pj, 237, 252);
			AmuletListForm.ႳႠ(this.ot, 481, 496);

			// The rows are only fetched when oo holds a value.
			if (global::Ⴗ.Ⴀ.Ⴜ(this.oo, 960, 982) != null)
			{
				myEnumerator = this.ႷႠ(AmuletWindowMenuForm.Ⴜ(AmuletListForm.ႥႷ(SaleDialog.ႷႨ(
					AwardDialog.ႳႳ(new OleAmuletManager(this.np), 
									TradeHistosyForm.ႤႥ(global::Ⴗ.Ⴀ.Ⴜ(this.oo, 587, 605), 373, 292), 77, 50), 187, 228), 0, 476, 449), 216, 153), 656, 649);
				// This matches foreach: the enumerator is disposed even if filling a control
				// throws.
				try
				{
					while (myEnumerator.MoveNext() == true)
					{
						row = (DataRow)myEnumerator.Current;
						UIHelper.FillControl(this.pj, TradeHistosyForm.ႤႣ(row, TradeHistosyForm.ႰႥ(182640369), 437, 498),
							TradeHistosyForm.ႤႣ(row, TradeHistosyForm.ႰႥ(182640369), 148, 211),
							TradeHistosyForm.ႤႣ(row, TradeHistosyForm.ႰႥ(182640369), 901, 962));

						// The same column fills both the first and third arguments.
						UIHelper.FillControl(this.ot, row[TradeHistosyForm.ႰႥ(182640058)],
							row[TradeHistosyForm.ႰႥ(182640346)], row[TradeHistosyForm.ႰႥ(182640058)]);
                    }
				}
				finally
				{
					if (myEnumerator is IDisposable)
						((IDisposable)myEnumerator).Dispose();

				}
			}

			// Focus moves to ok whether or not any rows were found.
			this.Ⴄ(sender, e);
			this.ok.Focus();
        }

		private void FocusExtraSaleLookup_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.ot, 139, 250);
		}

		private void FocusDueTextBox_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.ok, 843, 826);
		}

		private void FocusDiscountTextBox_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.tq, 906, 1019);
		}

		private void FocusRemarksTextBox_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.oi, 572, 589);
		}

		private void FocusCustomerIdTextBox_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.qq, 546, 595);
		}

		private void FocusListComboBox_Handler(object sender, EventArgs e)
		{
			this.Ⴄ(sender, e);
			TradeHistosyForm.ႭႠ(this.pa, 16, 97);
		}
		#endregion

		#region Private Methods

		private void btnPreviewSlip1_Click(object sender, EventArgs e)
		{
			// Without this check, oa.Value below would throw if no card were open.
			if (this.Ⴍ(TradeHistosyForm.ႰႥ(182639858)) == false)
			{
				return;
			}

			try
			{
				PreviewDocDialog	previewDocDialog;

				previewDocDialog = new PreviewDocDialog(this.nn, TextViewlDialog.ႷႥ(this.nw, 
					SaleCtgForm.ႳႨ(this.nn, 121, 123), this.oa.Value, 352, 298), 
					TradeHistosyForm.ႰႥ(182640334));
				using (previewDocDialog)
				{
					AwardDialog.ႷႷ(previewDocDialog, 168, 172);
				}
			}
			catch (System.Exception exc)
			{
				UIHelper.PrintException(exc);
				return;
			}
		}

		private void btnPreviewSlip2_Click(object sender, EventArgs e)
		{
			// The same guard and flow as the first slip apply. Only the arguments and the slip
			// code differ.
			if (this.Ⴍ(TradeHistosyForm.ႰႥ(182639858)) == false)
			{
				return;
			}

			try
			{
				PreviewDocDialog	previewDocDialog;

				previewDocDialog = new PreviewDocDialog(this.nn, TextViewlDialog.ႷႥ(this.nw, 
					SaleCtgForm.ႳႨ(this.nn, 990, 988), this.oa.Value, 372, 318), 
					TradeHistosyForm.ႰႥ(182640333));
				using (previewDocDialog)
				{
					AwardDialog.ႷႷ(previewDocDialog, 381, 377);
				}
			}
			catch (System.Exception exc)
			{
				UIHelper.PrintException(exc);
				return;
			}
		}

		private void btnPreviewSlip3_Click(object sender, EventArgs e)
		{
			// The same guard and flow as the first slip apply. Only the arguments and the slip
			// code differ.
			if (this.Ⴍ(TradeHistosyForm.ႰႥ(182639858)) == false)
			{
				return;
			}

			try
			{
				PreviewDocDialog	previewDocDialog;

				previewDocDialog = new PreviewDocDialog(this.nn, TextViewlDialog.ႷႥ(this.nw, 
					SaleCtgForm.ႳႨ(this.nn, 825, 827), this.oa.Value, 659, 728), 
					TradeHistosyForm.ႰႥ(182640332));
				using (previewDocDialog)
				{
					AwardDialog.ႷႷ(previewDocDialog, 125, 121);
				}
			}
			catch (System.Exception exc)
			{
				UIHelper.PrintException(exc);
				return;
			}
		}

		#endregion

		#region Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// oh is released only on an explicit dispose, and only if it was created.
				if (this.oh != null) 
				{
					this.oh.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion


	}
}
