/*
 * Splits the previewed PDF into separate letters, either where a keyword appears inside a drawn
 * area or every fixed number of sides, and switches the preview between the whole document and
 * each resulting split. The split button toggles on its own caption: "Split" validates the chosen
 * mode, calls splitter.SplitPDF on usedPDFName and fills the split list, while "Reset" clears the
 * splits and shows the original pdfName again. Selecting a list entry calls ViewSplit, which
 * renders the first page of that split and sets usedPDFName to it. bLoading is held true for the
 * length of the handler and set back to false on each return path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Threading;

namespace ZalvaRo
{
    /// <summary>
    /// Summary description for Print_preview.
    /// </summary>
    public partial class Print_preview : Form
    {
        #region New Code for splitting prototype
        /// <summary>
        /// Handles both the split and the reset action, chosen by the button caption, which this
        /// method also flips after each successful action.
        /// </summary>
        private void btnSplitReset_Click(object sender, EventArgs e)
        {
            lbldeliverychoice.Visible = false;
            lblmail_type_choice.Visible = false;
            lblcolour_choice.Visible = false;
            // Set before any work so other handlers can tell that controls are changing
            // programmatically; each early return below sets it back to false.
            bLoading = true;
            if (btnSplitReset.Text == "Reset")
            {
                btnPrint.Text = "Print";
                DisableAllControls();
                rdoSingle.Enabled = true;
                rdoMulti.Enabled = true;
                cmbKeywordCoords.Enabled = true;
                pnlKeyword.Enabled = true;
                pnlSideCount.Enabled = true;
                btnSplitReset.Text = "Split";
                // Reset path: ViewSplit(-1) shows the unsplit pdfName and sets usedPDFName back to
                // it, so a later split works on the whole document rather than on a single split
                // file.
                ClearSplitDocuments();
                ViewSplit(-1);
                EnableAllControls();
                pnlSplit.Visible = false;
                // Marks the document as unsplit and forgets the indexes of letters that failed
                // earlier.
                bUnsplit = true;
                bUploadBadFiles = false;
                qiFaledLetterIndex.Clear();
            }
            else
            {
                // In keyword mode sideCount stays -1; in side-count mode the keyword stays empty
                // and the area stays zero, so SplitPDF receives the settings of one mode only.
                double iLeft = 0, iTop = 0, iWidth = 0, iHeight = 0;
                string splitKeyword = "";
                int sideCount = -1;

                // Index 0 is keyword mode, where the keyword must be found inside the given area;
                // any other index means splitting every fixed number of sides.
                if (cmbKeywordCoords.SelectedIndex == 0)
                {
                    if (txtSplitKeyword.Text.Trim() == "")
                    {
                        MyBox.Show("You must enter a Keyword that appears at the head of each letter.",
                            "Missing Keyword", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                            MessageBoxSystemModal, this);
                        bLoading = false;
                        return;
                    }

                    if (txtSpliCoords.Text.Trim() == "")
                    {
                        MyBox.Show("You must enter a valid set of coordinates where the keyword appears on the first page of a letter.\n\n- Click the 'Draw Area' button to draw around the keyword on the preview or,\n- Enter the coordinates manually in the correct format (Left,Top,Width,Height).",
                            "Missing/Incorrect Keyword Coordinates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                            MessageBoxSystemModal, this);
                        bLoading = false;
                        return;
                    }

                    // Coordinates are typed or drawn as Left,Top,Width,Height; fewer than four
                    // parts is rejected, and parts after the fourth are ignored.
                    string[] sCoords = txtSpliCoords.Text.Split(',');

                    if (sCoords.Length < 4 ||
                        !(IsNumber(sCoords[0].Trim()) &&
                        IsNumber(sCoords[1].Trim()) &&
                        IsNumber(sCoords[2].Trim()) &&
                        IsNumber(sCoords[3].Trim())))
                    {
                        MyBox.Show("Valid Keyword Coordinates must be entered. Make sure only Numbers and Commas are within the Coordinate text box.",
                            "Missing/Incorrect Keyword Coordinates", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                            MessageBoxSystemModal, this);
                        bLoading = false;
                        return;
                    }
                    // Converts each value from preview pixels at imDPI to PDF points at 72 per
                    // inch; for example, with imDPI at 150 a left of 300 pixels becomes 300 / 150
                    // * 72 = 144 points.
                    iLeft = Convert.ToInt32(sCoords[0].Trim());
                    iLeft = (iLeft / imDPI) * 72;
                    iTop = Convert.ToInt32(sCoords[1].Trim());
                    iTop = (iTop / imDPI) * 72;
                    iWidth = Convert.ToInt32(sCoords[2].Trim());
                    iWidth = (iWidth / imDPI) * 72;
                    iHeight = Convert.ToInt32(sCoords[3].Trim());
                    iHeight = (iHeight / imDPI) * 72;

                    splitKeyword = txtSplitKeyword.Text.Trim();
                }
                else
                {
                    // Text that is empty or not all digits becomes -1, which the check below then
                    // rejects.
                    if (txtSideCount.Text.Trim() != "" && IsNumber(txtSideCount.Text.Trim()))
                        sideCount = Convert.ToInt32(txtSideCount.Text.Trim());
                    else sideCount = -1;

                    // The side count must lie between 1 and MAX_SIDES inclusive.
                    if (!(sideCount > 0))
                    {
                        MyBox.Show("You must enter a valid Side Split Count, greater than Zero.",
                            "Invalid Side Split Count", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                            MessageBoxSystemModal, this);
                        bLoading = false;
                        return;
                    }
                    if (sideCount > MAX_SIDES)
                    {
                        MyBox.Show("You will not be able to print letters greater than " + MAX_SIDES + " sides. Please enter a lower number.",
                            "Split Count too high", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxSystemModal, this);
                        bLoading = false;
                        return;
                    }
                }

                // Controls stay disabled while the split runs; CleanUpSplitFiles runs first so
                // files from an earlier split are removed.
                DisableAllControls();

                CleanUpSplitFiles();

                try
                {
                    // Returns the number of split documents, which PopulateSplitDocuments then
                    // uses to fill the list; the area is truncated to whole points here.
                    splitCount = splitter.SplitPDF(usedPDFName, sideCount, splitKeyword, (int)iLeft, (int)iTop, (int)iWidth, (int)iHeight);
                    bUnsplit = false;
                }
                catch (BadPDFException)
                {
                    // A BadPDFException is thrown again with guidance for the user, so it leaves
                    // this handler instead of reaching the message box below.
                    throw new BadPDFException("This can happen with PDFs produced outside of the " + buildDetails.APP_NAME +
                    " printer.\nPlease close the print client, select 'Open PDF in " + buildDetails.APP_NAME +
                    " print client' from the Start menu, and select your PDF in the resulting dialog.");
                }
                catch (Exception e1)
                {
                    // -1 marks a failed split so the check below restores the controls and returns
                    // without populating the split list. splitCount is then reset to 0.
                    splitCount = -1; // so we don't trigger 0 splits condition

                    // A null-reference message from the splitter gets the same advice about PDFs
                    // made elsewhere; any other message is shown as it is.
                    if (e1.Message.Contains("Object reference not set"))
                    {
                        MyBox.Show("There was a problem splitting this document.\n\n" +
                            "This can happen with PDFs produced outside of the " + buildDetails.APP_NAME +
                    " printer.\nPlease close the print client, select 'Send PDF to " + buildDetails.APP_NAME +
                    "' from the Start menu, and select your PDF in the resulting dialog.",
                             "Splitting Exception", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                             MessageBoxSystemModal, this);
                    }
                    else

                        MyBox.Show("There was a problem splitting this document:\n\n" + e1.Message, "Splitting Exception", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxSystemModal, this);
                }

                // Failure path: controls come back and the list is left as it was.
                if (splitCount == -1)
                {
                    EnableAllControls();
                    splitCount = 0;
                    bLoading = false;
                    return;
                }

                PopulateSplitDocuments(splitCount);
                EnableAllControls();
                btnSplitReset.Text = "Reset";
                rdoSingle.Enabled = false;
                rdoMulti.Enabled = false;
                cmbKeywordCoords.Enabled = false;
                pnlKeyword.Enabled = false;
                pnlSideCount.Enabled = false;
                // Clearing and then selecting the first entry raises SelectedIndexChanged, which
                // previews the first split through ViewSplit(0).
                lstSplit.SelectedIndices.Clear();
                if (lstSplit.Items.Count > 0) lstSplit.Items[0].Selected = true;
                pnlSplit.Visible = true;
            }
            bLoading = false;
            // Runs after both branches so the button panel scrolls to the mail type button.
            panelButtons.ScrollControlIntoView(btnmail_type);
        }

        /// <summary>
        /// Returns false for an empty string, which has no number to convert. char.IsNumber also
        /// accepts non-ASCII numeric characters, which Convert.ToInt32 may then fail to parse.
        /// </summary>
        public bool IsNumber(string input)
        {
            // Each character must be numeric; an empty string returns false because its length is
            // zero.
            foreach (char c in input)
                if (!char.IsNumber(c)) return false;
            return input.Length > 0;
        }

        /// <summary>
        /// Renders the first page of split index, or of the original pdfName when index is
        /// negative, into the preview and sets usedPDFName to that file.
        /// </summary>
        private void ViewSplit(int index){
            pctPreview.Visible = false;
            string appdatapath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appdatapath += "\\rennovio\\";

            // Up to three attempts to remove the old preview images, with a three second pause
            // after each failure; a success sets tries to 0 to leave the loop, and a third failure
            // is passed over silently.
            int tries = 3;
            while (tries-->0)
            {
                try
                {
                    CleanUpImages();
                    tries = 0;
                }
                catch
                {
                    // windows Image component was possibly holding file reference; wait then try again
                    Thread.Sleep(3000);
                }
            }

            string fileName, fullFileName;
            FileInfo fi;
            // get the 1st page of the first split, and display it
            if (index < 0)
            {
                fi = new FileInfo(this.pdfName);
            }
            else
            {
                fi = new FileInfo(GetSplitFile(index));
            }

            fileName = fi.Name;
            fullFileName = fi.FullName;

            // When a letterhead is selected, the ".withBG.pdf" file next to the document is
            // rendered instead of the plain one.
            pageCount = CreateImageBatch(
                !bLetterheadSelected ? fullFileName : fullFileName + ".withBG.pdf",
                appdatapath + "tmp",
                fileName + "_preview",
                1,
                false);
            DeleteTempOverlayFiles();

            // A postcard preview starts from image 2, any other document from image 1; nothing is
            // shown if no pages were rendered.
            if (pageCount > 0)
            {
                if (bIsPostcard)
                {
                    AddAddressBoxCard(DicImageList[2]);
                }
                else
                {
                    AddAddressBox(DicImageList[1]);
                }

                // The address box image is written to the same path with "addr" appended, then
                // moved over the plain image so the preview file keeps its usual name.
                File.Delete(!bIsPostcard ? DicImageList[1] : DicImageList[2]);
                FileInfo addrImage = new FileInfo(!bIsPostcard ? DicImageList[1] + "addr" : DicImageList[2] + "addr");
                FileInfo plainImage = new FileInfo(!bIsPostcard ? DicImageList[1] : DicImageList[2]);
                if (plainImage.Exists)
                {
                    plainImage.Delete();
                    addrImage.MoveTo(!bIsPostcard ? DicImageList[1] : DicImageList[2]);
                }
                else
                    addrImage.MoveTo(!bIsPostcard ? DicImageList[1] : DicImageList[2]);

                // Strips the page file suffix to leave the shared path prefix of the preview
                // images.
                globalPreviewMask = !bIsPostcard ? DicImageList[1].Replace("00001.jpg", "") : DicImageList[2].Replace("00002.jpg", "");
                usedPDFName = fullFileName;
                updateImage(true);
                pctPreview.Visible = true;
                currentPage = bIsPostcard ? 2 : 1;
            }
            // Runs whether or not any page was rendered, so controls disabled by the caller are
            // always restored.
            EnableAllControls();

        }
        /// <summary>
        /// Does nothing while the selection is empty, for example just after SelectedIndices.Clear.
        /// </summary>
        private void lstSplit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSplit.SelectedIndices.Count > 0)
            {
                ViewSplit(lstSplit.SelectedIndices[0]);
            }
        }


        /// <summary>
        /// Toggles keyword area drawing on its caption; while drawing, the mode selector is
        /// disabled so the mode cannot change before the area is set, and CoordDrawing holds the
        /// current state.
        /// </summary>
        private void btnDraw_Click(object sender, EventArgs e)
        {
            if (btnDraw.Text == "Cancel")
            {
                btnDraw.Text = "Draw Area";
                this.Cursor = Cursors.Default;
                btnDraw.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                CoordDrawing = false;
                cmbKeywordCoords.Enabled = true;
            }
            else
            {
                cmbKeywordCoords.Enabled = false;
                btnDraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnDraw.Text = "Cancel";
                this.Cursor = Cursors.Cross;
                CoordDrawing = true;
            }

        }
        #endregion

    }
}
