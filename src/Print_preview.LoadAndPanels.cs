/*
 * Handles the print preview form's events: reordering the attachment list, the split and colour
 * options, proxy settings, loading the preview image, loading and closing the form, and the
 * animated accordion of option panels in the side button strip. Attachment rows are moved by
 * removing a ListViewItem and inserting it again, and selected rows are repainted in the caption
 * colours; rows coloured red keep their colour in every case. Each sidebar panel grows or shrinks
 * by PANEL_STEP on each tick of its own timer. Every control below that panel moves by the same
 * step, and a matching *_v_position field holds that control's unscrolled y coordinate. A header
 * click switches a hidden label between "expand" and "", then starts the timer that does the
 * resizing. Closing the form first runs the record timer's tick once, may ask the user to confirm,
 * and then deletes temporary files.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Collections.Generic;



namespace ZalvaRo
{
    #region Start of Print Preview
    public partial class Print_preview : Form
    {
        #region Control Events
        /// <summary>
        /// Moves each selected attachment up one place by removing it and inserting it again at pos
        /// - 1; a row already at index 0 stays put. Example: with rows A, B, C and B selected (pos
        /// 1), B is removed and inserted at 0, giving B, A, C.
        /// </summary>
        private void btnAttUp_Click(object sender, EventArgs e)
        {
            if (lstAttach.SelectedIndices.Count > 0)
            {
                // Walks the selected indices from first to last, so rows nearer the top are moved
                // first.
                for (int i = 0; i < lstAttach.SelectedIndices.Count; i++)
                {
                    int pos = lstAttach.SelectedIndices[i];

                    if (pos > 0)
                    {
                        ListViewItem item = lstAttach.Items[pos];
                        lstAttach.Items[pos].Remove();
                        lstAttach.Items.Insert(pos - 1, item);

                        // A red background is kept as its own marking; only rows that are not red
                        // get the highlight colours.
                        if (lstAttach.Items[pos - 1].BackColor != Color.Red)
                        {
                            lstAttach.Items[pos - 1].BackColor = SystemColors.ActiveCaption;
                            lstAttach.Items[pos - 1].ForeColor = Color.White;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the move-up handler: each selected row is reinserted at pos + 1, and the last
        /// row cannot move. Example: with rows A, B, C and B selected (pos 1), the result is A, C,
        /// B.
        /// </summary>
        private void btnAttDown_Click(object sender, EventArgs e)
        {
            if (lstAttach.SelectedIndices.Count > 0)
            {
                // Walks the selected indices from last to first, so rows nearer the bottom are
                // moved first.
                for (int i = lstAttach.SelectedIndices.Count - 1; i > -1; i--)
                {
                    int pos = lstAttach.SelectedIndices[i];

                    // Stops the last row being reinserted past the end of the list.
                    if (pos + 1 < lstAttach.Items.Count)
                    {
                        ListViewItem item = lstAttach.Items[pos];
                        lstAttach.Items[pos].Remove();
                        lstAttach.Items.Insert(pos + 1, item);

                        if (lstAttach.Items[pos + 1].BackColor != Color.Red)
                        {
                            lstAttach.Items[pos + 1].BackColor = SystemColors.ActiveCaption;
                            lstAttach.Items[pos + 1].ForeColor = Color.White;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the enabled state of the Remove, Up and Down buttons and repaints rows to match the
        /// selection. Up and Down are handled a second time after the first block, and that second
        /// result wins. Example: with one item in the list and it selected, the first block enables
        /// all three buttons, and the second block then disables Up and Down, so only Remove stays
        /// enabled.
        /// </summary>
        private void lstAttach_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstAttach.Items.Count > 0)
            {
                if (lstAttach.SelectedIndices.Count > 0)
                {
                    setAttachButtonIcons(true, new Button[] { btnAttRem, btnAttUp, btnAttDown });

                    // Highlights each selected row unless it is red.
                    foreach (int i in lstAttach.SelectedIndices)
                    {
                        if (lstAttach.Items[i].BackColor != Color.Red)
                        {
                            lstAttach.Items[i].BackColor = SystemColors.ActiveCaption;
                            lstAttach.Items[i].ForeColor = Color.White;
                        }
                    }
                }
                else
                {
                    // With nothing selected, every row that is not red goes back to black text on
                    // white.
                    foreach (ListViewItem item in lstAttach.Items)
                    {
                        if (item.BackColor != Color.Red)
                        {
                            item.BackColor = Color.White;
                            item.ForeColor = Color.Black;
                        }
                    }

                    setAttachButtonIcons(false, new Button[] { btnAttRem, btnAttUp, btnAttDown });
                }
            }
            else
            {
                setAttachButtonIcons(false, new Button[] { btnAttRem, btnAttUp, btnAttDown });
            }

            // Up and Down make sense only with two or more items, so they are enabled only when
            // the list has more than one item and something is selected.
            if (lstAttach.Items.Count > 1)
            {
                if (lstAttach.SelectedIndices.Count > 0)
                {
                    setAttachButtonIcons(true, new Button[] { btnAttUp, btnAttDown });
                }
                else
                {
                    setAttachButtonIcons(false, new Button[] { btnAttUp, btnAttDown });
                }
            }
            else
            {
                setAttachButtonIcons(false, new Button[] { btnAttUp, btnAttDown });
            }
        }

        /// <summary>
        /// Acts only when the radio becomes checked, not when it is unchecked. It turns colour
        /// printing off, calls CleanUpImages, and then calls ViewSplit with the selected split row,
        /// or with -1 when the split list is empty.
        /// </summary>
        private void rdoMonochrome_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMonochrome.Checked)
            {
                bColourPrinting = false;
                CleanUpImages();

                // Selecting the first row when nothing is selected makes sure SelectedIndices[0]
                // exists on the ViewSplit line.
                if (lstSplit.Items.Count > 0 && lstSplit.SelectedIndices.Count < 1)
                {
                    lstSplit.Items[0].Selected = true;
                }

                ViewSplit(lstSplit.Items.Count > 0 ? lstSplit.SelectedIndices[0] : -1);
            }
        }

        /// <summary>
        /// Processes pending window messages on each tick, so the UI keeps responding while other
        /// work runs.
        /// </summary>
        private void tmrUI_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        /// <summary>
        /// The Reset button is enabled as soon as the side count box has any text, and disabled
        /// when it is empty.
        /// </summary>
        private void txtSideCount_TextChanged(object sender, EventArgs e)
        {
            if (txtSideCount.Text.Length > 0)
                btnSplitReset.Enabled = true;
            else
                btnSplitReset.Enabled = false;
        }

        /// <summary>
        /// Reset needs both the coordinates and the keyword; the keyword handler runs the same
        /// test, so the order in which the user types them does not matter.
        /// </summary>
        private void txtSpliCoords_TextChanged(object sender, EventArgs e)
        {
            if (txtSpliCoords.Text.Length > 0 && txtSplitKeyword.Text.Length > 0)
                btnSplitReset.Enabled = true;
            else
                btnSplitReset.Enabled = false;
        }

        /// <summary>
        /// Same test as the coordinates handler, so both boxes stay in step.
        /// </summary>
        private void txtSplitKeyword_TextChanged(object sender, EventArgs e)
        {
            if (txtSpliCoords.Text.Length > 0 && txtSplitKeyword.Text.Length > 0)
                btnSplitReset.Enabled = true;
            else
                btnSplitReset.Enabled = false;
        }

        /// <summary>
        /// Opens the proxy dialog with the current settings. On Yes, it copies the new values into
        /// this.proxy, saves them, tells the user a restart is needed and throws RestartApp with
        /// pdfName. On any other result it only makes this form visible again.
        /// </summary>
        private void btnProxy_Click(object sender, EventArgs e)
        {
            proxy prxform = new proxy(false);
            prxform.setSettings(this.proxy);
            prxform.ShowDialog();

            if (prxform.DialogResult == DialogResult.Yes)
            {
                string[] newSettings = prxform.getSettings();

                // ReadDetails runs before SaveDetails, whose arguments come from un, pw and
                // emptyunpass.
                ReadDetails();

                // Only entries 0 to 4 are replaced; the later entries that the load handler reads
                // (6, 7 and 8) keep their values.
                for (int i = 0; i < 5; i++)
                {
                    this.proxy[i] = newSettings[i];
                }

                // When emptyunpass is set, empty user name and password are saved instead of un
                // and pw.
                if (!emptyunpass)
                {
                    SaveDetails(un, pw);
                }
                else
                {
                    SaveDetails("", "");
                }

                MyBox.Show("The " + buildDetails.APP_NAME + " Print Client needs to restart for changes to take effect.",
                    "Proxy Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                // The handler does not return normally on Yes; the exception carries pdfName to
                // whatever catches RestartApp.
                throw new RestartApp(pdfName);
            }
            else
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// When the form is first shown it takes focus and then asks for the preview image with
        /// updateImage(false).
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            Activate();
            updateImage(false);
        }

        private void btnProxy_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hint in the status bar while the pointer is over the proxy button.
            SetTempStatusBarMessage("Change your Proxy Settings");
        }

        #endregion

        #region Utility Methods
        /// <summary>
        /// Looks for a file named autosplit next to the running assembly and reads key=value lines
        /// from it. Keys are w, h, x, y and keyword, matched without regard to case, with keys and
        /// values trimmed. If all five are present, it selects multi mode, fills the coordinate and
        /// keyword boxes and runs the Reset handler. It returns false only after that handler
        /// throws NullReferenceException; in every other case, including a missing or incomplete
        /// file, it returns true.
        /// </summary>
        private bool checkForAutoSplit()
        {
            // CodeBase is a URI; LocalPath turns it into a file path, and GetDirectoryName removes
            // the assembly file name.
            string filepath = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            // A trailing backslash is added only when it is missing, so the file name is joined
            // correctly either way.
            if (!filepath.EndsWith("\\")) filepath += "\\";
            filepath += "autosplit";

            FileInfo file = new FileInfo(filepath);

            if (file.Exists)
            {
                string x = "";
                string y = "";
                string h = "";
                string w = "";
                string keyword = "";

                FileStream fs = file.OpenRead();
                StreamReader sr = new StreamReader(fs);

                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    if (line.Contains("="))
                    {
                        // A line with more than one '=' splits into more than two parts and is
                        // ignored, so a value cannot contain '='.
                        string[] parts = line.Split("=".ToCharArray());

                        if (parts.Length == 2)
                        {
                            // Lines with an empty key or value are skipped, and unknown keys fall
                            // through the switch without effect.
                            if (parts[0].Trim().Length > 0 && parts[1].Trim().Length > 0)
                            {
                                switch (parts[0].Trim().ToLower())
                                {
                                    case ("w"):
                                        w = parts[1].Trim();
                                        break;
                                    case ("h"):
                                        h = parts[1].Trim();
                                        break;
                                    case ("x"):
                                        x = parts[1].Trim();
                                        break;
                                    case ("y"):
                                        y = parts[1].Trim();
                                        break;
                                    case ("keyword"):
                                        keyword = parts[1].Trim();
                                        break;
                                }
                            }
                        }
                    }
                }

                // The reader and the stream are both closed here, once every line has been read.
                sr.Close();
                fs.Close();

                // All five values must be present; if any one is missing, the form is left as it
                // was and the method returns true.
                if (x.Length > 0 && y.Length > 0 && w.Length > 0 && h.Length > 0 && keyword.Length > 0)
                {
                    rdoMulti.Checked = true;
                    // Example: lines "X = 10", "y=20", "w=100", "h=50" and "keyword=Dear" give the
                    // coordinate text "10, 20, 100, 50" and the keyword "Dear".
                    txtSpliCoords.Text = x + ", " + y + ", " + w + ", " + h;
                    txtSplitKeyword.Text = keyword;

                    try
                    {
                        // The Reset click handler is called directly, with a null sender and null
                        // event args.
                        btnSplitReset_Click(null, null);
                    }
                    catch (NullReferenceException)
                    {
                        // The button caption is set to "Reset" before the handler is called again;
                        // an exception from that second call is not caught here.
                        btnSplitReset.Text = "Reset";
                        btnSplitReset_Click(null, null);

                        return false;
                    }
                    catch (BadPDFException bpex)
                    {
                        // BadPDFException, and every other exception type, goes on to the caller.
                        throw bpex;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Paint has three states, set by CoordDrawing and Coordinating. While drawing but not
        /// coordinating, it saves the Graphics state into cleanSlate and draws a zero-size
        /// transparent rectangle. While coordinating, it outlines rKeywordRect with pAreaPen.
        /// Otherwise it restores cleanSlate, if one has been saved.
        /// </summary>
        private void pctPreview_Paint(object sender, PaintEventArgs e)
        {
            if (CoordDrawing && !Coordinating)
            {
                cleanSlate = e.Graphics.Save();
                using (Pen clear = new Pen(Color.Transparent, 0.0f))
                {
                    e.Graphics.DrawRectangle(clear, new Rectangle(0, 0, 0, 0));
                }
            }
            else if (CoordDrawing && Coordinating)
                e.Graphics.DrawRectangle(pAreaPen, rKeywordRect);
            else
            {
                if (cleanSlate != null)
                    e.Graphics.Restore(cleanSlate);
            }
        }

        /// <summary>
        /// Retries a failed asynchronous image load by calling updateImage(false) again until the
        /// counter reaches 3. Example: starting at 1, failures that read 1 and 2 retry; the failure
        /// that reads 3 shows ErrorImage and a message and sets the counter back to 1. A successful
        /// load also sets it back to 1.
        /// </summary>
        private void pctPreview_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The post-increment compares the old value and then adds one, so the give-up
                // branch runs on the failure that reads exactly 3.
                if (imageLoadTry++ == 3)
                {
                    pctPreview.Image = pctPreview.ErrorImage;
                    MyBox.Show("There was an error loading the preview image:\n\n" +
                        e.Error.Message + "\n\nThe document seems unaffected, and you may still be able to send it to rennovio.", "Error Loading Image",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    imageLoadTry = 1;
                }
                else
                    updateImage(false);
            }
            else
                imageLoadTry = 1;
        }

        /// <summary>
        /// Applies saved choices from this.proxy: entry 6 picks rdoSecond or rdoFirst, entry 7
        /// picks the colour mode, and entry 8 picks single or multi. A string that matches no case
        /// leaves the radios unchanged. Any exception in these steps is swallowed, so
        /// bringFormToFront still runs.
        /// </summary>
        private void Print_preview_Load(object sender, EventArgs e)
        {


            try
            {
                switch (this.proxy[6])
                {
                    case ("standard"): rdoSecond.Checked = true; break;
                    case ("first"): rdoFirst.Checked = true; break;
                }

                switch (this.proxy[7])
                {
                    case ("mono"):
                        // Postcards are set to colour even when the saved choice is "mono".
                        if (!bIsPostcard) { rdoMonochrome.Checked = true; }
                        else { rdoColour.Checked = true; }
                        break;

                    case ("colour"): rdoColour.Checked = true; break;
                }

                switch (this.proxy[8])
                {
                    case ("single"):
                        rdoSingle.Checked = true;
                        // The radio text and the mail type label both read "Single Letter" when
                        // bIsLetter is set, and "Single Card" otherwise.
                        rdoSingle.Text = (!(bIsLetter) ? "Single Card" : "Single Letter");
                        lblmail_type_choice.Text = (bIsLetter) ? "Single Letter" : "Single Card";
                        break;

                    case ("duplex"):
                        rdoMulti.Checked = true;
                        break;

                }

                // A form shorter than 700 pixels starts at zoom value 4; a taller form starts at
                // 0.
                if (this.Height < 700)
                {
                    zoomBar.Value = 4;
                }
                else
                {
                    zoomBar.Value = 0;
                }
            }
            catch
            {
            }

            bringFormToFront();
        }

        /// <summary>
        /// Centres the horizontal scroll bar at (Maximum - LargeChange) / 2. Example: a Maximum of
        /// 1000 and a LargeChange of 400 give a Value of 300.
        /// </summary>
        private void setScroll()
        {
            panel1.HorizontalScroll.Value = (panel1.HorizontalScroll.Maximum - panel1.HorizontalScroll.LargeChange) / 2;
            panel1.PerformLayout();
        }

        /// <summary>
        /// Unless a forced close is already under way, it flags the program as closing and runs the
        /// record timer's tick once. If that timer is still enabled afterwards, the user chooses to
        /// quit or stay. It then either closes without asking (closing flag, or a reason other than
        /// the user) or asks the user to confirm the cancel. Each path that closes sets close,
        /// calls CleanUpTempFiles and calls Close() again.
        /// </summary>
        private void Print_Preview_Closing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                closeProgram = true;
                closingAltatecTest = true;

                // closeProgram and closingAltatecTest are set before the direct tick, so that tick
                // sees that the program is closing.
                timerFileXml_Tick(btnCancel, e);

                // A timer still enabled after the direct tick is taken to mean records are still
                // waiting to be sent.
                if (timerFileXml.Enabled) // check if any items haven't already been sent
                {

                    DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\records\\");
                    int numFiles = di.GetFiles().Length;
                    // The wait estimate is the number of files times the interval in whole
                    // seconds. Example: 4 files and an interval of 5000 ms give 4 × 5 = 20
                    // seconds. Integer division makes any interval under 1000 ms count as 0.
                    int lTime = numFiles * (timerFileXml.Interval / 1000);

                    DialogResult canceldialog = MyBox.Show("The program is still submitting records to Altatec.\n\nThis should take approximately " + lTime + " seconds to complete.\n\nAre you sure you want to quit the program?", "Processing", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                    // Yes sets bForceClose, so the cancel-print question further down is skipped.
                    if (canceldialog == DialogResult.Yes)
                    {
                        bForceClose = true;
                    }
                    else
                    {
                        // No cancels the close, enables btnCancel again and returns before any
                        // cleanup.
                        e.Cancel = true;
                        btnCancel.Enabled = true;
                        return;
                    }
                }
            }

            // handle closing called multiple times
            if (close)
                return;

            // When closing is set or the close did not come from the user, the form closes without
            // asking.
            if (closing || e.CloseReason != CloseReason.UserClosing)
            {
                close = true;
                CleanUpTempFiles();
                // close is set before this Close() call, so the FormClosing event it raises
                // returns at the guard above.
                Close();
            }
            else
            {
                if (!bForceClose)
                {
                    // A close by the user must be confirmed; answering No sets e.Cancel and keeps
                    // the form open.
                    if (MyBox.Show("Are you sure you want to cancel this print?", "Cancel Print?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) == DialogResult.Yes)
                    {
                        // The preview image is disposed before CleanUpTempFiles runs.
                        if (pctPreview.Image != null)
                            pctPreview.Image.Dispose();

                        close = true;
                        CleanUpTempFiles();
                        Close();
                    }
                    else
                        e.Cancel = true;
                }
                else
                {
                                // A forced close takes the same steps as a confirmed cancel,
                                // without asking.
                                if (pctPreview.Image != null)
                                    pctPreview.Image.Dispose();

                                close = true;
                                CleanUpTempFiles();
                                Close();
                }
            }

            // This runs on every pass that gets past the close guard, including the pass where the
            // user answers No to the cancel question.
            cleanUpTempFolder();
        }

        /// <summary>
        /// Animates the delivery options panel by PANEL_STEP pixels per tick, moving every
        /// control below it by the same amount. It only acts while all the other panels are at
        /// height 0.
        /// </summary>
        private void timerdelivery_option_panel_Tick(object sender, EventArgs e)
        {
            // AutoScrollPosition.Y is zero or negative; adding it turns the stored unscrolled
            // positions into current client coordinates.
            int scrollpos = 0;
            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                scrollpos = panelButtons.AutoScrollPosition.Y;
            }
            try
            {
                if (pnlmail_type.Height == 0 &&
                    pnl_colour_management.Height == 0 &&
                    pnl_attach_file.Height == 0 &&
                    pnl_apply_letterhead.Height == 0)
                {
                    // While the label reads "expand", the panel grows towards 60 pixels; otherwise
                    // it shrinks towards 0.
                    if (lblhidden_button_click_delivery_options.Text == "expand")
                    {
                        if (pnldelivery_options.Height < 60)
                        {
                            // Each tick adds PANEL_STEP to the panel height and to the y of every
                            // control below it, so the stack stays packed.
                            pnldelivery_options.Height = pnldelivery_options.Height + PANEL_STEP;
                            // Location is the stored position plus scroll plus step, and then the
                            // stored value grows by the step, so the field keeps the unscrolled
                            // coordinate.
                            btnmail_type.Location = new Point(1, btnmailtype_v_position + scrollpos + PANEL_STEP);
                            pnlmail_type.Location = new Point(1, pnlmailtype_v_position + scrollpos + PANEL_STEP);
                            btnmailtype_v_position = btnmailtype_v_position + PANEL_STEP;
                            pnlmailtype_v_position = pnlmailtype_v_position + PANEL_STEP;
                            // The choice labels are placed at x = 134, beside their header
                            // buttons; the buttons and panels are placed at x = 1.
                            lblmail_type_choice.Location = new Point(134, lblmail_type_choice_v_position + scrollpos + PANEL_STEP);
                            lblmail_type_choice_v_position = lblmail_type_choice_v_position + PANEL_STEP;
                            btncolour_management.Location = new Point(1, btncolour_management_v_position + scrollpos + PANEL_STEP);
                            pnl_colour_management.Location = new Point(1, pnlcolour_management_v_position + scrollpos + PANEL_STEP);
                            btncolour_management_v_position = btncolour_management_v_position + PANEL_STEP;
                            pnlcolour_management_v_position = pnlcolour_management_v_position + PANEL_STEP;
                            lblcolour_choice.Location = new Point(134, lblcolour_choice_v_position + scrollpos + PANEL_STEP);
                            lblcolour_choice_v_position = lblcolour_choice_v_position + PANEL_STEP;
                            btn_attach_file.Location = new Point(1, btnattach_file_v_position + scrollpos + PANEL_STEP);
                            pnl_attach_file.Location = new Point(1, pnlattach_file_v_position + scrollpos + PANEL_STEP);
                            btnattach_file_v_position = btnattach_file_v_position + PANEL_STEP;
                            pnlattach_file_v_position = pnlattach_file_v_position + PANEL_STEP;
                            btnapply_letterhead.Location = new Point(1, btnapply_letterhead_v_position + scrollpos + PANEL_STEP);
                            pnl_apply_letterhead.Location = new Point(1, pnl_apply_letterhead_v_position + scrollpos + PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position + PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position + PANEL_STEP;
                            btnMyAccount.Location = new Point(1, btnmy_account_v_position + scrollpos + PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position + PANEL_STEP;
                            btnProxy.Location = new Point(1, btnProxy_v_position + scrollpos + PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position + PANEL_STEP;
                            btnHelp.Location = new Point(1, btnHelp_v_position + scrollpos + PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position + PANEL_STEP;
                        }
                        else
                        {
                            // The timer is switched off only when the height equals exactly 60,
                            // and the header button is then scrolled into view.
                            if (pnldelivery_options.Height == 60)
                            {
                                timerdelivery_option_panel.Enabled = false;
                                panelButtons.ScrollControlIntoView(btndelivery_options);
                            }
                        }
                    }
                    else
                    {
                        // Collapsing undoes the expand step by step: the height and every lower
                        // control move up by PANEL_STEP each tick.
                        if (pnldelivery_options.Height > 0)
                        {
                            pnldelivery_options.Height = pnldelivery_options.Height - PANEL_STEP;
                            btnmail_type.Location = new Point(1, btnmailtype_v_position + scrollpos - PANEL_STEP);
                            pnlmail_type.Location = new Point(1, pnlmailtype_v_position + scrollpos - PANEL_STEP);
                            btnmailtype_v_position = btnmailtype_v_position - PANEL_STEP;
                            pnlmailtype_v_position = pnlmailtype_v_position - PANEL_STEP;
                            lblmail_type_choice.Location = new Point(134, lblmail_type_choice_v_position + scrollpos - PANEL_STEP);
                            lblmail_type_choice_v_position = lblmail_type_choice_v_position - PANEL_STEP;
                            btncolour_management.Location = new Point(1, btncolour_management_v_position + scrollpos - PANEL_STEP);
                            pnl_colour_management.Location = new Point(1, pnlcolour_management_v_position + scrollpos - PANEL_STEP);
                            btncolour_management_v_position = btncolour_management_v_position - PANEL_STEP;
                            pnlcolour_management_v_position = pnlcolour_management_v_position - PANEL_STEP;
                            lblcolour_choice.Location = new Point(134, lblcolour_choice_v_position + scrollpos - PANEL_STEP);
                            lblcolour_choice_v_position = lblcolour_choice_v_position - PANEL_STEP;
                            btn_attach_file.Location = new Point(1, btnattach_file_v_position + scrollpos - PANEL_STEP);
                            pnl_attach_file.Location = new Point(1, pnlattach_file_v_position + scrollpos - PANEL_STEP);
                            btnattach_file_v_position = btnattach_file_v_position - PANEL_STEP;
                            pnlattach_file_v_position = pnlattach_file_v_position - PANEL_STEP;
                            btnapply_letterhead.Location = new Point(1, btnapply_letterhead_v_position + scrollpos - PANEL_STEP);
                            pnl_apply_letterhead.Location = new Point(1, pnl_apply_letterhead_v_position + scrollpos - PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position - PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position - PANEL_STEP;
                            btnMyAccount.Location = new Point(1, btnmy_account_v_position + scrollpos - PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position - PANEL_STEP;
                            btnProxy.Location = new Point(1, btnProxy_v_position + scrollpos - PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position - PANEL_STEP;
                            btnHelp.Location = new Point(1, btnHelp_v_position + scrollpos - PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position - PANEL_STEP;
                        }
                        else
                        {
                            // The timer stops once the height reaches exactly 0.
                            if (pnldelivery_options.Height == 0)
                            {
                                timerdelivery_option_panel.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during a tick is reported in a message box; the timer's enabled
                // state is not changed here.
                MyBox.Show("There has been an error in the timerdelivery_option_panel_Tick process", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 
                    MessageBoxSystemModal, this);
            }
        }

        /// <summary>
        /// Toggles the delivery options panel. An empty hidden label means collapsed: it calls
        /// closeopenpanels, sets the label to "expand", shows the panel and sets the minus image.
        /// Otherwise it clears the label, hides the panel and sets the plus image. Either way it
        /// starts the timer, and the timer's ticks do the resizing.
        /// </summary>
        private void btndelivery_options_Click(object sender, EventArgs e)
        {
            if (lblhidden_button_click_delivery_options.Text == "")
            {
                closeopenpanels();
                lblhidden_button_click_delivery_options.Text = "expand";
                pnldelivery_options.Visible = true;
                btndelivery_options.Image = Properties.Resources.print_preview_button_minus1;
            }
            else
            {
                lblhidden_button_click_delivery_options.Text = "";
                pnldelivery_options.Visible = false;
                btndelivery_options.Image = Properties.Resources.print_preview_button_plus11;
            }
            
            //set v position of panel so it does not move while page is scrolled

            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                // When the strip is scrolled down, the panel is placed at its stored unscrolled
                // position plus the (negative) scroll offset.
                pnldelivery_options.Location = new Point(1, pnldeliveryoptions_v_position + panelButtons.AutoScrollPosition.Y);
            }
            timerdelivery_option_panel.Enabled = true;
        }

        /// <summary>
        /// Toggles the mail type panel the same way as the delivery options button, using its own
        /// hidden label and timer.
        /// </summary>
        private void btnmail_type_Click(object sender, EventArgs e)
        {

            if (lblhidden_button_click_mail_type.Text == "")
            {
                closeopenpanels();
                
                lblhidden_button_click_mail_type.Text = "expand";
                pnlmail_type.Visible = true;
                btnmail_type.Image = Properties.Resources.print_preview_button_minus1;
            }
            else
            {
                lblhidden_button_click_mail_type.Text = "";
                pnlmail_type.Visible = false;
                btnmail_type.Image = Properties.Resources.print_preview_button_plus11;
            }

            //set v position of panel so it does not move while page is scrolled

            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                // Places the panel at its stored position shifted by the scroll offset, as in the
                // delivery options handler.
                pnlmail_type.Location = new Point(1, pnlmailtype_v_position + panelButtons.AutoScrollPosition.Y);
            }

            timermail_type_panel.Enabled = true;
        }

        /// <summary>
        /// Animates the mail type panel. The target height is 170 when multi mode is checked and 60
        /// otherwise. Only the controls below this panel move (colour management down to Help); the
        /// delivery options controls above it stay where they are. A tick does nothing unless the
        /// other four panels have height 0.
        /// </summary>
        private void timermail_type_panel_Tick(object sender, EventArgs e)
        {
            int scrollpos = 0;
            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                scrollpos = panelButtons.AutoScrollPosition.Y;
            }
            int panelHeight;
            try
            {
                if (pnldelivery_options.Height == 0 &&
                    pnl_colour_management.Height == 0 &&
                    pnl_attach_file.Height == 0 &&
                    pnl_apply_letterhead.Height == 0)
                {
                    if (lblhidden_button_click_mail_type.Text == "expand")
                    {
                        if (rdoMulti.Checked)
                        {
                            panelHeight = 170;
                        }
                        else
                        {
                            panelHeight = 60;
                        }



                        // The height is compared with the target on every tick, so checking multi
                        // mode during an expand changes where the panel stops.
                        if (pnlmail_type.Height < panelHeight)
                        {
                            pnlmail_type.Height = pnlmail_type.Height + PANEL_STEP;
                            btncolour_management.Location = new Point(1, btncolour_management_v_position + scrollpos + PANEL_STEP);
                            pnl_colour_management.Location = new Point(1, pnlcolour_management_v_position + scrollpos + PANEL_STEP);
                            btncolour_management_v_position = btncolour_management_v_position + PANEL_STEP;
                            pnlcolour_management_v_position = pnlcolour_management_v_position + PANEL_STEP;
                            lblcolour_choice.Location = new Point(134, lblcolour_choice_v_position + scrollpos + PANEL_STEP);
                            lblcolour_choice_v_position = lblcolour_choice_v_position + PANEL_STEP;
                            btn_attach_file.Location = new Point(1, btnattach_file_v_position + scrollpos + PANEL_STEP);
                            pnl_attach_file.Location = new Point(1, pnlattach_file_v_position + scrollpos + PANEL_STEP);
                            btnattach_file_v_position = btnattach_file_v_position + PANEL_STEP;
                            pnlattach_file_v_position = pnlattach_file_v_position + PANEL_STEP;
                            btnapply_letterhead.Location = new Point(1, btnapply_letterhead_v_position + scrollpos + PANEL_STEP);
                            pnl_apply_letterhead.Location = new Point(1, pnl_apply_letterhead_v_position + scrollpos + PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position + PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position + PANEL_STEP;
                            btnMyAccount.Location = new Point(1, btnmy_account_v_position + scrollpos + PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position + PANEL_STEP;
                            btnProxy.Location = new Point(1, btnProxy_v_position + scrollpos + PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position + PANEL_STEP;
                            btnHelp.Location = new Point(1, btnHelp_v_position + scrollpos + PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position + PANEL_STEP;
                        }
                        else
                        {
                            // The panel stops and its header is scrolled into view only when the
                            // height equals the target exactly.
                            if (pnlmail_type.Height == panelHeight)
                            {
                                timermail_type_panel.Enabled = false;
                                panelButtons.ScrollControlIntoView(btnmail_type);
                            }
                        }
                    }
                    else
                    {
                        // Collapse: the panel and every control below it move up by PANEL_STEP
                        // each tick until the height reaches 0.
                        if (pnlmail_type.Height > 0)
                        {
                            pnlmail_type.Height = pnlmail_type.Height - PANEL_STEP;
                            btncolour_management.Location = new Point(1, btncolour_management_v_position + scrollpos - PANEL_STEP);
                            pnl_colour_management.Location = new Point(1, pnlcolour_management_v_position + scrollpos - PANEL_STEP);
                            btncolour_management_v_position = btncolour_management_v_position - PANEL_STEP;
                            pnlcolour_management_v_position = pnlcolour_management_v_position - PANEL_STEP;
                            lblcolour_choice.Location = new Point(134, lblcolour_choice_v_position + scrollpos - PANEL_STEP);
                            lblcolour_choice_v_position = lblcolour_choice_v_position - PANEL_STEP;
                            btn_attach_file.Location = new Point(1, btnattach_file_v_position + scrollpos - PANEL_STEP);
                            pnl_attach_file.Location = new Point(1, pnlattach_file_v_position + scrollpos - PANEL_STEP);
                            btnattach_file_v_position = btnattach_file_v_position - PANEL_STEP;
                            pnlattach_file_v_position = pnlattach_file_v_position - PANEL_STEP;
                            btnapply_letterhead.Location = new Point(1, btnapply_letterhead_v_position + scrollpos - PANEL_STEP);
                            pnl_apply_letterhead.Location = new Point(1, pnl_apply_letterhead_v_position + scrollpos - PANEL_STEP);
                            btnapply_letterhead_v_position = btnapply_letterhead_v_position - PANEL_STEP;
                            pnl_apply_letterhead_v_position = pnl_apply_letterhead_v_position - PANEL_STEP;
                            btnMyAccount.Location = new Point(1, btnmy_account_v_position + scrollpos - PANEL_STEP);
                            btnmy_account_v_position = btnmy_account_v_position - PANEL_STEP;
                            btnProxy.Location = new Point(1, btnProxy_v_position + scrollpos - PANEL_STEP);
                            btnProxy_v_position = btnProxy_v_position - PANEL_STEP;
                            btnHelp.Location = new Point(1, btnHelp_v_position + scrollpos - PANEL_STEP);
                            btnHelp_v_position = btnHelp_v_position - PANEL_STEP;
                        }
                        else
                        {
                            if (pnlmail_type.Height == 0)
                            {
                                timermail_type_panel.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the tick is shown in an error box, just as in the delivery
                // options tick.
                MyBox.Show("There has been an error in the timermail_type_panel_Tick process", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                    MessageBoxSystemModal, this);
            }
        }

        /// <summary>
        /// Toggles the colour management panel with its own hidden label, as the other header
        /// buttons do. It calls closeopenpanels before expanding and swaps the plus and minus
        /// images. It then corrects the panel position for scrolling and starts
        /// timercolour_management_panel.
        /// </summary>
        private void btncolour_management_Click(object sender, EventArgs e)
        {
            if (lblhidden_button_click_colour_management.Text == "")
            {
                closeopenpanels();
                lblhidden_button_click_colour_management.Text = "expand";
                pnl_colour_management.Visible = true;
                btncolour_management.Image = Properties.Resources.print_preview_button_minus1;

            }
            else
            {
                lblhidden_button_click_colour_management.Text = "";
                pnl_colour_management.Visible = false;
                btncolour_management.Image = Properties.Resources.print_preview_button_plus11;
            }
            // Uses the same scroll correction as the other headers, from the stored colour
            // management position.
            if (panelButtons.AutoScrollPosition.Y < 0)
            {
                pnl_colour_management.Location = new Point(1, pnlcolour_management_v_position + panelButtons.AutoScrollPosition.Y);
            }
            
            timercolour_management_panel.Enabled = true;
        }
        #endregion
    }

    #endregion
}
