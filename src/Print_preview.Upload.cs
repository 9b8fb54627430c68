/*
 * Uploads a mail-merge print job one item per timer tick and also tracks a mouse-drawn selection
 * rectangle over the page preview. Each tick, while bTimedUpload is set, re-checks the
 * attachments, picks the next letter (or the failed ones on a re-print), merges any attachments
 * into it, checks its page count and postcode, and hands it to the upload client, then marks its
 * row in the split list. When iTimedUploadIterator passes the last item, a summary step either
 * queues the red rows for a re-print or reports success and closes the form. The flags
 * bTimedUpload and bTimedUploadProcessing, the iterator and the failed-index queue are shared by
 * every tick, so their reset on each exit path keeps later ticks working. The same timer, with the
 * MouseDown and MouseUp handlers, turns a drag on the preview into image-pixel coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Drawing.Text;
using System.Drawing.Printing;
using Microsoft.Win32;
using ZalvaRo;
using IWshRuntimeLibrary;
using System.Linq;
using System.Data.Odbc;
using System.IO.Compression;
using System.Collections.Concurrent;
using iTextSharp.text.pdf;
using org.apache.pdfbox.util;

namespace ZalvaRo
{
    public partial class Print_preview : Form
    {
        #region Functions

        #region Timer

        /// <summary>
        /// Runs on every tick of the form's timer and does two separate jobs: one step of the
        /// upload run, then an update of the coordinate rectangle while the user drags on the
        /// preview. Each upload exit path below must clear bTimedUploadProcessing, or no later tick
        /// would process anything.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            #region uploadprocessing
            // bTimedUploadProcessing works as a re-entry guard. It is set before any work, so a
            // tick that arrives while an item is still being handled skips the whole upload
            // section.
            if (this.bTimedUpload && !this.bTimedUploadProcessing)
            {
                
                this.bTimedUploadProcessing = true;
               

                #region AttachmentCheck
                
                #region AttachmentCheckForSplit
                // Runs on every tick of the run, before each item, so an attachment that becomes
                // unreadable partway through still stops the run. An empty attach list skips the
                // check.
                if (this.lstAttach.Items.Count > 0)
                {
                    // The splitter is only used here to test each attachment. checkPDFSize returns
                    // false both for a wrong page size and for a file it cannot read, and
                    // bInvalidPDF tells the two apart.
                    PDFSplitter pdfSplit = new PDFSplitter(usedPDFName);
                    String attachmentFile;
                    bool bAttachmentError;
                    bool isPDFAttachmentOk;
                    bAttachmentError = false;
                    for (int i = 0; i < this.lstAttach.Items.Count; i++)
                    {
                        attachmentFile=this.lstAttach.Items[i].Name;
                        isPDFAttachmentOk = pdfSplit.checkPDFSize(attachmentFile);
                        if (!isPDFAttachmentOk)
                        {
                            FileInfo attachmentFileInfo = new FileInfo(attachmentFile);
                            String fileNameToDisplay = attachmentFileInfo.Name;
                            // bInvalidPDF false with a failed check means the file opened but is
                            // not A4, so the row shows a size error rather than an access error.
                            if (!pdfSplit.bInvalidPDF)
                            {
                                ListViewItem a = lstAttach.Items[i];
                                a.SubItems[0].Text = fileNameToDisplay + " - Not A4 size";
                            }
                            else
                            {
                                ListViewItem a = lstAttach.Items[i];
                                a.SubItems[0].Text = fileNameToDisplay + " - Unable to access";
                                // The flag is cleared here so that it does not carry over and
                                // mislabel the next attachment in the loop.
                                pdfSplit.bInvalidPDF = false;
                            }

                            // The loop keeps going after a failure so that every bad attachment is
                            // marked red, not just the first one.
                            bAttachmentError = true;
                            lstAttach.Items[i].BackColor = Color.Red;
                            lstAttach.Items[i].ForeColor = Color.White;
                        }

                    }
                    // Any bad attachment cancels the entire run, not just the current letter. The
                    // preview and controls are restored, and both timer flags are cleared so later
                    // ticks do nothing until a new run starts.
                    if (bAttachmentError)
                        {
                            progThread.Abort();
                            EnableAllControls();
                            pctPreview.Visible = true;
                            MyBox.Show("Error - one or more of your file attachments are not A4 size or are inaccessible.\n\nPlease check the size of your attachments and ensure they are not password protected, empty or corrupted." +
                                (bRequestedSendSelf ? "\n\nYour send to self " + (bIsPostcard ? "postcard " : "letter ") + "was not sent." : ""), "Attachment Error",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            btn_attach_automatic();
                            bTimedUpload = false;
                            this.bTimedUploadProcessing = false;
                            return;
                        }
                }
                #endregion
                
                #endregion

                #region once_done_upload

                // This is the completion test. A single upload has one item, and a split upload
                // has one per entry in splitup. For example, with three split letters the summary
                // runs on the first tick after the iterator reaches 3.
                if (iTimedUploadIterator >= (bSingleUpload ? 1 : splitup.Length))
                {
                    try
                    {
                        // Abort may throw if the progress thread has already ended, so the empty
                        // catch lets the summary continue either way.
                        progThread.Abort();
                    }
                    catch { }
                   
                    bTimedUpload = false;

                    #region Fail_Upload
                    // A failure in any letter, whether from upload or attachment merging, ends the
                    // run in re-print mode instead of closing the form.
                    if (bUploadError || bAttachError)
                    {
                        this.EnableAllControls();
                        SetConstantStatusBarMessage("Error Uploading some " + (bIsPostcard ? "Postcards" : "Letters"));
                        // Every row still coloured red is queued by index. A row turns red for an
                        // upload, attachment or postcode failure, so the queue holds exactly the
                        // letters the next Re-Print will retry (see the dequeue in the per-item
                        // step).
                        for (int i = 0; i < this.lstSplit.Items.Count; i++)
                        {
                            
                            if(lstSplit.Items[i].BackColor == Color.Red)
                                qiFaledLetterIndex.Enqueue(i);
                        }
                       
                        this.btnPrint.Enabled = true;
                        this.MaximizeBox = true;
                        this.pctPreview.Visible = true;
                        this.bUploadError = false;
                        // The iterator goes back to 0 so the completion test does not fire at once
                        // when the user starts the re-print.
                        iTimedUploadIterator = 0;
                        if (lstSplit.Items.Count > 0)
                        {
                            if (lstSplit.Items[0].Selected)
                            {
                                this.btnPrint.Enabled = true;
                            }
                            lstSplit.Items[0].Selected = true;
                        }

                        
                        // With bUploadBadFiles set, the next run draws its letter indices from
                        // qiFaledLetterIndex and not from the iterator.
                        this.btnPrint.Text = "Re-Print";
                        this.bUploadBadFiles = true;
                        
                        #region AttachmentError

                        if (bAttachError)
                        {
                            // The wording depends on the queue size. For example, with 2 of 5 rows
                            // queued the message says "some", and with 5 of 5 it says "all".
                            MyBox.Show("There was a problem uploading " + ((qiFaledLetterIndex.Count < this.lstSplit.Items.Count) ? "some" : "all") + " of your "+ (bIsPostcard? "postcards." : "letters.") +" They are highlighted red in the Split List, with a reason for the failure. Any problem attachments will also be highlighted in their own list.\n\n" +
                                "Clicking Re-Print will attempt to re-print only the failed "+(bIsPostcard? "postcards," : "letters,") +" though you may have to return to " +
                                "your original mail-merged document and re-print only the failed ones to the " + buildDetails.APP_NAME + " printer. " +
                                "\nPlease make sure you can open any attachments normally in your default PDF reader, before adding them to the Attach list.", "Error Adding Attachments", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                            // When the mail-type panel has zero height, its button's click handler
                            // is called before the button is scrolled into view.
                            if (this.pnlmail_type.Height == 0)
                            {
                                btnmail_type_Click(btnmail_type, e);
                            }

                            this.panelButtons.ScrollControlIntoView(this.btnmail_type);
                            // The self-send result is reported separately. Success is reported
                            // only once per run, because bNotifiedSelfSendSuccess is set after the
                            // message.
                            if (bSelfSendError)
                            {
                                MyBox.Show("There was an error when uploading your send to self " + (bIsPostcard ? "postcard." : "letter."), "Self Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            }
                            else if (bSelfSendUploaded && !bNotifiedSelfSendSuccess)
                            {
                                MyBox.Show("Your send to self " + (bIsPostcard ? "postcard " : "letter ") + "was sent successfully.", "Self Send Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                bNotifiedSelfSendSuccess = true;
                            }

                            // A non-null first slot in altatec_failed_patientID is taken to mean
                            // that at least one error was recorded. The question is only asked
                            // when submitToAltatec is on.
                            if (altatec_failed_patientID[0] != null && submitToAltatec == true)
                            {
                                DialogResult res1 = MyBox.Show("Errors have been recorded when creating the files for posting to the Altatec system.\r\n\r\n" +
                                "Would you like to view the error report?",
                                "View Error Log?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                                if (res1 == DialogResult.Yes)
                                {
                                    ZalvaRo.Altatec_error_log errorLog = new ZalvaRo.Altatec_error_log();
                                    errorLog.ShowDialog();
                                }
                            }
                        }

                        #endregion

                        #region Generalerror
                        else
                        {
                            // This is the same summary as the attachment case, without the
                            // attachment advice. Here the "some"/"all" choice is again made by
                            // comparing the queue count with the row count.
                            MyBox.Show("There was a problem uploading " + ((qiFaledLetterIndex.Count < this.lstSplit.Items.Count) ? "some" : "all") +
                                " of your "+ (bIsPostcard? "postcards." : "letters.") +" They are highlighted red in the Split List, with a reason for the failure." +
                                "\n\nClicking Re-Print will attempt to re-print only the failed "+(bIsPostcard? "postcards," : "letters,") +" though you may have to return to "+
                                "your original mail-merged document and re-print only the failed ones to the " + buildDetails.APP_NAME + " printer.",
                                "Error Uploading Letters", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                            if (this.pnlmail_type.Height == 0)
                            {
                                btnmail_type_Click(btnmail_type, e);
                            }

                            this.panelButtons.ScrollControlIntoView(this.btnmail_type);
                            if (bSelfSendError)
                            {
                                MyBox.Show("There was an error when uploading your send to self " + (bIsPostcard ? "postcard." : "letter."), "Self Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            }
                            else if (bSelfSendUploaded && !bNotifiedSelfSendSuccess)
                            {
                                MyBox.Show("Your send to self " + (bIsPostcard ? "postcard " : "letter ") + "was sent successfully.", "Self Send Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                bNotifiedSelfSendSuccess = true;
                            }

                            if (altatec_failed_patientID[0] != null && submitToAltatec == true)
                            {
                                DialogResult res1 = MyBox.Show("Errors have been recorded when creating the files for posting to the Altatec system.\r\n\r\n" +
                                "Would you like to view the error report?",
                                "View Error Log?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                                if (res1 == DialogResult.Yes)
                                {
                                    ZalvaRo.Altatec_error_log errorLog = new ZalvaRo.Altatec_error_log();
                                    errorLog.ShowDialog();
                                }
                            }
                            bAttachError = false;
                        }
                        #endregion

                        // This line is reached on both failure branches. Together with
                        // bTimedUpload being false, it leaves the timer idle until Re-Print starts
                        // a new run.
                        bTimedUploadProcessing = false;
                    }
                    #endregion
                    
                    #region Sucess_Upload
                    else if (!this.bUploadError)
                    {
                        // The success path is reached only when no letter failed. It reports the
                        // result, runs the note step and closes the form.
                        this.SetConstantStatusBarMessage("Letters Uploaded!");
                        MyBox.Show("Your document" + (this.bSingleUpload ? " has" : "s have") + " been successfully submitted to " + buildDetails.APP_NAME + ".\nClick OK to close.",
                            "Done!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                        // Unlike the failure summaries, a self-send error here is suppressed once
                        // a notification has been given, and the text adds that the other
                        // documents did go through.
                        if (bSelfSendError && !bNotifiedSelfSendSuccess)
                        {
                            MyBox.Show("There was an error when uploading your send to self " + (bIsPostcard ? "postcard." : "letter.") + "\nAny other documents have been processed successfully.", "Self Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                        }
                        else if (bSelfSendUploaded && !bNotifiedSelfSendSuccess)
                        {
                            MyBox.Show("Your send to self " + (bIsPostcard? "postcard " : "letter ") + "was sent successfully.", "Self Send Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            bNotifiedSelfSendSuccess = true;
                        }

                        // For a single upload the patient ID is read from pdfName and a note is
                        // added here. For split uploads the same step runs per letter inside
                        // UpdateSplitListStatus when a row is marked "Printed".
                        if (bSingleUpload && submitToAltatec)
                        {
                            if (altatecStorePatientIDSingle(pdfName) && (altatec_patientID_list[0] != null))
                                addNoteToAltatec(altatec_patientID_list[0]);

                        }
                        if (altatec_failed_patientID[0] != null && submitToAltatec == true)
                        {
                            DialogResult res1 = MyBox.Show("Errors have been recorded when creating the files for posting to the Altatec system.\r\n\r\n" +
                                "Would you like to view the error report?",
                                "View Error Log?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                            if (res1 == DialogResult.Yes)
                            {
                                ZalvaRo.Altatec_error_log errorLog = new ZalvaRo.Altatec_error_log();
                                errorLog.ShowDialog();
                            }
                        }

                        // Temporary files, including merged attachment files added to the clean-up
                        // list, are cleaned up only on this success path.
                        this.CleanUpTempFiles();
                        bUploadBadFiles = false;
                        this.MaximizeBox = true;
                        // closing is set before Close() is called, so any close handling can tell
                        // this programmatic close apart from others.
                        this.closing = true;
                        this.Close();
                    }
                    #endregion
                    // Returning here also skips the rectangle-drawing section for this tick.
                    return;
                }
                #endregion

                #region all_good_upload

                else
                {
                    // Handles one letter: pick it, merge attachments, check length, send to self
                    // once, upload, then mark the result and advance the iterator.
                    bool bUploadSuccess;
                    bUploadSuccess = false;
                        String pPDF;
                        // On a re-print, the letter comes from the queue of failed indices, and the
                        // iterator moves to it so that its own row is marked. Dequeue removes the
                        // entry, so each failed letter is retried only once per pass.
                        if (bUploadBadFiles && qiFaledLetterIndex.Count > 0)
                            iTimedUploadIterator = qiFaledLetterIndex.Dequeue();
                        // A single upload always uses pdfName. Otherwise the file is the split
                        // part at the current index, which on a re-print is the dequeued failed
                        // index.
                        pPDF = bSingleUpload ? pdfName : splitup[iTimedUploadIterator];
                        bool bAttachMergeFail;
                        bAttachMergeFail = false;
                        String mergedFileName;
                        // Without attachments the merged name stays equal to the split file. The
                        // failure branch relies on that equality to find the row.
                        mergedFileName = pPDF;

                        #region Add_Attachments
                        if (this.lstAttach.Items.Count > 0)
                        {
                            PDFMerger merger = new PDFMerger();

                            #region Attach_The_First
                            // The colours are reset first, so a row left red from an earlier run
                            // is cleared before this merge is retried.
                            this.lstAttach.Items[0].BackColor = Color.White;
                            this.lstAttach.Items[0].ForeColor = Color.Black;
                            // CreateNewMerged returns an empty string on failure. Its result is a
                            // new file that later attachments are folded into.
                            String tAttachMergedName = merger.CreateNewMerged(pPDF, this.lstAttach.Items[0].Name, this.chkAttNewSheet.Checked, this.lstAttach.Items[this.lstAttach.Items.Count - 1].Name);
                            if (tAttachMergedName == "")
                            {
                                this.lstAttach.Items[0].BackColor = Color.Red;
                                this.lstAttach.Items[0].ForeColor = Color.White;
                                // In single mode an attachment failure ends the whole run. In
                                // split mode only this letter fails, and the run moves on.
                                if (bSingleUpload)
                                {
                                    try
                                    {progThread.Abort();}catch{}
                                    this.MaximizeBox = true;
                                    this.pctPreview.Visible = true;
                                    this.EnableAllControls();
                                    this.EnableAllControls();
                                    bTimedUpload = false;
                                    MyBox.Show("There was an error attaching '" + this.lstAttach.Items[0].Text + "' to your letter.\n\n" +
                                        "Please make sure all attachments can be opened normally in your default PDF reader, before adding as an attachment." + 
                                        (bRequestedSendSelf ? "\n\nYour send to self " + (bIsPostcard ? "postcard " : "letter ") + "was not sent." : ""),
                                        "Attachment Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                                    bTimedUploadProcessing = false;
                                    return;
                                }
                                else
                                {
                                    // The row is marked red and the iterator is advanced, but
                                    // bTimedUpload stays true. The next tick carries on with the
                                    // following letter, and the summary later queues this row for
                                    // re-print.
                                    this.lstSplit.Items[iTimedUploadIterator].BackColor = Color.Red;
                                    this.lstSplit.Items[iTimedUploadIterator].ForeColor = Color.White;

                                    this.bUploadError = this.bAttachError = true;
                                    bAttachMergeFail = true;
                                    this.UpdateSplitListStatus(iTimedUploadIterator, "Error Attaching (" + this.lstAttach.Items[0].Text + ")");
                                    iTimedUploadIterator++;

                                    bTimedUploadProcessing = false;
                                }

                            }
                            #endregion

                            #region Other_Attachments
                            if (!bAttachMergeFail)
                            {
                                // The first merged file is put on the clean-up list. Each later
                                // CreateAndReplace call works from the name returned by the
                                // previous one.
                                AddToCleanUpList(tAttachMergedName);
                                for (int index = 1; index < this.lstAttach.Items.Count; ++index)
                                {
                                    this.lstAttach.Items[index].BackColor = Color.White;
                                    this.lstAttach.Items[index].ForeColor = Color.Black;
                                    // merge all attachments to one
                                    tAttachMergedName = merger.CreateAndReplace(tAttachMergedName, this.lstAttach.Items[index].Name, this.chkAttNewSheet.Checked, this.lstAttach.Items[this.lstAttach.Items.Count - 1].Name);
                                    // An empty string again means a failed merge. The error
                                    // handling copies the first-attachment case, naming this
                                    // attachment instead.
                                    if (tAttachMergedName == "")
                                    {
                                        this.lstAttach.Items[index].BackColor = Color.FromArgb(238, 45, 37);
                                        this.lstAttach.Items[index].ForeColor = Color.White;
                                        if (bSingleUpload)
                                        {
                                            try
                                            {progThread.Abort();}catch{}
                                            this.MaximizeBox = true;
                                            this.pctPreview.Visible = true;
                                            this.EnableAllControls();
                                            bTimedUpload = false;
                                            MyBox.Show("There was an error attaching '" + this.lstAttach.Items[index].Text + "' to your letter.\n\n" +
                                                "Please make sure all attachments can be opened normally in your default PDF reader, before adding as an attachment." +
                                                (bRequestedSendSelf ? "\n\nYour send to self " + (bIsPostcard ? "postcard " : "letter ") + "was not sent." : ""), "Attachment Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                            bTimedUploadProcessing = false;
                                            return;
                                        }
                                        else
                                        {
                                            this.lstSplit.Items[iTimedUploadIterator].BackColor = Color.Red;
                                            this.lstSplit.Items[iTimedUploadIterator].ForeColor = Color.White;

                                            this.bUploadError = this.bAttachError = true;
                                            bAttachMergeFail = true;
                                            this.UpdateSplitListStatus(iTimedUploadIterator, "Error Attaching (" + this.lstAttach.Items[index].Text + ")");
                                            ++iTimedUploadIterator;
                                            bTimedUploadProcessing = false;
                                            // break stops merging the rest of the attachments for
                                            // this letter. tAttachMergedName is then empty, but
                                            // bAttachMergeFail stops it from being uploaded.
                                            break;
                                        }
                                    }
                                }

                                // From here on, mergedFileName holds the letter with every
                                // attachment appended.
                                mergedFileName = tAttachMergedName;
                            }
                            #endregion
                        }
                        #endregion

                        // The length check and upload run only when every merge worked. A failed
                        // letter has already advanced the iterator.
                        if (!bAttachMergeFail)
                        {
                            int mPage;
                            // The merged file is counted, so attachment pages count toward the
                            // limit along with the letter itself.
                            mPage = getPDFPageCount(mergedFileName);

                          
                            #region max_sides

                            // An over-length document stops the entire run, not just this letter,
                            // because bTimedUpload is cleared below.
                            if (mPage > MAX_SIDES)
                            {
                                pctPreview.Visible = true;
                                try
                                {
                                    progThread.Abort();
                                }catch{}

                                this.MaximizeBox = true;

                                String infoMsg;
                                // Letters are numbered from 1 with four digits. For example, an
                                // iterator of 6 is shown as "Letter No. 0007".
                                infoMsg = this.bSingleUpload ? "The document supplied" : "Letter No. " + (this.iTimedUploadIterator + 1).ToString("D4");
                                infoMsg += String.Format(" exceeds the maximum of {0} sides in length.\n\nYou should:\n", MAX_SIDES);
                                if (this.bSingleUpload)
                                    infoMsg += "i)  Make sure that the document you printed is not greater in length than the maximum.";
                                else
                                    infoMsg += "i)  Make sure that you have split your document correctly (see any letters highlighted in red).";
                                infoMsg += "\nii)  Know that any attachments are counted towards the maximum amount of sides.";

                                // When the first letter is too long, it and every later row are
                                // marked red. Each later row is told which letter must be
                                // corrected.
                                if (!this.bSingleUpload && this.iTimedUploadIterator == 0)
                                {
                                    UpdateSplitListStatus(this.iTimedUploadIterator, "Exceeds Maximum Length");

                                    this.lstSplit.Items[this.iTimedUploadIterator].BackColor = Color.Red;
                                    this.lstSplit.Items[this.iTimedUploadIterator].ForeColor = Color.White;

                                    for (int i = (this.iTimedUploadIterator + 1); i < this.lstSplit.Items.Count; i++)
                                    {
                                        UpdateSplitListStatus(i, "Aborted. Correct Letter " +
                                            (this.iTimedUploadIterator + 1).ToString("D4") + " to continue.");
                                        this.lstSplit.Items[i].BackColor = Color.Red;
                                        this.lstSplit.Items[i].ForeColor = Color.White;
                                    }
                                }

                                // This is the same marking as the case above. The extra text notes
                                // that the letters before this index were already sent.
                                if (!this.bSingleUpload && this.iTimedUploadIterator > 0)
                                {
                                    infoMsg += "\n\nLetters printed before the problem was encountered have been sent to the web service.";
                                    infoMsg += "\n\nIf you reset, and then re-split your original document the earlier letters will also be re-printed.";

                                    UpdateSplitListStatus(this.iTimedUploadIterator, "Exceeds Maximum Length");

                                    this.lstSplit.Items[this.iTimedUploadIterator].BackColor = Color.Red;
                                    this.lstSplit.Items[this.iTimedUploadIterator].ForeColor = Color.White;

                                    for (int i = (this.iTimedUploadIterator + 1); i < this.lstSplit.Items.Count; i++)
                                    {
                                        UpdateSplitListStatus(i, "Aborted. Correct Letter " +
                                            (this.iTimedUploadIterator + 1).ToString("D4") + " to continue.");
                                        this.lstSplit.Items[i].BackColor = Color.Red;
                                        this.lstSplit.Items[i].ForeColor = Color.White;
                                    }
                                }

                                // The outcome of a requested self-send is appended to the same
                                // message instead of being shown in a separate box.
                                if (bRequestedSendSelf)
                                {
                                    if (bSelfSendUploaded && !bNotifiedSelfSendSuccess)
                                    {
                                        infoMsg += "\n\nYour send to self document was successfully sent.";
                                        bNotifiedSelfSendSuccess = true;
                                    }

                                    else if (!bSelfSendUploaded &&  !bNotifiedSelfSendSuccess)
                                    {
                                        infoMsg += "\n\nYour send to self document was not sent.";
                                        // Clearing bSelfSendAttempted lets the next run try the
                                        // self-send again, since it was not sent this time.
                                        bSelfSendAttempted = false;
                                    }
                                }

                                MyBox.Show(infoMsg,
                                    "Incompatible rennovio Document", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);

                                // The status bar text includes the four-digit letter number for
                                // split uploads and no number for a single upload.
                                SetConstantStatusBarMessage(String.Format("The Document submitted " + (this.bSingleUpload ? "" : "(" + (this.iTimedUploadIterator + 1).ToString("D4") + ")") + "has more than {0} sides.", MAX_SIDES));

                                this.EnableAllControls();
                                // Print stays disabled after an over-length document, so the user
                                // has to change the document before trying again.
                                this.btnPrint.Enabled = false;
                                bTimedUpload = false;
                                this.bTimedUploadProcessing = false;
                                return;
                            }
                            #endregion

                            try
                            {

                                #region SendToSelf
                                // The self-send is tried at most once per run. bSelfSendAttempted
                                // is set after the first attempt whether it worked or not, and
                                // later items skip this block.
                                if (bRequestedSendSelf && !bSelfSendAttempted)
                                {
                                    // The options string is "pdmono=1" or "pdmono=0", with the
                                    // letterhead name appended when one is selected. The merged
                                    // file is sent, so the self copy includes any attachments.
                                    bool bSelfSendOK = sendToSelf(txtUser.Text, txtPass.Text, mergedFileName, "pdmono=" + (rdoMonochrome.Checked ? "1" : "0") + (lHeadSelected ? lheadname : ""), (this.bIsPostcard || rdoSecond.Checked), (!this.bIsPostcard && rdoMonochrome.Checked),this.bIsPostcard);
                                    if (bSelfSendOK)
                                    {
                                        bSelfSendUploaded = true;
                                        bSelfSendAttempted = true;

                                    }
                                    else
                                    {
                                        bSelfSendError = true;
                                        bSelfSendAttempted = true;
                                    }
                                }
                                else
                                {
                                    bSelfSendAttempted = true;
                                }
                                #endregion

                                #region Upload
                                //if the postcode is valid or not a postcard run this code
                                int iLoginLoop;
                                iLoginLoop = 0;
                                // iLoginLoop starts at 0, and the test increments it after
                                // comparing. The first test (0 < 1) passes and the second (1 < 1)
                                // fails, so the body runs at most once.
                                while (!bUploadSuccess && iLoginLoop++ < 1)
                                {
                                    try
                                    {

                                
                                        if (!bUploadSuccess && iLoginLoop > 1)
                                        {
                                            this.rennovio.Login(txtUser.Text, txtPass.Text);
                                            Thread.Sleep(100);
                                        }

                                        bool b_postcode;
                                        // For a normal split run the postcode is read from the
                                        // split part and not from the merged file. Single uploads
                                        // read usedPDFName, and re-prints read mergedFileName.
                                        b_postcode = validatePostcode(bSingleUpload ? usedPDFName : bUploadBadFiles  ? mergedFileName : splitup[iTimedUploadIterator]);

                                        if (b_postcode)
                                        {
                                             bPostCodeError = false;
                                            // When a letterhead is selected, the text of the
                                            // selected stored background is appended to the mono
                                            // option before upload.
                                            if (lHeadSelected == true && lheadname != "")
                                            {
                                               // ProcessPrintReadyPDF returns whether the upload
                                               // worked. rdoSecond.Checked is passed as its third
                                               // argument.
                                               bUploadSuccess = this.rennovio.ProcessPrintReadyPDF(mergedFileName, "pdmono=" + (rdoMonochrome.Checked ? "1" : "0") + cmbstored_backgrounds.SelectedItem.ToString(), rdoSecond.Checked);
                                            }
                                            else
                                            {
                                                 bUploadSuccess = this.rennovio.ProcessPrintReadyPDF(mergedFileName, "pdmono=" + (rdoMonochrome.Checked ? "1" : "0"), rdoSecond.Checked);
                                            }

                                        }
                                        else
                                        {
                                            // Both branches set the same two flags. bPostCodeError
                                            // makes the failure step below report "Invalid
                                            // postcode" instead of asking the client for its
                                            // error.
                                            if (!this.bSingleUpload)
                                            {
                                                    bPostCodeError = true;
                                                    this.bUploadError = true;
                                            }
                                            else
                                            {
                                                    bPostCodeError = true;
                                                    bUploadError = true;
                                            }

                                        }
                                        if (bUploadSuccess)
                                        {
                                            break;
                                        }
                                    }
                                    catch { }
                                }

                                #endregion
                                #region Fail_upload
                                if (!bUploadSuccess)
                                {
                                    
                                    String errString;
                                    errString = "";
                                    // The error text comes from the postcode flag if it is set.
                                    // Otherwise it comes from the upload client's last error
                                    // message.
                                    if (bPostCodeError)
                                    {
                                        errString = "Invalid postcode";
                                    }
                                    else
                                        errString = this.rennovio.GetErrorMessage();
                                    if (bSingleUpload)
                                    {
                                        try{
                                        progThread.Abort();}catch{}
                                        this.pctPreview.Visible = true;
                                        this.MinimizeBox = this.MaximizeBox = true;
                                        this.SetConstantStatusBarMessage("Mail Merge Error in document");
                                        // The re-print advice is left out when the client returned
                                        // exactly the insufficient-credit message, since
                                        // re-printing would not help in that case.
                                        MyBox.Show("There was an error uploading your document:\n\n" + errString + "\n\n" + 
                                            (errString == "You have insufficient credit to post this mail item.\r\n\r\nPlease add funds to your account via the 'My Account' button."?"":
                                            "Please examine the failed "+ (bIsPostcard? "postcard" : "letter") +" and re-print, or split if needed."),
                                            "Mail Merge Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                        if (bSelfSendError)
                                        {
                                            MyBox.Show("There was an error when uploading your send to self " + (bIsPostcard ? "postcard." : "letter."), "Self Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                        }
                                        else if (bSelfSendUploaded && !bNotifiedSelfSendSuccess)
                                        {
                                            MyBox.Show("Your send to self " + (bIsPostcard ? "postcard " : "letter ") + "was sent successfully.", "Self Send Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                                            bNotifiedSelfSendSuccess = true;
                                        }
                                        this.EnableAllControls();
                                        bTimedUpload = false;
                                        bTimedUploadProcessing = false;
                                        return;

                                    }
                                    {
                                        int i;
                                        // The row is found by matching the file name against the
                                        // split parts. This only matches when no attachments were
                                        // merged. Otherwise the iterator keeps its current value,
                                        // which already points at this letter.
                                        for (i = 0; i < splitup.Length; i++)
                                        {
                                            if (mergedFileName == splitup[i])
                                            {
                                                iTimedUploadIterator = i;
                                            }
                                        }

                                        this.lstSplit.Items[iTimedUploadIterator].BackColor = Color.Red;
                                        this.lstSplit.Items[iTimedUploadIterator].ForeColor = Color.White;
                                        this.UpdateSplitListStatus(iTimedUploadIterator, errString);
                                        bUploadError = true;
                                        // The iterator moves on after a failure too, so one bad
                                        // letter does not stop the later ones.
                                        iTimedUploadIterator++;

                                        bTimedUploadProcessing = false;
                                    }

                                }

                                #endregion
                                #region Success_Upload
                                else
                                {

                                    // Marking the row "Printed" also resets its colours and, when
                                    // enabled, runs the per-letter note step in
                                    // UpdateSplitListStatus.
                                    if (!bSingleUpload)
                                        UpdateSplitListStatus(iTimedUploadIterator, "Printed");
                                    iTimedUploadIterator++;

                                    bTimedUploadProcessing = false;

                                }
                                #endregion
                            }
                            catch (Exception exp)
                            {
                                bTimedUpload = false;
                                try
                                {
                                    progThread.Abort();
                                }
                                finally
                                {
                                    bTimedUploadProcessing = false;
                                }
                                throw exp;
                            }
                        }

                            // A re-print ends once its queue is empty. Moving the iterator to the
                            // item count makes the next tick take the completion branch. For
                            // example, with queued rows 1 and 3, the second tick dequeues 3,
                            // empties the queue, and the third tick shows the summary.
                            if (bUploadBadFiles && qiFaledLetterIndex.Count == 0)
                            {
                                bUploadBadFiles = false;
                                iTimedUploadIterator = (bSingleUpload ? 1 : splitup.Length);
                                
                            }
                }
                #endregion

            }
            #endregion
            #region rectangle_formation

            // While a drag started by pctPreview_MouseDown is active, each tick stretches the
            // rectangle to the current cursor position.
            if (this.CoordDrawing)
            {
                if (this.Coordinating)
                {
                    // A released left button ends the drag here as well as in MouseUp, and
                    // restores the tick interval that MouseDown lowered to 50 ms.
                    if (Control.MouseButtons != MouseButtons.Left)
                    {
                        timer.Interval = 100;
                        Coordinating = false;
                        CoordDrawing = false;
                        cmbKeywordCoords.Enabled = true;
                        return;
                    }
                    else
                    {
                        // The size is the cursor position minus the origin, both in screen
                        // coordinates. It goes negative if the user drags up or to the left.
                        pctPreview.Refresh();
                        // Get the rectangle corresponding to the current selection in terms of the form
                        this.rKeywordRect.Size = new Size(Cursor.Position.X - KeywordAreaOrigin.X, Cursor.Position.Y - KeywordAreaOrigin.Y);

                        // Get the rectangle corresponding to the current selection in terms of the image in PictureBox (source)
                        double fMaxHScale = (double)pctPreview.Height / (double)pctPreview.Image.Height;
                        // The page is scaled to the box height, so the blank width is the box
                        // width minus the scaled page width. For example, a 1240×1754 page in a
                        // 600×800 box is about 566 pixels wide, which leaves about 34 blank.
                        fMaxHScale *= (float)pctPreview.Image.Width;
                        fMaxHScale = pctPreview.Width - fMaxHScale;
                        // When the page would be wider than the box the difference is zero or
                        // negative. A floor of 0.1 is used instead, so the divisor below is never
                        // the full box width plus a negative amount.
                        fMaxHScale = fMaxHScale > 0 ? fMaxHScale : 0.1;

                        // The screen width is scaled by the shown page width. For example, a
                        // 100-pixel drag over a 566-pixel-wide page of 1240 pixels gives about 219
                        // image pixels.
                        int width = (int)(rKeywordRect.Size.Width / (pctPreview.Width - fMaxHScale) * pctPreview.Image.Width);
                        // The height scales by the box height alone, which matches the page
                        // filling the box vertically. For example, 50 pixels in an 800-pixel box
                        // over a 1754-pixel page gives about 109.
                        int height = (int)((double)rKeywordRect.Size.Height / (double)pctPreview.Height * pctPreview.Image.Height);

                        rJPEGCoords.Size = new Size(width, height);
                        // The text box shows the rectangle as "x, y, width, height" in image
                        // pixels. MouseDown sets the location part.
                        txtSpliCoords.Text = rJPEGCoords.Location.X + ", " + rJPEGCoords.Location.Y + ", " + rJPEGCoords.Size.Width + ", " + rJPEGCoords.Size.Height;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region list_Updatefunction
        /// <summary>
        /// Writes a status into the second column of a split-list row. The status column is widened
        /// to at least the width of a hidden label holding the same text. "Printed" also clears the
        /// row's red marking and, when submitToAltatec is on, runs the patient-note step for that
        /// split file.
        /// </summary>
        private void UpdateSplitListStatus(int index, String status)
        {
            ListViewItem a = lstSplit.Items[index];
            a.SubItems[1].Text = status;

            Label LabelToSeeSize = new Label();
            LabelToSeeSize.Visible = false;
            LabelToSeeSize.Text = status;

            if (this.clmState.Width < LabelToSeeSize.Width)
                this.clmState.Width = LabelToSeeSize.Width;

            if (status == "Printed")
            {
                this.lstSplit.Items[index].BackColor = Color.White;
                this.lstSplit.Items[index].ForeColor = Color.Black;
            }

            if (status == "Printed" && this.submitToAltatec == true)
            {
                // The note is added only when altatecStorePatientIDSingle returns true for the
                // split file. It uses the first entry of altatec_patientID_list.
                if (altatecStorePatientIDSingle(splitup[index]))
                {
                    addNoteToAltatec(altatec_patientID_list[0]);
                }

            }
        }
        #endregion

        #region Coordinates
        /// <summary>
        /// Starts a drag only when drawing mode is on and no drag is active. It records the origin
        /// in both control and screen coordinates, because the timer measures the size from screen
        /// cursor positions.
        /// </summary>
        private void pctPreview_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.CoordDrawing)
            {
                if (this.Coordinating)
                    return;
                this.rKeywordRect.Location = e.Location;
                this.KeywordAreaOrigin = Cursor.Position;
                rKeywordRect.Size = new Size(0, 0);
                rJPEGCoords.Size = new Size(0, 0);
                // A shorter interval makes the timer redraw the rectangle more often during the
                // drag. The timer sets it back to 100 when the drag ends.
                timer.Interval = 50;


                // Get the rectangle corresponding to the current selection in terms of the image in PictureBox (source)
                double fMaxHScale = (double)pctPreview.Height / (double)pctPreview.Image.Height;
                fMaxHScale *= (float)pctPreview.Image.Width;
                fMaxHScale = pctPreview.Width - fMaxHScale;
                fMaxHScale = fMaxHScale > 0 ? fMaxHScale : 0.1;


                // Half the blank width is subtracted because the image is centred. For example, in
                // a box 600 pixels wide showing a 1240-pixel-wide page 566 pixels wide (34 blank),
                // a click at x = 300 maps to (300 − 17) / 566 × 1240 ≈ 620 image pixels.
                int pos_x = (int)((e.Location.X - fMaxHScale / 2) / (pctPreview.Width - fMaxHScale) * pctPreview.Image.Width);
                // The vertical position has no offset, since the page is scaled to fill the box
                // height.
                int pos_y = (int)((double)e.Location.Y / (double)pctPreview.Height * pctPreview.Image.Height);

                rJPEGCoords.Location = new Point(pos_x, pos_y);

                this.Coordinating = true;
            }
        }

        /// <summary>
        /// Ends a drag started in pctPreview_MouseDown. It leaves drawing mode, restores the cursor
        /// and the Draw button, and writes the final coordinates.
        /// </summary>
        private void pctPreview_MouseUp(object sender, MouseEventArgs e)
        {
            if (Coordinating == true)
            {
                Coordinating = CoordDrawing = false;
                this.cmbKeywordCoords.Enabled = true;
                this.Cursor = Cursors.Default;
                this.btnDraw.FlatStyle = FlatStyle.Standard;
                this.btnDraw.Text = "Draw Area";
                txtSpliCoords.Text = rJPEGCoords.Location.X + ", " + rJPEGCoords.Location.Y + ", " + rJPEGCoords.Size.Width + ", " + rJPEGCoords.Size.Height;
            }
        }
        #endregion
        /// <summary>
        /// Opens the help page through the shell, which hands the address to the default browser.
        /// </summary>
        private void btnHelp_Click_1(object sender, EventArgs e)
        {
            Process.Start("https://www.rennovio.co.uk/printclienthelp/index.html");
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Selected items are removed from the highest selected index downward, so each removal
        /// does not shift the indices still waiting to be removed.
        /// </summary>
        private void btnAttRem_Click(object sender, EventArgs e)
        {
            for (int i = this.lstAttach.SelectedIndices.Count - 1; i >= 0; i--)
            {
                this.lstAttach.Items.RemoveAt(this.lstAttach.SelectedIndices[i]);
            }
        }

        /// <summary>
        /// Lets the user pick several PDF files and adds each to the attach list, storing the full
        /// path as the item key and the file name as its text.
        /// </summary>
        private void btnAttAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Add " + buildDetails.APP_NAME + " Attachments";
            dialog.Filter = "PDF (*.pdf)|*.pdf";
            dialog.RestoreDirectory = true;
            dialog.Multiselect = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in dialog.FileNames)
                {
                    FileInfo info = new FileInfo(file);
                    // FileInfo.Extension includes the dot, so ".pdf" is the case that normally
                    // matches. The comparison ignores case because both sides are lowercased.
                    if (info.Extension.ToLower() != "pdf" && info.Extension.ToLower() != ".pdf")
                    {
                        MyBox.Show("You may only attach PDF documents to your letter(s).", "Non-PDF Attachment", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                        // Returning stops at the first non-PDF file. Files picked before it stay
                        // in the list, and the ones after it are not added.
                        return;
                    }
                    // The full path becomes the item's Name. The upload step reads that Name as
                    // the file to merge and size-check.
                    this.lstAttach.Items.Add(info.FullName, info.Name, this.imgList.Images.Keys[0]);
                }
                lstAttach.Enabled = true;
                
            }
        }

        #endregion

    }
}
