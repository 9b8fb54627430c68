/*
 * Drives the print preview form's posting countdown, page costing, queued record filing and
 * letterhead preview. initiateCountDownClocks fetches the server time and the two posting cutoffs
 * once. timerClock_Tick then advances that serverTime itself and counts down to each cutoff, and
 * timerFileXml_Tick reads the same serverTime to decide whether, and how often, to file one queued
 * record file. getNumberOfPagesAllDocs combines the main or split letters, an optional self-send
 * copy and the attachment list into a document count and a page count. Changing the stored
 * letterhead downloads it or removes it, deletes cached preview files and rebuilds the first-side
 * preview through CreateImageBatch, AddAddressBox and DeleteTempOverlayFiles, with
 * ShowLetterheadStatus and ClearLetterheadStatus around that work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.IO;
using System.Net.Mail;
using System.Web.Services.Protocols;
using EM_PACC;
using System.Diagnostics;
using IWshRuntimeLibrary;
using System.Runtime.InteropServices;

namespace ZalvaRo
{
    public partial class Print_preview : Form
    {
        //System modal message box flag
        private const MessageBoxOptions MessageBoxSystemModal = (MessageBoxOptions)0x1000;

        /// <summary>
        /// Appends one line to faillog.txt in the logs folder under the given path and creates the
        /// file when it is missing. The logs folder itself must already exist, or the StreamWriter
        /// constructor throws and the exception reaches the caller.
        /// </summary>
        public void writeToFailLog(string path, String PatientNumber, string text)
        {
            // The writer opens in append mode and is disposed after the single line, so the text
            // is flushed before the method returns.
            using (StreamWriter file = new StreamWriter(path + "\\logs\\faillog.txt", true))
            {
                file.WriteLine(text);
            }
        }

        //Clock values
        private void timerClock_Tick(object sender, EventArgs e)
        {
            // Any exception during the countdown, such as a failed Substring, goes to the catch
            // below. The catch switches to the same fixed-cutoff display as the unset-time branch.
            try
            {
                //Add one second to server time
                if (serverTime.Year != 1)
                {
                    // Year 1 is the year of default(DateTime), so this branch runs only once
                    // serverTime has been set. From then on the time is advanced here by one
                    // second per tick instead of being fetched again.
                    serverTime = serverTime.AddSeconds(1);
                }
                else
                {
                    // Without a server time the countdown is replaced by fixed text. The label
                    // moves 100 pixels left to make room for its longer wording, both timers stop
                    // so neither countdown nor record filing runs, and the user is told that
                    // printing can still go ahead.
                    System.Drawing.Point labelLocation = lblTimeTillPost.Location;
                    lblTimeTillPost.Location = new System.Drawing.Point(labelLocation.X - 100, labelLocation.Y);
                    lblTimeTillPost.Text = "Latest post time (Mon-Fri) GMT:";


                    txtTimeTillNextDayPost.Text = "15:00";
                    txtTimeTillTwoDayPost.Text = "18:00";
                    timerClock.Enabled = false;
                    timerFileXml.Enabled = false;
                    DialogResult dr2 = MyBox.Show("Error - unable to retrieve rennoVio server time.\n\nWithout this time the program is unable to submit records to the Altatec system.\n\nYou are still able to proceed with printing your document but the recording of this will not be posted on Altatec until the next time this program is run with a time value", "Server Time Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    return;
                }


                // The time is copied once so that both cutoff comparisons below use the same
                // instant.
                DateTime currentTime = serverTime;

                //Get next cutoff time difference
                if (currentTime.DayOfWeek != DayOfWeek.Saturday && currentTime.DayOfWeek != DayOfWeek.Sunday)
                {
                    // For a positive span under a day, TimeSpan.ToString gives hh:mm:ss, so the
                    // first eight characters are the countdown. For example, a server time of
                    // 14:30:15 against a 15:00 cutoff gives 00:29:45.
                    string nextDayTimeCountStr = (nextDayPost - currentTime).ToString();
                    double nextDayTimeCountDbl = (nextDayPost - currentTime).TotalSeconds;

                    // A cutoff that has already passed (zero or negative seconds) shows dashes on
                    // red instead of a negative span.
                    if (nextDayTimeCountDbl > 0)
                    {
                        txtTimeTillNextDayPost.Text = nextDayTimeCountStr.Substring(0, 8);
                    }
                    else
                    {
                        txtTimeTillNextDayPost.Text = "--:--:--";
                        txtTimeTillNextDayPost.BackColor = Color.Red;
                    }

                    //Get two day cutoff time difference
                    string twoDayTimeCountStr = (twoDayPost - currentTime).ToString();
                    double twoDayTimeCountDbl = (twoDayPost - currentTime).TotalSeconds;

                    // The two-day cutoff is tested on its own, so one box can be red while the
                    // other still counts down.
                    if (twoDayTimeCountDbl > 0)
                    {
                        txtTimeTillTwoDayPost.Text = twoDayTimeCountStr.Substring(0, 8);
                    }
                    else
                    {
                        txtTimeTillTwoDayPost.Text = "--:--:--";
                        txtTimeTillTwoDayPost.BackColor = Color.Red;
                    }

                    //Stop the clock if currentTime is after cutoff times
                    if (txtTimeTillNextDayPost.Text == "--:--:--" && txtTimeTillTwoDayPost.Text == "--:--:--")
                    {
                        // Once both cutoffs have passed there is nothing left to count, so the
                        // clock timer is switched off.
                        timerClock.Enabled = false;
                    }
                }
                else
                {
                    // On Saturday and Sunday both deadlines are shown as passed and the clock
                    // stops at once.
                    txtTimeTillNextDayPost.Text = "--:--:--";
                    txtTimeTillNextDayPost.BackColor = Color.Red;
                    txtTimeTillTwoDayPost.Text = "--:--:--";
                    txtTimeTillTwoDayPost.BackColor = Color.Red;
                    timerClock.Enabled = false;
                }
            }
            catch
            {
                // This is the same fallback as the unset-time branch, reached when any step of the
                // countdown throws.
                System.Drawing.Point labelLocation = lblTimeTillPost.Location;
                lblTimeTillPost.Location = new System.Drawing.Point(labelLocation.X - 100, labelLocation.Y);
                lblTimeTillPost.Text = "Latest post time (Mon-Fri) GMT:";
                txtTimeTillNextDayPost.Text = "15:00";
                txtTimeTillTwoDayPost.Text = "18:00";
                timerClock.Enabled = false;
                timerFileXml.Enabled = false;
                DialogResult dr3 = MyBox.Show("Error - unable to retrieve rennoVio server time.\n\nWithout this time the program is unable to submit records to the Altatec system.\n\nYou are still able to proceed with printing your document but the recording of this will not be posted on Altatec until the next time this program is run with a time value", "Server Time Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
            }
        }

        /// <summary>
        /// Makes up to three attempts to read the server time, then loads the cutoff times and
        /// starts timerClock. serverTime, nextDayPost and twoDayPost must all be set here before
        /// the first clock tick can count down.
        /// </summary>
        public void initiateCountDownClocks()
        {
            string serverTimeString = "";
            bool bServerTime = false;
            int nServerTimeLoop = 0;

            try
            {
                // The loop ends on the first non-empty reply or after attempts 0, 1 and 2. A third
                // empty reply shows the fallback and returns.
                while (nServerTimeLoop < 3 && !bServerTime)
                {
                    // An empty string counts as a failed attempt. A null reply throws on Length
                    // and lands in the catch.
                    serverTimeString = rennovioExtra.getServerTime();
                    if (serverTimeString.Length > 0)
                    {
                        bServerTime = true;
                        // The reply is read as six digits HHmmss, so "143015" gives 14:30:15. A
                        // shorter or non-numeric reply throws, and the catch shows the fallback.
                        int rennoVioHours = Convert.ToInt32(serverTimeString.Substring(0, 2));
                        int rennoVioMins = Convert.ToInt32(serverTimeString.Substring(2, 2));
                        int rennoVioSecs = Convert.ToInt32(serverTimeString.Substring(4, 2));
                        // Only the time of day comes from the server; the date is the local date
                        // from DateTime.Now. The weekend test in timerClock_Tick therefore uses
                        // the local day.
                        serverTime = DateTime.Now;
                        serverTime = serverTime.Date + new TimeSpan(rennoVioHours, rennoVioMins, rennoVioSecs);

                        string cutOffTimes = rennovio.GetCutOffTimes();
                        if (cutOffTimes.Length > 0)
                        {
                            // The cutoffs are read as "HH:MM,HH:MM", with characters 0-1 as hours
                            // and 3-4 as minutes, so "15:00,18:00" gives 15:00 for next-day and
                            // 18:00 for two-day. A reply without a comma throws on the second
                            // element.
                            string[] nextDayTwoDayCutOffs = cutOffTimes.Split(",".ToCharArray());
                            cutOffNextDayHour = Convert.ToInt32(nextDayTwoDayCutOffs[0].Substring(0, 2));
                            cutOffNextDayMinute = Convert.ToInt32(nextDayTwoDayCutOffs[0].Substring(3, 2));
                            cutOffTwoDayHour = Convert.ToInt32(nextDayTwoDayCutOffs[1].Substring(0, 2));
                            cutOffTwoDayMinute = Convert.ToInt32(nextDayTwoDayCutOffs[1].Substring(3, 2));

                            // Each cutoff is placed on serverTime's own date, so its difference
                            // from serverTime stays under a day, which the eight-character display
                            // in timerClock_Tick relies on.
                            nextDayPost = serverTime;
                            TimeSpan nextDayPostTime = new TimeSpan(cutOffNextDayHour, cutOffNextDayMinute, 0);
                            nextDayPost = (nextDayPost.Date + nextDayPostTime);

                            twoDayPost = serverTime;
                            TimeSpan twoDayPostTime = new TimeSpan(cutOffTwoDayHour, cutOffTwoDayMinute, 0);
                            twoDayPost = (twoDayPost.Date + twoDayPostTime);

                            //Start counting down
                            timerClock.Enabled = true;
                        }
                        else
                        {
                            // An empty cutoff reply falls back to 15:00 and 18:00, the same times
                            // the error display shows.
                            cutOffNextDayHour = 15;
                            cutOffNextDayMinute = 0;
                            cutOffTwoDayHour = 18;
                            cutOffTwoDayMinute = 00;

                            nextDayPost = serverTime;
                            TimeSpan nextDayPostTime = new TimeSpan(cutOffNextDayHour, cutOffNextDayMinute, 0);
                            nextDayPost = (nextDayPost.Date + nextDayPostTime);

                            twoDayPost = serverTime;
                            TimeSpan twoDayPostTime = new TimeSpan(cutOffTwoDayHour, cutOffTwoDayMinute, 0);
                            twoDayPost = (twoDayPost.Date + twoDayPostTime);

                            //Start counting down
                            timerClock.Enabled = true;
                        }
                    }
                    else
                    {
                        // The attempt counter is zero-based, so 2 is the third and last try.
                        if (nServerTimeLoop == 2)
                        {
                            System.Drawing.Point labelLocation = lblTimeTillPost.Location;
                            lblTimeTillPost.Location = new System.Drawing.Point(labelLocation.X - 100, labelLocation.Y);
                            lblTimeTillPost.Text = "Latest post time (Mon-Fri) GMT:";


                            txtTimeTillNextDayPost.Text = "15:00";
                            txtTimeTillTwoDayPost.Text = "18:00";
                            timerClock.Enabled = false;
                            timerFileXml.Enabled = false;
                            DialogResult dr2 = MyBox.Show("Error - unable to retrieve rennoVio server time.\n\nWithout this time the program is unable to submit records to the Altatec system.\n\nYou are still able to proceed with printing your document but the recording of this will not be posted on Altatec until the next time this program is run with a time value", "Server Time Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            return;
                        }
                    }

                    nServerTimeLoop++;
                }

                // Focus returns to the form once the loop ends, whether or not cutoffs were found.
                this.Focus();
            }
            catch
            {
                System.Drawing.Point labelLocation = lblTimeTillPost.Location;
                lblTimeTillPost.Location = new System.Drawing.Point(labelLocation.X - 100, labelLocation.Y);
                lblTimeTillPost.Text = "Latest post time (Mon-Fri) GMT:";
                txtTimeTillNextDayPost.Text = "15:00";
                txtTimeTillTwoDayPost.Text = "18:00";
                timerClock.Enabled = false;
                timerFileXml.Enabled = false;
                DialogResult dr3 = MyBox.Show("Error - unable to retrieve rennoVio server time.\n\nWithout this time the program is unable to submit records to the Altatec system.\n\nYou are still able to proceed with printing your document but the recording of this will not be posted on Altatec until the next time this program is run with a time value", "Server Time Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                this.Focus();
            }
        }

        /// <summary>
        /// Returns {documents, pages}. It returns {0, 0} when a main document has zero pages, when
        /// an attachment total fails to grow, or when anything throws.
        /// </summary>
        public int[] getNumberOfPagesAllDocs(string pdfToCount)
        {
            int[] vals = new int[2];
            int numDocs = 0;
            int mainDocTotal = 0;
            int mainDocAttachTotal = 0;
            int attachDocsTotal = 0;
            int totalNumPages = 0;
            int totalSelfSendPages = 0;
            try
            {


                //0. Workout Number of documents being sent
                if (lstSplit.Items.Count > 0)
                {
                    // A Re-Print sends only the failed letters in the queue.
                    numDocs = bUploadBadFiles ? qiFaledLetterIndex.Count : lstSplit.Items.Count;
                }
                else
                {
                    // Without split letters, the single main PDF counts as one document.
                    numDocs = 1;
                }

                //STEP 1 - Self Send Page Counts
                if (bRequestedSendSelf)
                {
                    // The self-send copy counts as one extra document on top of the letters.
                    numDocs++;

                    //Count self send pages
                    mainDocTotal = getPDFPageCount(pdfToCount);
                    // A zero page count for the main document aborts the whole count with {0, 0}.
                    if (mainDocTotal == 0)
                    {
                        return new int[2];
                    }

                    //Calculate number of pages in Self Send overall
                    if (mainDocTotal > 2)
                    {
                        // Only pages beyond the first two are added, so a 1- or 2-page document
                        // adds nothing here, while 5 pages add 3.
                        totalSelfSendPages += (mainDocTotal - 2);
                    }


                    // An odd-length main document over two pages gets one padding page when
                    // attachments must start on a new sheet; for 5 pages this brings the extra
                    // from 3 to 4.
                    if (mainDocTotal % 2 == 1 && mainDocTotal > 2 && lstAttach.Items.Count > 0 && chkAttNewSheet.Checked)
                    {
                        totalSelfSendPages++;
                    }


                    //Add self send attachments number of pages
                    if (lstAttach.Items.Count > 0)
                    {
                        int lastAttachIndex = lstAttach.Items.Count - 1;
                        int previousTotal = 0;

                        // Self-send attachment pages go into totalNumPages, which starts at zero,
                        // so its parity check covers these attachments alone.
                        foreach (ListViewItem attachItem in lstAttach.Items)
                        {
                            previousTotal = totalNumPages;
                            totalNumPages += getPDFPageCount(attachItem.Name);

                            //If overflow occured
                            if (previousTotal >= totalNumPages)
                            {
                                // The total must strictly grow, so an attachment that reports zero
                                // pages also returns {0, 0}, just as an overflow would.
                                return new int[2];
                            }

                            // With the new-sheet option, every attachment except the last is
                            // padded to an even running total so the next one starts on a fresh
                            // sheet. Attachments of 3 and 2 pages give 3, padded to 4, then 6.
                            if (totalNumPages % 2 == 1 && chkAttNewSheet.Checked && attachItem.Index != lastAttachIndex)
                            {
                                totalNumPages++;
                            }
                        }
                    }


                    // With a one-page main document and no new-sheet option, one attachment page
                    // is taken off the count.
                    if (mainDocTotal == 1 && totalNumPages > 0 && !chkAttNewSheet.Checked)
                    {
                        totalNumPages--;
                    }

                }



                //STEP 2 - Send Page Counts
                if (lstSplit.Items.Count == 0)
                {
                    // Without split letters, the main document and its attachments are counted
                    // once. For example, 5 main pages plus attachments of 3 and 2 pages with the
                    // new-sheet option give 4 + 6 = 10, so the result is {1, 10}.
                    mainDocTotal = getPDFPageCount(pdfToCount);
                    if (mainDocTotal == 0)
                    {
                        return new int[2];
                    }

                    //Calculate number of pages in main document
                    if (mainDocTotal > 2)
                    {
                        mainDocAttachTotal += (mainDocTotal - 2);
                    }


                    if (mainDocTotal % 2 == 1 && mainDocTotal > 2 && lstAttach.Items.Count > 0 && chkAttNewSheet.Checked)
                    {
                        mainDocAttachTotal++;
                    }


                    //Add attachments number of pages
                    if (lstAttach.Items.Count > 0)
                    {
                        int lastAttachIndex = lstAttach.Items.Count - 1;
                        int previousTotal = 0;

                        foreach (ListViewItem attachItem in lstAttach.Items)
                        {
                            previousTotal = attachDocsTotal;
                            attachDocsTotal += getPDFPageCount(attachItem.Name);

                            //If overflow occured
                            if (previousTotal >= attachDocsTotal)
                            {
                                return new int[2];
                            }

                            if (attachDocsTotal % 2 == 1 && chkAttNewSheet.Checked && attachItem.Index != lastAttachIndex)
                            {
                                attachDocsTotal++;
                            }
                        }
                    }

                    if (mainDocTotal == 1 && attachDocsTotal > 0 && !chkAttNewSheet.Checked)
                    {
                        attachDocsTotal--;
                    }
                }
                else
                {
                    //Count each split document and its attachments
                    foreach (ListViewItem selectedItem in lstSplit.Items)
                    {
                        // During a re-print, only letters whose list index is in the failed-letter
                        // queue are counted, matching the numDocs chosen above.
                        if (bUploadBadFiles && !qiFaledLetterIndex.Contains(selectedItem.Index)) continue;
                        // Each split letter adds its own extra pages to the shared
                        // mainDocAttachTotal, and the full attachment list is counted again for
                        // every letter.
                        mainDocTotal = getPDFPageCount(selectedItem.Name);
                        if (mainDocTotal == 0)
                        {
                            return new int[2];
                        }

                        if (mainDocTotal > 2)
                        {
                            mainDocAttachTotal += (mainDocTotal - 2);
                        }

                        if (mainDocTotal % 2 == 1 && mainDocTotal > 2 && lstAttach.Items.Count > 0 && chkAttNewSheet.Checked)
                        {
                            mainDocAttachTotal++;
                        }

                        if (lstAttach.Items.Count > 0)
                        {
                            int lastAttachIndex = lstAttach.Items.Count - 1;
                            int previousTotal = 0;
                            // The parity test below measures from this mark. Suppose the shared
                            // total starts at 7 and this letter's first attachment has 3 pages:
                            // that attachment is padded because 3 is odd, even though the running
                            // total of 10 is even.
                            int letterAttachStart = attachDocsTotal;

                            foreach (ListViewItem attachItem in lstAttach.Items)
                            {
                                previousTotal = attachDocsTotal;
                                attachDocsTotal += getPDFPageCount(attachItem.Name);

                                //If overflow occured
                                if (previousTotal >= attachDocsTotal)
                                {
                                    return new int[2];
                                }

                                // The padding is decided by this letter's own attachment sides.
                                if ((attachDocsTotal - letterAttachStart) % 2 == 1 && chkAttNewSheet.Checked && attachItem.Index != lastAttachIndex)
                                {
                                    attachDocsTotal++;
                                }
                            }

                            // This one-page adjustment is made per letter, but it tests the
                            // running total across letters, which is already above zero once any
                            // earlier letter has counted attachment pages.
                            if (mainDocTotal == 1 && attachDocsTotal > 0 && !chkAttNewSheet.Checked)
                            {
                                attachDocsTotal--;
                            }
                        }
                    }
                }

                // Self-send attachment pages already held in totalNumPages are added to the
                // main-document extras, the self-send extras and the attachment pages to give the
                // final page count.
                totalNumPages += mainDocAttachTotal + totalSelfSendPages + attachDocsTotal;
                vals[0] = numDocs;
                vals[1] = totalNumPages;
                return vals;
            }
            catch
            {
                return new int[2];
            }
        }

        //Determine the entity code for a mono letter, colour letter or postcard
        private int getEntityCode()
        {
            // Returns 800 or 801 for a letter depending on the colour option, 810 for a postcard,
            // and 0 when neither flag is set. The letter test comes first, so a letter wins if
            // both flags are set.
            int code = 0;

            if (bIsLetter)
            {
                if (!rdoColour.Checked)
                {
                    code = 800;
                }
                else
                {
                    code = 801;
                }
            }
            else if (bIsPostcard)
            {
                code = 810;
            }

            return code;
        }

        public int getSelfSendPageCount(int totalAll)
        {
            return 1;
        }

        public void updateBalance(string balance)
        {
            lblbalance_value.Text = balance;
        }

        /// <summary>
        /// Files at most one queued record file per tick. It uses serverTime for a night-time stop
        /// and for the tick rate, and does nothing until the records, logs and failures folders all
        /// exist.
        /// </summary>
        private void timerFileXml_Tick(object sender, EventArgs e)
        {
            DirectoryInfo xmlDirInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\records\\");
            DirectoryInfo logsDirInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\records\\logs");
            DirectoryInfo failuresDirInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\records\\logs\\failures");
            if (!xmlDirInfo.Exists || !logsDirInfo.Exists || !failuresDirInfo.Exists)
            {
                return;
            }

            // GetFiles lists only the files directly in the records folder, so log files in the
            // subfolders are not counted as queued records.
            int xmlRecordCount = xmlDirInfo.GetFiles().Length;
            DateTime serverTimeTemp = serverTime;
            // Any server time from 00:00:00 through 06:00:00 of its day stops filing for the rest
            // of the run. For 05:30 the timer is disabled and the message shown. An unset
            // serverTime is midnight of year 1 and also falls in this window.
            if (serverTimeTemp >= serverTimeTemp.Date && serverTimeTemp <= serverTimeTemp.Date.AddHours(6))
            {
                timerFileXml.Enabled = false;

                // The out-of-hours message is not shown while the closing-test flag is set.
                if (!closingAltatecTest)
                {
                    DialogResult altatecInfoBox = MyBox.Show("Please note that any letters printed will not have a record added to the altatec system until the next time this program is run between 06:00am and 00:00am", "Out of Hours", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                }
                return;
            }


            // When more records are queued than SLOW_FILING_QUEUE_LENGTH, ticks slow down: 6 s
            // between 08:00 and 18:00, 2 s otherwise. A short queue files one record per second.
            if (xmlRecordCount > SLOW_FILING_QUEUE_LENGTH)
            {
                if (serverTimeTemp >= serverTimeTemp.Date.AddHours(8) && serverTimeTemp <= serverTimeTemp.Date.AddHours(18))
                {
                    timerFileXml.Interval = 6000;
                }
                else
                {
                    timerFileXml.Interval = 2000;
                }
            }
            else
            {
                timerFileXml.Interval = 1000;
            }

            List<FileInfo> xmlFiles = new List<FileInfo>();
            foreach (FileInfo xmlFile in xmlDirInfo.GetFiles())
            {
                xmlFiles.Add(xmlFile);
            }

            if (xmlFiles.Count > 0)
            {
                // Normally the first listed file is filed. While the closing-test flag is set, a
                // file is filed only when it is the last one left.
                if (!closingAltatecTest || (closingAltatecTest && xmlFiles.Count == 1))
                {
                    bool bXmlSuccess = fileXmlToAltatec(xmlFiles[0]);

                    if (!bXmlSuccess)
                    {
                        // One failure sets a flag that stays set for the run, so the close handler
                        // later offers the fail log.
                        altatecFiledXmlErrors = true;
                    }

                    // In closing mode the folder is read again after filing, and the timer stops
                    // once it is empty.
                    if (closingAltatecTest)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\records\\");
                        int remainingRecords = xmlDirInfo.GetFiles().Length;
                        if (remainingRecords < 1)
                        {
                            timerFileXml.Enabled = false;
                        }
                    }
                }

                // The closing-test flag is cleared after any tick that found files, so with more
                // than one file waiting, normal filing resumes on the next tick.
                closingAltatecTest = false;
            }
            else
            {
                // An empty queue stops the timer only when closeProgram is set; otherwise the
                // timer keeps polling for new records.
                if (closeProgram)
                {
                    timerFileXml.Enabled = false;
                }
            }
        }

        /// <summary>
        /// When any record failed to file during this run, the user is asked whether to view the
        /// fail log. Yes opens faillog.txt from the records logs folder with its default
        /// application.
        /// </summary>
        private void Print_preview_FormClosed(object sender, FormClosedEventArgs e) //Display fail log if it exists 
        {
            if (altatecFiledXmlErrors)
            {
                DialogResult dr5 = MyBox.Show("Errors have occurred whilst submitting files to the Altatec System. Would you like to view the error log file?", "File Submission Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                if (dr5 == DialogResult.Yes)
                {
                    string failureFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\records\\logs\\faillog.txt";
                    System.Diagnostics.Process.Start(failureFilePath);
                }
            }
        }

        /// <summary>
        /// Errors from starting the browser are swallowed, so a click cannot crash the form.
        /// </summary>
        private void pctUkmaillogo_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.postservice.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same pattern as the other logo: a failed launch is ignored.
        /// </summary>
        private void pctemis_logo_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.clinicalrecords.example/gp-web-solutions");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The hover hints go through SetTempStatusBarMessage, and the leave handlers pass an empty
        /// string to clear them.
        /// </summary>
        private void pctUkmaillogo_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click to visit the rennovio website");
        }

        private void pctUkmaillogo_MouseLeave(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("");
        }

        private void pctemis_logo_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Click to visit the Altatec website");
        }

        private void pctemis_logo_MouseLeave(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("");
        }

        private void rdoSingle_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Select a single document send");
        }

        private void rdoMulti_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Select a mail merged document send");
        }

        private void rdoColour_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Select a colour document print");
        }

        private void rdoMonochrome_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Select a black and white document print");
        }

        /// <summary>
        /// Clicking the label runs the button's handler with the label as sender, so both controls
        /// do the same thing; the two handlers below follow the same pattern.
        /// </summary>
        private void lbldeliverychoice_Click(object sender, EventArgs e)
        {
            btndelivery_options_Click(lbldeliverychoice, e);
        }

        private void lblmail_type_choice_Click(object sender, EventArgs e)
        {
            btnmail_type_Click(lblmail_type_choice, e);
        }

        private void lblcolour_choice_Click(object sender, EventArgs e)
        {
            btncolour_management_Click(lblcolour_choice, e);
        }

        private void chkLinkToAltatec_MouseEnter(object sender, EventArgs e)
        {
            SetTempStatusBarMessage("Post notes to patient record on the Altatec system?");
        }

        /// <summary>
        /// setScroll runs every time the panel repaints.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            setScroll();
        }

        //Create SendTo shortcut
        private void addSendToShortcut()
        {
            // The shortcut goes in the SendTo folder under roaming AppData and is created only
            // when no file of that name exists there, so an existing one is left as it is. Any
            // failure while creating it is ignored.
            try
            {
                string sendToPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                sendToPath += "\\Microsoft\\Windows\\SendTo\\Rennovio Print Client.lnk";
                FileInfo sendToFileInfo = new FileInfo(sendToPath);

                if (!sendToFileInfo.Exists)
                {
                    // Shell creation of sendTo shortcut
                    WshShell = new IWshRuntimeLibrary.WshShellClass();
                    IWshRuntimeLibrary.IWshShortcut MyShortcut;

                    // Create the shortcut
                    MyShortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(sendToPath);

                    // The shortcut targets the running executable and takes its icon from an .ico
                    // file in the startup folder.
                    MyShortcut.TargetPath = Application.ExecutablePath;
                    MyShortcut.Description = "Send to rennovio Print Client";
                    MyShortcut.IconLocation = Application.StartupPath + @"\rennovio logo.ico";
                    MyShortcut.Save();
                }
            }
            catch
            {
            }
        }

        //Login button
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The texts "Username" and "Password" are treated like empty fields.
            string u = txtUser.Text;
            string p = txtPass.Text;

            if (u == "" || u == "Username" || p == "" || p == "Password")
            {
                DialogResult dr3 = MyBox.Show("Please enter your User Name, and Password.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                return;
            }

            if (rennovio.Login(u, p))
            {
                // After a successful login the credential boxes are made read-only and disabled,
                // and the login button is swapped for the logged-in label.
                txtUser.ReadOnly = true;
                txtUser.BorderStyle = BorderStyle.Fixed3D;
                txtUser.Enabled = false;
                txtPass.ReadOnly = true;
                txtPass.BorderStyle = BorderStyle.Fixed3D;
                txtPass.Enabled = false;
                // bLoginShowCredit is true only for the length of the credit handler call, so that
                // handler sees it set only when run from here.
                bLoginShowCredit = true;
                btncredit_login_Click(btnLogin, e);
                bLoginShowCredit = false;
                btnLogin.Visible = false;
                lblLoggedIn.Visible = true;
            }
            else
            {
                // On failure the service's error text is shown. Yes opens the account form
                // modally, and No returns focus to the user name box.
                string m = rennovio.GetErrorMessage();
                DialogResult dr2 = MyBox.Show("There was a problem logging in: " + m + "\n\nDo you need to create an account?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                if (dr2 == DialogResult.Yes)
                {
                    Main_Form form = new Main_Form("stage1");
                    form.ShowDialog();
                }
                else
                {
                    txtUser.Focus();
                }
            }
        }

        private void panel9_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Only a minimised window gets the ShowWindowAsync call; SetForegroundWindow is called
        /// either way.
        /// </summary>
        public void bringFormToFront()
        {
            if (IsIconic(this.Handle))
                ShowWindowAsync(this.Handle, 9);
            SetForegroundWindow(this.Handle);
        }
        
        //Change the document batches preview image to show the selected letterhead
        private void cmbstored_backgrounds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles two cases: removing the letterhead ("Please select" while one is applied)
            // and choosing a new one. When the current letterhead is chosen again, neither branch
            // runs, and only the cursor, status text and buttons are reset at the end.
            string strBGHeadName = cmbstored_backgrounds.Text;
            string strLHName;

            try
            {
                // Entry 1 of the letterhead list holds the current letterhead. If the list is
                // empty, the lookup throws and an empty name is used.
                strLHName = rennovioExtra.DicLetterHeadDocsList[1].ToString();
            }
            catch
            {
                strLHName = "";
            }

            // The "No backgrounds stored" entry ends the handler before any status change, so
            // there is nothing to restore.
            if (cmbstored_backgrounds.Text == "No backgrounds stored") return;

            if (strBGHeadName == "Please select" && bLetterheadSelected)
            {
                ShowLetterheadStatus();
                bLetterheadSelected = false;
                // The image is released first because Image.FromFile keeps its file locked, which
                // would block the deletes below. It is unassigned too, so that a repaint while a
                // message box shows does not draw the disposed image.
                if (pctPreview.Image != null) pctPreview.Image.Dispose();
                pctPreview.Image = null;

                // Every cached preview image and every downloaded letterhead or overlay file is
                // deleted, skipping files that cannot be removed. Both lists are then emptied so
                // stale paths are not reused.
                foreach (KeyValuePair<int, string> currPair in DicImageList)
                {
                    FileInfo fiFilePath = new FileInfo(currPair.Value);
                    try
                    {
                        fiFilePath.Delete();
                    }
                    catch
                    { }
                }
                DicImageList.Clear();
                foreach (KeyValuePair<int, string> currPair in rennovioExtra.DicLetterHeadDocsList)
                {
                    FileInfo fiFilePath = new FileInfo(currPair.Value);
                    try
                    {
                        fiFilePath.Delete();
                    }
                    catch
                    { }
                }
                rennovioExtra.DicLetterHeadDocsList.Clear();
                string pdfNameTemp = "";
                // The preview source is the main PDF or, for split letters, the selected one, so
                // item index 2 of "letter.pdf" gives "lettersplit__0003.pdf". If several items are
                // selected, the last one wins.
                if (lstSplit.Items.Count == 0)
                {
                    pdfNameTemp = pdfName;
                }
                else
                {
                    for (int i = 0; i < lstSplit.Items.Count; i++)
                    {
                        if (lstSplit.Items[i].Selected)
                        {
                            pdfNameTemp = pdfName.Replace(".pdf", "") + "split__" + (i + 1).ToString("D4") + ".pdf";
                        }
                    }

                }

                FileInfo pdfFiTemp = new FileInfo(pdfNameTemp);

                // bLetterheadSelected is false at this point, so CreateImageBatch renders the
                // plain PDF rather than its ".withBG.pdf" copy.
                int m_pageCount = CreateImageBatch(!bLetterheadSelected ? pdfNameTemp : pdfNameTemp + ".withBG.pdf", pdfFiTemp.Directory.ToString(), pdfFiTemp.Name + "_preview", 1, true);
                // In this path the letterhead list has just been cleared, so
                // DeleteTempOverlayFiles fails its entry-0 lookup and returns through its catch
                // without a message.
                DeleteTempOverlayFiles();
                string imgFilePath = "";
                // The first side's image is expected at the PDF name plus "_preview00001.jpg",
                // built from the prefix passed to CreateImageBatch.
                imgFilePath = pdfNameTemp + "_preview00001.jpg";
                FileInfo inImgFi = new FileInfo(imgFilePath);
                if (inImgFi.Exists)
                {
                    // The address-box result is looked for beside the image with "addr" appended.
                    // The original is deleted and the result moved into its place, and file errors
                    // are ignored.
                    AddAddressBox(imgFilePath);
                    try
                    {
                        inImgFi.Delete();
                        FileInfo outIngFi = new FileInfo(imgFilePath + "addr");
                        if (outIngFi.Exists)
                        {
                            outIngFi.MoveTo(imgFilePath);
                        }
                    }
                    catch { }
                    // Image.FromFile keeps this file locked until the image is disposed, which is
                    // why the letterhead paths dispose the image before deleting files.
                    Image imgPreview = Image.FromFile(imgFilePath);

                    pctPreview.Image = imgPreview;
                    // The preview returns to the first side after every rebuild.
                    currentPage = 1;
                    label5.Text = "Side: " + currentPage.ToString() + "/" + getSideCount().ToString();
                    pctPreview.Refresh();
                    pctPreview_Border();
                }
                else
                {
                    // The flag is set before the text is reset, so the next run of this handler
                    // with "Please select" takes the removal branch.
                    bLetterheadSelected = true;
                    cmbstored_backgrounds.Text = "Please select";
                    DialogResult dr3 = MyBox.Show("There was an error when adding (or removing) the letterhead to (or from) the preview:\r\n\r\nNo preview image was created.", "Letterhead Preview Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    ClearLetterheadStatus();
                    return;
                }
            }

            // Choosing a real letterhead other than the current one downloads it and overlays it
            // on the preview.
            if (strBGHeadName != "Please select" && strBGHeadName != strLHName)
            {
                ShowLetterheadStatus();
                #region MyRegion
                //Download the chosen letterhead to the users PC
                bool succeeded = rennovioExtra.DownloadChosenLetterhead(txtUser.Text, txtPass.Text, strBGHeadName);
                // The flag follows the download result. It must be true before
                // AddLetterheadToPreview runs, so that the ".withBG.pdf" copy is rendered.
                bLetterheadSelected = succeeded;

                //Add Letterhead
                if (succeeded)
                {
                    // Entry 0 of the letterhead list is passed as the letterhead path; an empty
                    // return string means success.
                    string strError = AddLetterheadToPreview(rennovioExtra.DicLetterHeadDocsList[0], currentPage);
                    if (strError != "")
                    {
                        bLetterheadSelected = true;
                        cmbstored_backgrounds.Text = "Please select";
                        DialogResult dr1 = MyBox.Show("There was an error when adding the letterhead to the preview:\r\n\r\n" + strError, "Letterhead Preview Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                        ClearLetterheadStatus();
                        return;
                    }
                }
                else
                {
                    // A failed download shows the service's error text and resets the box, in the
                    // same way as the preview failure above.
                    string webError = rennovioExtra.GetErrorMessage();
                    bLetterheadSelected = true;
                    cmbstored_backgrounds.Text = "Please select";
                    DialogResult dr = MyBox.Show("There was an error when adding the letterhead to the preview:\r\n\r\n" + webError, "Letterhead Preview Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    ClearLetterheadStatus();
                    return;
                }
#endregion
            }
            // Reached after a removal, a successful add or a reselection of the current
            // letterhead. It undoes the wait cursor and status text set by ShowLetterheadStatus.
            ClearLetterheadStatus();
        }
        /// <summary>
        /// Refresh repaints the form at once, so the wait cursor and message appear before the long
        /// synchronous preview work starts.
        /// </summary>
        private void ShowLetterheadStatus()
        {
            this.Cursor = Cursors.WaitCursor;
            SetTempStatusBarMessage("Generating preview...");
            this.Refresh();
        }
        /// <summary>
        /// Back buttons are enabled only past side 1, and forward buttons only before the last
        /// side. With currentPage 1 and pageCount 3, buttons 1 and 2 are off and 3 and 4 are on;
        /// with pageCount 1, all four are off.
        /// </summary>
        private void ClearLetterheadStatus()
        {
            RestoreStatusBarLastMessage();
            this.Cursor = Cursors.Default;
            button1.Enabled = currentPage > 1;
            button2.Enabled = currentPage > 1;
            button3.Enabled = currentPage != pageCount;
            button4.Enabled = currentPage != pageCount;
        }
        /// <summary>
        /// Rebuilds the first-side preview, from the ".withBG.pdf" copy when bLetterheadSelected is
        /// set. It returns an empty string on success, a fixed message when no image was made, or
        /// the message of any exception.
        /// </summary>
        private string AddLetterheadToPreview(string strLHPath, int nCurrentPage)
        {
            String strError = "";

            try
            {
                //Release and unassign current image and delete cached preview images
                if (pctPreview.Image != null) pctPreview.Image.Dispose();
                pctPreview.Image = null;

                foreach (KeyValuePair<int, String> currPair in DicImageList)
                {
                    FileInfo fiFilePath = new FileInfo(currPair.Value);
                    try
                    {
                        fiFilePath.Delete();
                    }
                    catch
                    { }
                }
                DicImageList.Clear();
                string pdfNameTemp = "";

                if (lstSplit.Items.Count == 0)
                {
                    pdfNameTemp = pdfName;
                }
                else
                {
                    for (int i = 0; i < lstSplit.Items.Count; i++)
                    {
                        if (lstSplit.Items[i].Selected)
                        {
                            pdfNameTemp = pdfName.Replace(".pdf", "") + "split__" + (i + 1).ToString("D4") + ".pdf";
                        }
                    }

                }
                FileInfo pdfFiTemp = new FileInfo(pdfNameTemp);
                string pdfPathTemp = pdfFiTemp.Directory.ToString();

                // Unlike the removal path, this path stores the page count in pageCount, which
                // ClearLetterheadStatus uses for the navigation buttons.
                pageCount = CreateImageBatch(!bLetterheadSelected ? pdfNameTemp : pdfNameTemp + ".withBG.pdf", pdfPathTemp, pdfFiTemp.Name + "_preview", 1, true);
                // Overlay files from entry 2 onward are removed once the image batch exists, and
                // an error text in entry 0 is reported there.
                DeleteTempOverlayFiles();
                //Generate preview image
                string imgFilePath = "";
                imgFilePath = pdfNameTemp + "_preview00001.jpg";
                FileInfo inImgFi = new FileInfo(imgFilePath);
                if (inImgFi.Exists)
                {
                    AddAddressBox(imgFilePath);
                    try
                    {
                        inImgFi.Delete();
                        FileInfo outIngFi = new FileInfo(imgFilePath + "addr");
                        if (outIngFi.Exists)
                        {
                            outIngFi.MoveTo(imgFilePath);
                        }
                    }
                    catch { }
                    Image imgPreview = Image.FromFile(imgFilePath);

                    pctPreview.Image = imgPreview;
                    currentPage = 1;
                    label5.Text = "Side: " + currentPage.ToString() + "/" + getSideCount().ToString();
                    pctPreview.Refresh();
                    pctPreview_Border();
                }
                else
                {
                    strError = "There was an error when adding (or removing) the letterhead to (or from) the preview:\r\n\r\nNo preview image was created.";
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }

            return strError;
        }

        /// <summary>
        /// Deletes the overlay files held in entries 2 and up of the letterhead list and keeps the
        /// letterhead files in entries 0 and 1. It then checks whether entry 0 holds an error text
        /// in place of a path.
        /// </summary>
        private bool DeleteTempOverlayFiles()
        {
            bool bSucceeded = false;

            try
            {
                //0 and 1   Letterhead files
                //2+        Pdf overlay processed files
                int nCount = rennovioExtra.DicLetterHeadDocsList.Count;
                if (nCount > 2)
                {
                    // The loop reads keys 2 to Count - 1, so with entries 0 to 4 it deletes the
                    // files of 2, 3 and 4. A missing key throws into the outer catch.
                    for (int n = 2; n < nCount; n++)
                    {
                        FileInfo fiTemp = new FileInfo(rennovioExtra.DicLetterHeadDocsList[n]);
                        try
                        {
                            fiTemp.Delete();
                        }
                        catch { }
                    }
                }
                // A case-sensitive "Error" anywhere in entry 0 marks it as an error message. The
                // message is shown, the list cleared, the flag dropped and the box reset.
                if (rennovioExtra.DicLetterHeadDocsList[0].LastIndexOf("Error") != -1)
                {
                    DialogResult dr3 = MyBox.Show(rennovioExtra.DicLetterHeadDocsList[0] + "\r\n\r\nNo letterhead preview has been created.", "Letterhead Preview Failure", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    rennovioExtra.DicLetterHeadDocsList.Clear();
                    bLetterheadSelected = false;
                    cmbstored_backgrounds.Text = "Please select";
                    return bSucceeded;
                }
            }
            catch
            {
                bSucceeded = false;
            }

            return bSucceeded;
        }

        /// <summary>
        /// The designer's component container is disposed only when called from Dispose(), not from
        /// the finalizer, and Form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
