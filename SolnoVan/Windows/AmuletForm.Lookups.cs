using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using SolnoVan.Data;
using SolnoVan.Manager;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
	public partial class AmuletForm : Form
	{
		#region Methods
		private void CallD3ToolStripButton_Click(object sender, EventArgs e)
		{
			OpenAmulet();
		}

		private void DiscardButton_Click(object sender, EventArgs e)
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
				amuletID = AmuletShowDialog.GetFirstOrLastRecord(this.oleAmuletManager, 486, 504);
				// Zero or a negative ID means no card was picked, and the current card is left
				// untouched.
				if (amuletID > 0)
				{
					// The new card loads only when ItemHighlight() returns false.
					if (this.ItemHighlight() == false)
					{
						this.ActivateForm();
						this.itemId = amuletID;
						// _IsLoading is true only while the load steps run and is reset right after them.
						this._IsLoading = true;
						this.LoadAmulet();
						this.RefreshData();
						this.SetEditState(false);
						this._IsLoading = false;
					}
				}
			}
			catch (Exception ex)
			{
				ShareMessageDialog.Show(MessageSystem.FailToReadHeader,MessageSystem.FailToRead, null,ex,AmuletSaveAllDialog.GetControlText(this, 333, 356), TradeHistosyForm.LookupString(182640371));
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
				amuletID = AmuletShowDialog.GetFirstOrLastRecord(this.oleAmuletManager, 768, 799);
				if (amuletID > 0)
				{
					// The same checks and load order as OpenAmulet apply. Only the dialog
					// arguments and the error code differ.
					if (this.ItemHighlight() == false)
					{
						this.ActivateForm();
						this.itemId = amuletID;
						this._IsLoading = true;
						this.LoadAmulet();
						this.RefreshData();
						this.SetEditState(false);
						this._IsLoading = false;
					}
				}
			}
			catch (Exception ex)
			{
				ShareMessageDialog.Show(MessageSystem.FailToReadHeader,MessageSystem.FailToRead, null,ex,AmuletSaveAllDialog.GetControlText(this, 1017, 976), TradeHistosyForm.LookupString(182640370));
			}
		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Shows the save all confirmation and activates the saved amulet.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CallD4ToolStripButton_Click(object sender, EventArgs e)
		{
			// The view state read into isValidView is restored when the summary is cancelled, so
			// it must be read before SetEditState(false) is applied below.
			bool	isSuccess;
			bool	isValidView;
			DataSet dtsAmulet;
			
			if (this.ValidateInput() == false)
			{
				return;
			}

			this.SaveData();
			this.SetHeaderRow();
			isValidView = this._IsInAddEditMode;
			isSuccess = false;
			this.SetEditState(false);
			dtsAmulet = CollectionForm.CopyDataSet(this.reportDataSet, 565, 519);

			if (this.saveDialog.ShowDialog(dtsAmulet,
				AmuletSaveAllDialog.GetControlText(this.purchaseCodeTextBox, 99, 74),
				AmuletListForm.FormatCodeName(this.GetLookupText(this.materialLookup, 996, 977), this.GetLookupText(this.materialLookup, 475, 495), 147, 236),
				AmuletListForm.FormatCodeName(this.GetLookupText(this.amuletDetailLookup, 489, 476), this.GetLookupText(this.amuletDetailLookup, 833, 885), 279, 360),
				AmuletListForm.FormatCodeName(this.GetLookupText(this.typeLookup, 614, 595), this.GetLookupText(this.typeLookup, 84, 96), 142, 241),
				AmuletListForm.FormatCodeName(this.GetLookupText(this.weightLookup, 570, 527), this.GetLookupText(this.weightLookup, 9, 61), 651, 756),
				UIHelper.CodeNameFormat(this.originRateLookup.LookupCode, this.originRateLookup.LookupName),
				UIHelper.CodeNameFormat(this.costLookup.LookupCode, this.costLookup.LookupName)) == DialogResult.OK)
			{
				// SetEditState(false) is applied only when a card is open.
				if (this.itemId.HasValue == true)
				{
					this.SetEditState(false);
				}

				isSuccess = true;
				// The form switches to the key the dialog reports as last saved. The card loaded
				// earlier is not used.
				this.ActivateForm(this.saveDialog.LastAmuletKey);
			}

			// On cancel the view returns to the state it had before saving. After a confirmed save
			// it stays at SetEditState(false).
			if (isSuccess == false)
			{
				this.SetEditState(isValidView);
				return;
			}

			this.SetEditState(false);
		}


		/// <summary>
		/// Edits the remarks in the remarks dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IdCardButton_Click(object sender, EventArgs e)
		{
			this.textDialog.TextDetail = AmuletSaveAllDialog.GetControlText(this.normalRateTextBox, 551, 526);

			this.textDialog.ShowDialog(AmuletSaveAllDialog.GetControlText(this.normalRateLabel, 652, 677));
			// The dialog's text is written back to the box even if the dialog was dismissed.
			AmuletListForm.SetControlText(this.normalRateTextBox, this.textDialog.TextDetail, 978, 1023);
			// With a card open, clicking addButton acts on the edited remarks right away.
			if (this.itemId.HasValue == true)
			{
				this.addButton.PerformClick();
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
			if (TradeHistosyForm.FocusOrIsDisposed(this.normalRateTextBox, 515, 625) == true)
			{
				this.normalRateTextBox.SelectAll();
			}
		}

		#endregion

		#region Events Handlers
		private void MaterialLookup_ValueChanged(object sender, EventArgs e)
		{
			// Every focus handler calls Control_ValueChanged first and then moves focus to its own target.
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.amuletDetailLookup, 650, 763);
		}

		private void AmuletDetailLookup_ValueChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.typeLookup, 71, 54);
		}

		private void TypeLookup_ValueChanged(object sender, EventArgs e)
        {
			DataRow row;
			System.Collections.IEnumerator myEnumerator;

			// Both dependent lookups are emptied first, so entries from the previous code never
			// remain. They also stay empty when no code is chosen.
			AmuletListForm.ClearLookup(this.patternLookup, 237, 252);
			AmuletListForm.ClearLookup(this.weightLookup, 481, 496);

			// The rows are only fetched when typeLookup holds a value.
			if (global::Ⴗ.Ⴀ.GetLookupValue(this.typeLookup, 960, 982) != null)
			{
				myEnumerator = this.GetRowEnumerator(AmuletWindowMenuForm.GetRows(AmuletListForm.GetTable(SaleDialog.GetTables(
					AwardDialog.GetAmuletRecord(new OleAmuletManager(this.conn), 
									TradeHistosyForm.ToInt32(global::Ⴗ.Ⴀ.GetLookupValue(this.typeLookup, 587, 605), 373, 292), 77, 50), 187, 228), 0, 476, 449), 216, 153), 656, 649);
				// This matches foreach: the enumerator is disposed even if filling a control
				// throws.
				try
				{
					while (myEnumerator.MoveNext() == true)
					{
						row = (DataRow)myEnumerator.Current;
						UIHelper.FillControl(this.patternLookup, TradeHistosyForm.GetRowValue(row, TradeHistosyForm.LookupString(182640369), 437, 498),
							TradeHistosyForm.GetRowValue(row, TradeHistosyForm.LookupString(182640369), 148, 211),
							TradeHistosyForm.GetRowValue(row, TradeHistosyForm.LookupString(182640369), 901, 962));

						// The same column fills both the first and third arguments.
						UIHelper.FillControl(this.weightLookup, row[TradeHistosyForm.LookupString(182640058)],
							row[TradeHistosyForm.LookupString(182640346)], row[TradeHistosyForm.LookupString(182640058)]);
                    }
				}
				finally
				{
					if (myEnumerator is IDisposable)
						((IDisposable)myEnumerator).Dispose();

				}
			}

			// Focus moves to descriptionTextBox whether or not any rows were found.
			this.Control_ValueChanged(sender, e);
			this.descriptionTextBox.Focus();
        }

		private void PatternLookup_ValueChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.weightLookup, 139, 250);
		}

		private void WeightLookup_ValueChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.descriptionTextBox, 843, 826);
		}

		private void OriginRateLookup_ValueChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.teacherTextBox, 906, 1019);
		}

		private void PieceDetailComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.normalRateTextBox, 572, 589);
		}

		private void CostLookup_ValueChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.ctsCodeTextBox, 546, 595);
		}

		private void ParticipantLookup_ValueChanged(object sender, EventArgs e)
		{
			this.Control_ValueChanged(sender, e);
			TradeHistosyForm.FocusOrIsDisposed(this.pieceDetailComboBox, 16, 97);
		}
		#endregion

		#region Private Methods

		private void OpenObservationFormMenuItem_Click(object sender, EventArgs e)
		{
			// Without this check, itemId.Value below would throw if no card were open.
			if (this.Ⴍ(TradeHistosyForm.LookupString(182639858)) == false)
			{
				return;
			}

			try
			{
				PreviewDocDialog	previewDocDialog;

				previewDocDialog = new PreviewDocDialog(this.session, TextViewlDialog.GetSlip(this.oleSlipManager, 
					SaleCtgForm.GetSessionNumber(this.session, 121, 123), this.itemId.Value, 352, 298), 
					TradeHistosyForm.LookupString(182640334));
				using (previewDocDialog)
				{
					AwardDialog.ShowModal(previewDocDialog, 168, 172);
				}
			}
			catch (System.Exception exc)
			{
				UIHelper.PrintException(exc);
				return;
			}
		}

		private void ObservationHistoryMenuItem_Click(object sender, EventArgs e)
		{
			// The same guard and flow as the first slip apply. Only the arguments and the slip
			// code differ.
			if (this.Ⴍ(TradeHistosyForm.LookupString(182639858)) == false)
			{
				return;
			}

			try
			{
				PreviewDocDialog	previewDocDialog;

				previewDocDialog = new PreviewDocDialog(this.session, TextViewlDialog.GetSlip(this.oleSlipManager, 
					SaleCtgForm.GetSessionNumber(this.session, 990, 988), this.itemId.Value, 372, 318), 
					TradeHistosyForm.LookupString(182640333));
				using (previewDocDialog)
				{
					AwardDialog.ShowModal(previewDocDialog, 381, 377);
				}
			}
			catch (System.Exception exc)
			{
				UIHelper.PrintException(exc);
				return;
			}
		}

		private void ReferPreviousMenuItem_Click(object sender, EventArgs e)
		{
			// The same guard and flow as the first slip apply. Only the arguments and the slip
			// code differ.
			if (this.Ⴍ(TradeHistosyForm.LookupString(182639858)) == false)
			{
				return;
			}

			try
			{
				PreviewDocDialog	previewDocDialog;

				previewDocDialog = new PreviewDocDialog(this.session, TextViewlDialog.GetSlip(this.oleSlipManager, 
					SaleCtgForm.GetSessionNumber(this.session, 825, 827), this.itemId.Value, 659, 728), 
					TradeHistosyForm.LookupString(182640332));
				using (previewDocDialog)
				{
					AwardDialog.ShowModal(previewDocDialog, 125, 121);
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
				// components is released only on an explicit dispose, and only if it was created.
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion


	}
}
