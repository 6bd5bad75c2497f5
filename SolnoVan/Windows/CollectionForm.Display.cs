/*
 * Pages the rows of the AmtData table into a fixed grid of 15 slots in pnlCollection, each slot
 * being a picture box with an orderer label and an order-number label. A redraw always runs the
 * same way: DisplayLbl first blanks every slot through ClearDisplay, then fills the slots for the
 * current pageNo using GetImg and DisplaySetControl, and DisplayImages then repaints the panel.
 * The order-number labels carry state between drawing and clicking. Clicking a picture reads the
 * order number from its matching label and opens a modal form for that order, and an empty label
 * makes the click do nothing. The two navigation buttons set pageNo and then repeat the two
 * display calls in that order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;

using SolnoVan.Common;
using SolnoVan.Windows;
using SolnoVan.Media;
using System.Drawing;

namespace SolnoVan.Windows
{
    /// <summary>
    /// コレクションフォーム
    /// </summary>
    public partial class CollectionForm : Form
    {
        // 表示処理
        private void DisplayLbl()
        {
            // Blanks every slot first, so slots beyond the last row on a short page show nothing
            // left over from the page shown before.
            ClearDisplay();

            int dataMax = _AmtData.Tables[CommonConstants.AmtData].Rows.Count;
            DataRow Row;

            // With an empty table the method stops right after clearing, which leaves the whole
            // grid blank.
            if (dataMax <= 0)
            {
                return;
            }

            // Slot k (0 to 14) shows row 15*(page-1)+k and is filled only when at least k+1 rows
            // from that base exist, with page counting from 1. Example: on page 2 with 20 rows the
            // base is 15, slots 00 to 04 take rows 15 to 19, and slot 05 needs 21 rows, so it and
            // the slots after it stay blank.
            if (15 * (pageNo.Value - 1) + 1 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 0];
                imgItemSet00.Image = GetImg(Row[CommonConstants.Image]);
                // Column values go through as raw objects, so a DBNull order number reaches
                // DisplaySetControl unchanged.
                DisplaySetControl(lblOrderer00, lblOrderNo00, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 2 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 1];
                imgItemSet01.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer01, lblOrderNo01, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 3 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 2];
                imgItemSet02.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer02, lblOrderNo02, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 4 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 3];
                imgItemSet03.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer03, lblOrderNo03, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 5 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 4];
                imgItemSet04.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer04, lblOrderNo04, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 6 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 5];
                imgItemSet05.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer05, lblOrderNo05, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 7 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 6];
                imgItemSet06.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer06, lblOrderNo06, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 8 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 7];
                imgItemSet07.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer07, lblOrderNo07, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 9 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 8];
                imgItemSet08.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer08, lblOrderNo08, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 10 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 9];
                imgItemSet09.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer09, lblOrderNo09, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 11 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 10];
                imgItemSet10.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer10, lblOrderNo10, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 12 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 11];
                imgItemSet11.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer11, lblOrderNo11, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 13 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 12];
                imgItemSet12.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer12, lblOrderNo12, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            if (15 * (pageNo.Value - 1) + 14 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 13];
                imgItemSet13.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer13, lblOrderNo13, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
            // The last slot is filled only when the table holds at least 15*page rows, that is,
            // when this page is full.
            if (15 * (pageNo.Value - 1) + 15 <= dataMax)
            {
                Row = _AmtData.Tables[CommonConstants.AmtData].Rows[15 * (pageNo.Value - 1) + 14];
                imgItemSet14.Image = GetImg(Row[CommonConstants.Image]);
                DisplaySetControl(lblOrderer14, lblOrderNo14, Row[CommonConstants.OrdererName], Row[CommonConstants.OrderNo], Row[CommonConstants.Title]);
            }
        }

        // 画像表示
        private void DisplayImages()
        {
            // Draws the grid at once, so the pictures DisplayLbl set show before later work.
            pnlCollection.Refresh();
        }

        // 表示コントロール設定
        private void DisplaySetControl(Label getExec, Label getLbl, object getOrderer, object getOrderNo, object getTitle)
        {
            // Fills one grid slot: getExec gets the orderer name and getLbl gets the order number.
            Color setBackColorMode;
            Color setColorOfCharacters;

            // 表示
            setBackColorMode = System.Drawing.Color.Black;
            // Of these two colours only the text colour of the orderer label is set below; the
            // choice between them depends on the order number.
            setColorOfCharacters = System.Drawing.Color.White;

            getExec.Text = getOrderer.ToString();

            // A row with no order number draws the orderer name in black and any other row draws
            // it in white. Only ForeColor changes, not the background.
            if ((getOrderNo == DBNull.Value))
            {
                getExec.ForeColor = setBackColorMode;
            }
            else
            {
                getExec.ForeColor = setColorOfCharacters;
            }
            
            // A new bold Font is built from the label's current font on every call, so the label
            // ends up bold whatever font it had before.
            getExec.Font = new System.Drawing.Font(getExec.Font, FontStyle.Bold);
            // DBNull.ToString() returns an empty string, so a row without an order number leaves
            // this label empty, and ImgBtnLaunchData then ignores clicks on that slot's picture.
            getLbl.Text = getOrderNo.ToString();
        }

        // 表示クリア
        private void ClearDisplay()
        {
            // Only direct children of pnlCollection are visited, and only image and text are
            // reset. ForeColor and Font stay as DisplaySetControl last set them.
            foreach (System.Windows.Forms.Control control in pnlCollection.Controls)
            {
                if (control is PictureBox)
                {
                    (control as PictureBox).Image = null;
                }
                else if (control is Label)
                {
                    (control as Label).Text = string.Empty;
                }
            }
        }

        // 画像の取得処理
        private Image GetImg(object Image)
        {
            Image resultImg = null;

            if (Image != DBNull.Value)
            {

                // Only the file name of the stored value is kept, and it is joined under the fixed
                // folder and the session's media folder, so any directory part in the column is
                // ignored.
                resultImg = MediaHelper.GetThumbnailImage(Path.Combine(CommonConstants.AmuletMaturityRalet,
                                                                                _ownerForm.MediaFolder,
                                                                                Path.GetFileName(Image.ToString())), 150, 150);

            }
            else if (Image == DBNull.Value)
            {
                // A DBNull column falls back to the owner form's no-image picture, reduced to the
                // same 150 by 150 thumbnail size.
                resultImg = MediaHelper.GetThumbnailImage(_ownerForm.NoImagePath, 150, 150);
            }

            // Exceptions from MediaHelper are not caught here, so they reach DisplayLbl.
            return resultImg;
        }

        // 画像イベント設定
        private void SetImageEvents()
        {
            // Handlers are added, never replaced, so every call attaches one more pair to each
            // picture box in the panel.
            foreach (System.Windows.Forms.Control control in pnlCollection.Controls)
            {
                if (control is PictureBox)
                {
                    (control as PictureBox).MouseEnter += new EventHandler(ImgMouseEnter);
                    (control as PictureBox).MouseLeave += new EventHandler(ImgMouseLeave);
                }
            }
        }

        // マウスイベント定義
        private void ImgMouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor of the whole form rather than of the picture box, and it stays a
            // hand until ImgMouseLeave restores Default.
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void ImgMouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        // 選択時処理(個別発注表)
        private void ImgBtnOrderDetails(string getOrderNo)
        {
            // An empty order number means the slot shows no order, so nothing opens.
            if (!(getOrderNo.Equals(string.Empty)))
            {
                try
                {
                    // The form comes from AmuletForm.GetInstance and is made an MDI child of the
                    // owner's MDI parent, taking that parent's icon.
                    _operationExpSet = AmuletForm.GetInstance(_ownerForm);
                    _operationExpSet.MdiParent = _ownerForm.MdiParent;
                    _operationExpSet.Icon = _ownerForm.MdiParent.Icon;
                    _operationExpSet.Text = CommonConstants.AmuletFormTitle;
                    // The order number is loaded through ActivateForm before Show. Non-numeric
                    // label text makes int.Parse throw, and the catch below reports it.
                    _operationExpSet.ActivateForm(int.Parse(getOrderNo));

                    _operationExpSet.Show();
                    // BringToFront puts the form above the other MDI children after Show. The
                    // owner's MniAmuletAdd item and main menu strip are then passed to
                    // AmuletHelper.
                    _operationExpSet.BringToFront();
                    AmuletHelper.SetMenuBackColorItem(_ownerForm.MniAmuletAdd, _ownerForm.MainMenuStrip);
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above, including a null MDI parent or a parse
                    // error, ends here and is reported with OrderDetailsErrorId.
                    ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, ex, this.Text, CommonConstants.OrderDetailsErrorId);
                }
            }
            else
            {
                return;
            }
        }

        // 選択時処理(発射データ報)
        private void ImgBtnLaunchData(string getOrderNo)
        {
            if (!(getOrderNo.Equals(string.Empty)))
            {
                try
                {
                    // _itemSetSeller is a field reused on every click rather than a new form. Its
                    // icon and caption are set again each time before it is shown.
                    _itemSetSeller.Icon = _ownerForm.MdiParent.Icon;
                    _itemSetSeller.Text = CommonConstants.AmuletFormTitle;
                    // ShowDialog with the parsed order number is modal, so this form waits until
                    // that dialog closes.
                    _itemSetSeller.ShowDialog(int.Parse(getOrderNo));
                }
                catch (Exception ex)
                {
                    // Errors from parsing or from showing the dialog are reported with
                    // LaunchDataErrorId instead of being thrown to the click event.
                    ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, ex, this.Text, CommonConstants.LaunchDataErrorId);
                }
            }
            else
            {
                return;
            }
        }

        // 画像クリック時処理
        private void imgItemSet00_Click(object sender, EventArgs e)
        {
            // Each slot handler passes the text of the order-number label with the same index, so
            // picture 00 pairs with lblOrderNo00, and so on through 14.
            ImgBtnLaunchData(this.lblOrderNo00.Text);
        }

        private void imgItemSet01_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo01.Text);
        }

        private void imgItemSet02_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo02.Text);
        }

        private void imgItemSet03_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo03.Text);
        }

        private void imgItemSet04_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo04.Text);
        }

        private void imgItemSet05_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo05.Text);
        }

        private void imgItemSet06_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo06.Text);
        }

        private void imgItemSet07_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo07.Text);
        }

        private void imgItemSet08_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo08.Text);
        }

        private void imgItemSet09_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo09.Text);
        }

        private void imgItemSet10_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo10.Text);
        }

        private void imgItemSet11_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo11.Text);
        }

        private void imgItemSet12_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo12.Text);
        }

        private void imgItemSet13_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo13.Text);
        }

        private void imgItemSet14_Click(object sender, EventArgs e)
        {
            ImgBtnLaunchData(this.lblOrderNo14.Text);
        }

        // 先頭ページへ遷移
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Goes back to page 1. DisplayLbl must run before DisplayImages so that the repaint
            // shows the new pictures and labels.
            pageNo = 1;
            this.DisplayLbl();
            DisplayImages();
        }

        // 指定ページへ遷移
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Casting the decimal truncates it, so 2.9 becomes page 2. The value is not checked
            // against the row count: page 5 with 20 rows gives a base of 60, every slot test
            // fails, and the grid stays blank.
            pageNo = (int)numNumSelect.Value;
            this.DisplayLbl();
            DisplayImages();
        }
    }
}
