using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ZalvaRo
{
    public partial class Print_preview : Form
    {
        #region Print

        /// <summary>
        /// Checks the login, the split and the options, shows the cost for the user to accept, and
        /// then starts the run that timer_Tick uploads one item a tick. After a failed run the
        /// button reads "Re-Print" and qiFaledLetterIndex is kept, so only the failed letters go.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string u = txtUser.Text;
            string p = txtPass.Text;

            // "Username" and "Password" are the placeholder texts in the boxes, so they count as
            // empty.
            if (u == "" || u == "Username" || p == "" || p == "Password")
            {
                MyBox.Show("Please enter your User Name, and Password.", "Login Required", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                txtUser.Focus();
                return;
            }
            if (!rennovio.Login(u, p))
            {
                MyBox.Show("There was a problem logging in: " + rennovio.GetErrorMessage(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                txtUser.Focus();
                return;
            }

            if (rdoMulti.Checked && lstSplit.Items.Count == 0)
            {
                MyBox.Show("Please split your mail merged document into separate " + (bIsPostcard ? "postcards" : "letters") + " before printing, or choose a single " + (bIsPostcard ? "card." : "letter."), "Document Not Split", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                return;
            }
            // With no split list the whole document is one upload; a split run sends the files in
            // splitup, which PopulateSplitDocuments filled.
            bSingleUpload = lstSplit.Items.Count == 0;

            // A refused logon does not stop the print: its error joins the Altatec error list shown
            // after the run, where each letter is listed as not logged in.
            submitToAltatec = chkLinkToAltatec.Checked;
            if (submitToAltatec && !bloggedInAltatec && !logon_altatec())
            {
                addErrorToAltatecNoID(altatec_error);
            }

            // A copy already sent this session is neither quoted nor sent again; one that was not
            // sent goes with this run.
            bRequestedSendSelf = proxy[SEND_TO_SELF_SETTING] == "add self" && !bSelfSendUploaded;

            // Only a stored background counts, not the combo's "Please select" or "No backgrounds
            // stored" entries.
            lheadname = cmbstored_backgrounds.SelectedItem != null ? cmbstored_backgrounds.SelectedItem.ToString() : "";
            lHeadSelected = lheadname != "" && lheadname != "Please select" && lheadname != "No backgrounds stored";

            // The count returns no documents when a document or attachment cannot be read. In a
            // split run the send-to-self copy is the first letter.
            int[] counts = getNumberOfPagesAllDocs(bSingleUpload ? pdfName : splitup[0]);
            if (counts[0] == 0)
            {
                MyBox.Show("The sides of your document and its attachments could not be counted.\n\nPlease make sure each of them opens normally in your default PDF reader.", "Cost Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                return;
            }
            if (!rennovioExtra.getMailCost(u, p, getEntityCode(), counts[0], counts[1], !rdoSecond.Checked))
            {
                MyBox.Show("The cost of this mailing could not be calculated:\n\n" + rennovioExtra.GetErrorMessage(), "Cost Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                return;
            }
            if (MyBox.Show("The cost of this mailing is £" + rennovioExtra.mailCost + ".\n\nWould you like to print and post it?", "Confirm Cost", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) != DialogResult.Yes)
            {
                return;
            }

            DisableAllControls();
            this.MaximizeBox = false;
            pctPreview.Visible = false;
            // The notes written during the run wait in the records folder until this timer files
            // them.
            if (submitToAltatec)
            {
                timerFileXml.Enabled = true;
            }

            progThread = new Thread(new ThreadStart(showUploadProgress));
            progThread.IsBackground = true;
            progThread.Start();

            bUploadError = false;
            bAttachError = false;
            bPostCodeError = false;
            bSelfSendAttempted = false;
            bSelfSendError = false;
            bTimedUploadProcessing = false;
            iTimedUploadIterator = 0;
            bTimedUpload = true;
        }

        /// <summary>
        /// Runs on progThread and keeps the status bar moving until the run aborts the thread.
        /// </summary>
        private void showUploadProgress()
        {
            int dots = 0;
            while (true)
            {
                string text = "Uploading to " + buildDetails.APP_NAME + new string('.', dots++ % 4);
                BeginInvoke(new MethodInvoker(delegate
                {
                    // A message still queued when the run ends must not replace its last message.
                    if (bTimedUpload)
                    {
                        SetTempStatusBarMessage(text);
                    }
                }));
                Thread.Sleep(500);
            }
        }

        private void btnPrint_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click here to send your document to " + buildDetails.APP_NAME + " for printing and posting");
        }

        /// <summary>
        /// Save-to-file mode ("Submit"): copies the document, or each split letter, into the
        /// saveToPath folder with the user and machine tag from txtUser added to its name, then
        /// closes. The web service is never contacted.
        /// </summary>
        private void btnPrint_SaveToFile(object sender, EventArgs e)
        {
            string[] files = lstSplit.Items.Count > 0 ? splitup : new string[] { pdfName };
            try
            {
                foreach (string file in files)
                {
                    File.Copy(file, Path.Combine(saveToPath, Path.GetFileNameWithoutExtension(file) + txtUser.Text + ".pdf"), true);
                }
            }
            catch (Exception ex)
            {
                MyBox.Show("There was a problem saving your document to " + saveToPath + ":\n\n" + ex.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                return;
            }
            MyBox.Show("Your document" + (files.Length > 1 ? "s have" : " has") + " been saved to " + saveToPath + ".\nClick OK to close.", "Done!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
            closing = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Print_Preview_Closing asks before the window closes.
            Close();
        }

        private void btnMyAccount_Click(object sender, EventArgs e)
        {
            Main_Form my_acc = new Main_Form("stage3");
            my_acc.ShowDialog();
        }

        #endregion
    }
}
