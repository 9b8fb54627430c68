using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ZalvaRo
{
    /// <summary>
    /// The fields the print preview keeps, and its preview, details file, status bar, clean-up and
    /// split methods.
    /// </summary>
    public partial class Print_preview : Form
    {
        // The panels' animation step in pixels (60, 140, 150 and 170 are multiples of it).
        private const int PANEL_STEP = 10;
        // The record queue length past which filing slows down.
        private const int SLOW_FILING_QUEUE_LENGTH = 10;
        // Settings slots: 14 is the first Altatec setting, 19 the send-to-self switch, 20 the
        // sender's own address.
        private const int ALTATEC_FIRST_SETTING = 14;
        private const int SEND_TO_SELF_SETTING = 19;
        private const int OWN_ADDRESS_SETTING = 20;

        public rennovio_api_wrapper rennovio;
        public rennovio_extra_wrapper rennovioExtra;
        private PDFSplitter splitter;
        private System.Threading.Thread progThread;
        private object altatec_sess_id;
        private string altatec_error = "";
        private DateTime serverTime, nextDayPost, twoDayPost;
        private int cutOffNextDayHour, cutOffNextDayMinute, cutOffTwoDayHour, cutOffTwoDayMinute;
        private int pnldeliveryoptions_v_position, btnmailtype_v_position, pnlmailtype_v_position, btncolour_management_v_position,
            pnlcolour_management_v_position, btnattach_file_v_position, pnlattach_file_v_position, btnapply_letterhead_v_position,
            pnl_apply_letterhead_v_position, btnmy_account_v_position, btnProxy_v_position, btnHelp_v_position,
            lblmail_type_choice_v_position, lblcolour_choice_v_position;
        private ToolTip zoomToolTip;
        private Size previewMinSize;
        private GraphicsState cleanSlate;
        private IWshRuntimeLibrary.WshShellClass WshShell;

        #region Preview

        /// <summary>
        /// Renders the pages from firstPage on with Ghostscript to outDir\prefix00001.jpg and on,
        /// grey when printing in black and white, and records each in DicImageList. With checkSizes
        /// it decides bIsLetter (A4 portrait) or bIsPostcard (9 x 6 inch landscape, even side
        /// count) and returns the ERR_ code of a rule that fails; else the page count. Long
        /// documents pass: the side limit is checked per letter at upload.
        /// </summary>
        public int CreateImageBatch(string pdf, string outDir, string prefix, int firstPage, bool checkSizes)
        {
            // A ".withBG.pdf" name not made yet is the letterhead overlay of the PDF before it.
            // Entries 2+ are deleted by DeleteTempOverlayFiles, which reports an error in entry 0.
            if (pdf.EndsWith(".withBG.pdf") && !File.Exists(pdf))
            {
                string plain = pdf.Substring(0, pdf.Length - ".withBG.pdf".Length);
                string overlay = new PDFMerger().addPDFoverlay(rennovioExtra.DicLetterHeadDocsList[0], plain);
                if (overlay.StartsWith("Error"))
                {
                    rennovioExtra.DicLetterHeadDocsList[0] = overlay;
                    pdf = plain;
                }
                else
                {
                    rennovioExtra.DicLetterHeadDocsList[Math.Max(2, rennovioExtra.DicLetterHeadDocsList.Count)] = overlay;
                    pdf = overlay;
                }
            }

            iTextSharp.text.pdf.PdfReader reader;
            try
            {
                reader = new iTextSharp.text.pdf.PdfReader(new FileInfo(pdf).FullName);
            }
            catch (Exception e)
            {
                throw new BadPDFException(e);
            }
            int pages = reader.NumberOfPages;
            int result = pages;
            if (checkSizes)
            {
                bIsLetter = bIsPostcard = false;
                iTextSharp.text.Rectangle size = reader.GetPageSizeWithRotation(1);
                bool same = true;
                for (int p = 2; p <= pages; p++)
                {
                    same &= IsPageSize(reader.GetPageSizeWithRotation(p), size.Width, size.Height);
                }
                if (!same) result = ERR_DIFF_SIZE_PDFS;
                else if (IsPageSize(size, 595, 842)) bIsLetter = true;
                else if (!IsPageSize(size, 648, 432)) result = size.Width > size.Height ? ERR_NOT_PORTRAIT : ERR_NOT_A4;
                else if (pages % 2 == 1) result = ERR_PCARD_ODD_NM_PGS;
                else bIsPostcard = true;
            }
            reader.Close();

            string mask = Path.Combine(new DirectoryInfo(outDir).FullName, prefix);
            ProcessStartInfo gs = new ProcessStartInfo("gs", "-q -sstdout=%stderr -dTextAlphaBits=4 -dGraphicsAlphaBits=4 -sDEVICE=" +
                (bColourPrinting ? "jpeg" : "jpeggray") + " -r" + imDPI + " -dFirstPage=" + firstPage +
                " -o \"" + mask + "%05d.jpg\" \"" + new FileInfo(pdf).FullName + "\"");
            gs.UseShellExecute = false;
            gs.CreateNoWindow = true;
            gs.RedirectStandardError = true;
            using (Process proc = Process.Start(gs))
            {
                string err = proc.StandardError.ReadToEnd();
                proc.WaitForExit();
                if (proc.ExitCode != 0)
                {
                    throw new BadPDFException("The preview of this document could not be made:\n\n" + err);
                }
            }
            for (int p = firstPage; p <= pages; p++)
            {
                DicImageList[p] = mask + (p - firstPage + 1).ToString("D5") + ".jpg";
            }
            return result;
        }

        /// <summary>
        /// True when the page is w x h points, give or take 3 points (about 1 mm).
        /// </summary>
        private bool IsPageSize(iTextSharp.text.Rectangle page, float w, float h)
        {
            return Math.Abs(page.Width - w) <= 3 && Math.Abs(page.Height - h) <= 3;
        }

        /// <summary>
        /// Marks the envelope window of a letter on its first page image, saved as jpg + "addr".
        /// </summary>
        public void AddAddressBox(string jpg)
        {
            DrawWindows(jpg, new RectangleF(69, 144, 201, 101.4f));
        }

        /// <summary>
        /// Marks the address area of a postcard's second side, saved as jpg + "addr".
        /// </summary>
        public void AddAddressBoxCard(string jpg)
        {
            DrawWindows(jpg, new RectangleF(368, 141, 241, 227));
        }

        /// <summary>
        /// Draws the window (in points, the regions validatePostcode reads) on the page image at
        /// imDPI, and with the Altatec link the patient number box findPatientID reads.
        /// </summary>
        private void DrawWindows(string jpg, RectangleF window)
        {
            float s = imDPI / 72f;
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(jpg)))
            using (Image page = Image.FromStream(ms))
            using (Bitmap bmp = new Bitmap(page))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(Color.Red, 2))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                g.DrawRectangle(pen, window.X * s, window.Y * s, window.Width * s, window.Height * s);
                if (chkLinkToAltatec.Checked)
                {
                    g.DrawRectangle(pen, 437.4f * s, 135 * s, 101.4f * s, 21 * s);
                }
                bmp.Save(new FileInfo(jpg + "addr").FullName, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Shows side currentPage of the current preview; a new document starts on its first side
        /// (side 2, the address side, for a postcard). pctPreview_LoadCompleted retries a failed
        /// load.
        /// </summary>
        public void updateImage(bool bNewDocument)
        {
            if (bNewDocument)
            {
                currentPage = bIsPostcard ? 2 : 1;
            }
            try
            {
                pctPreview.LoadAsync(globalPreviewMask + currentPage.ToString("D5") + ".jpg");
            }
            catch (NotSupportedException)
            {
                // Mono throws where .NET ignores a load asked for while one is still running.
            }
            label5.Text = "Side: " + currentPage + "/" + getSideCount();
            button1.Enabled = button2.Enabled = currentPage > 1;
            button3.Enabled = button4.Enabled = currentPage != pageCount;
        }

        /// <summary>
        /// The number of sides of the document in the preview.
        /// </summary>
        public int getSideCount()
        {
            return DicImageList.Count;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            currentPage = 1;
            updateImage(false);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            currentPage--;
            updateImage(false);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            currentPage++;
            updateImage(false);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            currentPage = getSideCount();
            updateImage(false);
        }

        /// <summary>
        /// Each step of the bar enlarges the preview by a fifth of its fitted size; the panel
        /// scrolls once it is larger.
        /// </summary>
        private void zoomBar_Scroll(object sender, EventArgs e)
        {
            double zoom = 1 + zoomBar.Value / 5.0;
            panel1.AutoScroll = zoomBar.Value > 0;
            pctPreview.Size = new Size((int)(previewMinSize.Width * zoom), (int)(previewMinSize.Height * zoom));
            zoomToolTip.SetToolTip(zoomBar, "Zoom: " + (int)(zoom * 100) + "%");
        }

        /// <summary>
        /// Keeps a collapsible panel at the heights its timer sets. Mono's windows are never under 1
        /// high and it reports a window's real height late, so a panel shown at 0 comes back 1 high
        /// and one just closed to 0 comes back at its last step. An open panel only grows and a
        /// closing (hidden) one only shrinks; Tag holds the last height.
        /// </summary>
        private void CollapsedPanel_SizeChanged(object sender, EventArgs e)
        {
            Panel panel = (Panel)sender;
            int last = panel.Tag == null ? 0 : (int)panel.Tag;
            if (panel.Height == 1)
            {
                panel.Height = 0;
            }
            else if (panel.Visible ? panel.Height < last : panel.Height > last)
            {
                panel.Height = last;
            }
            else
            {
                panel.Tag = panel.Height;
            }
        }

        #endregion

        #region Saved details

        /// <summary>
        /// The file holding the login and the 21 settings, encrypted under encKey.
        /// </summary>
        private string DetailsFile()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\details.dat";
        }

        private Aes DetailsCipher()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(encKey));
            }
            return aes;
        }

        /// <summary>
        /// Loads the saved login and settings into un, pw, proxy and the login boxes. Returns false
        /// when nothing is saved; a file that cannot be decrypted raises BadPaddingException. Every
        /// settings slot holds a string afterwards.
        /// </summary>
        public bool ReadDetails()
        {
            for (int i = 0; i < proxy.Length; i++)
            {
                proxy[i] = proxy[i] ?? "";
            }
            FileInfo fi = new FileInfo(DetailsFile());
            if (!fi.Exists)
            {
                return false;
            }
            string[] saved = new string[proxy.Length + 2];
            try
            {
                byte[] data = File.ReadAllBytes(fi.FullName);
                using (Aes aes = DetailsCipher())
                {
                    byte[] iv = new byte[16];
                    Array.Copy(data, iv, 16);
                    aes.IV = iv;
                    using (BinaryReader r = new BinaryReader(new CryptoStream(new MemoryStream(data, 16, data.Length - 16), aes.CreateDecryptor(), CryptoStreamMode.Read)))
                    {
                        for (int i = 0; i < saved.Length; i++)
                        {
                            saved[i] = r.ReadString();
                        }
                    }
                }
            }
            catch
            {
                throw new BadPaddingException();
            }
            un = saved[0];
            pw = saved[1];
            Array.Copy(saved, 2, proxy, 0, proxy.Length);
            emptyunpass = un.Length == 0 || pw.Length == 0;
            if (!emptyunpass)
            {
                txtUser.Text = un;
                txtPass.PasswordChar = '*';
                txtPass.Text = pw;
            }
            return true;
        }

        /// <summary>
        /// Saves the login u/p with the settings in proxy (stage3 sets proxy first), and keeps un,
        /// pw and emptyunpass equal to the saved login.
        /// </summary>
        public void SaveDetails(string u, string p)
        {
            un = u;
            pw = p;
            emptyunpass = u.Length == 0 || p.Length == 0;
            Directory.CreateDirectory(Path.GetDirectoryName(new FileInfo(DetailsFile()).FullName));
            using (Aes aes = DetailsCipher())
            using (FileStream fs = File.Create(new FileInfo(DetailsFile()).FullName))
            {
                fs.Write(aes.IV, 0, aes.IV.Length);
                using (BinaryWriter w = new BinaryWriter(new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write)))
                {
                    w.Write(u);
                    w.Write(p);
                    foreach (string s in proxy)
                    {
                        w.Write(s ?? "");
                    }
                }
            }
        }

        public void DeleteDetails()
        {
            File.Delete(new FileInfo(DetailsFile()).FullName);
        }

        #endregion

        #region Status bar and controls

        /// <summary>
        /// Shows a message that RestoreStatusBarLastMessage brings back after a temporary one.
        /// </summary>
        public void SetConstantStatusBarMessage(string message)
        {
            sbLastMessage = message;
            statusBar.Text = message;
        }

        public void SetTempStatusBarMessage(string message)
        {
            statusBar.Text = message;
        }

        public void RestoreStatusBarLastMessage()
        {
            statusBar.Text = sbLastMessage;
        }

        /// <summary>
        /// Switches off the option panels, the print button and the zoom while a job runs. Controls
        /// inside the panels keep their own state, such as the split options locked after a split.
        /// </summary>
        public void DisableAllControls()
        {
            panelButtons.Enabled = btnPrint.Enabled = zoomBar.Enabled = false;
        }

        public void EnableAllControls()
        {
            panelButtons.Enabled = btnPrint.Enabled = zoomBar.Enabled = true;
        }

        private void setAttachButtonIcons(bool bEnabled, params Button[] buttons)
        {
            foreach (Button b in buttons)
            {
                b.Enabled = bEnabled;
            }
        }

        #endregion

        #region Clean-up

        /// <summary>
        /// Registers a temporary file for CleanUpTempFiles.
        /// </summary>
        public void AddToCleanUpList(string file)
        {
            int i = Array.IndexOf(cleanup, null);
            if (i < 0)
            {
                i = cleanup.Length;
                Array.Resize(ref cleanup, i + 5);
            }
            cleanup[i] = file;
        }

        /// <summary>
        /// Deletes the registered files, the preview images and the split files.
        /// </summary>
        public void CleanUpTempFiles()
        {
            foreach (string file in cleanup)
            {
                try
                {
                    if (file != null) File.Delete(file);
                }
                catch { }
            }
            try
            {
                CleanUpImages();
            }
            catch { }
            CleanUpSplitFiles();
        }

        /// <summary>
        /// Deletes the preview images; throws while one is still held open.
        /// </summary>
        public void CleanUpImages()
        {
            foreach (string jpg in DicImageList.Values)
            {
                File.Delete(jpg);
            }
            DicImageList.Clear();
        }

        public void CleanUpSplitFiles()
        {
            if (splitter == null) return;
            for (int i = 0; File.Exists(GetSplitFile(i)); i++)
            {
                try
                {
                    File.Delete(GetSplitFile(i));
                }
                catch { }
            }
        }

        /// <summary>
        /// When the window really closes, deletes what is left of this job in the tmp folder (its
        /// PDF, previews, splits and overlays are all named from its PDF) and the downloaded
        /// letterhead.
        /// </summary>
        public void cleanUpTempFolder()
        {
            if (!close || pdfName == "") return;
            string tmp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\tmp\\";
            try
            {
                foreach (string pattern in new string[] { ".pdf*", "split_*" })
                {
                    foreach (FileInfo fi in new DirectoryInfo(tmp).GetFiles(Path.GetFileNameWithoutExtension(pdfName) + pattern, SearchOption.AllDirectories))
                    {
                        fi.Delete();
                    }
                }
                if (rennovioExtra != null && rennovioExtra.DicLetterHeadDocsList.ContainsKey(0)) File.Delete(rennovioExtra.DicLetterHeadDocsList[0]);
            }
            catch { }
        }

        /// <summary>
        /// Uninstall: removes everything the program keeps under %APPDATA%\rennovio.
        /// </summary>
        public void cleanUpLeftOverFiles()
        {
            try
            {
                Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME, true);
            }
            catch { }
        }

        #endregion

        #region Split

        /// <summary>
        /// The file PDFSplitter writes for letter index (0-based) of pdfName.
        /// </summary>
        public string GetSplitFile(int index)
        {
            return String.Format("{0}{1}_{2}.pdf", splitter.getSplitPath(), new FileInfo(pdfName).Name.Replace(".pdf", "split_"), (index + 1).ToString("D4"));
        }

        /// <summary>
        /// Lists the split letters, one row each keyed by its file, and keeps the files in splitup.
        /// </summary>
        public void PopulateSplitDocuments(int count)
        {
            lstSplit.Items.Clear();
            splitup = new string[count];
            for (int i = 0; i < count; i++)
            {
                splitup[i] = GetSplitFile(i);
                lstSplit.Items.Add(splitup[i], "Letter " + (i + 1).ToString("D4"), 0).SubItems.Add("Ready");
            }
        }

        public void ClearSplitDocuments()
        {
            lstSplit.Items.Clear();
            splitup = new string[0];
        }

        /// <summary>
        /// Shows the fields of the chosen split rule: 0 keyword and area, 1 side count.
        /// </summary>
        private void cmbKeywordCoords_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlKeyword.Visible = cmbKeywordCoords.SelectedIndex == 0;
            pnlSideCount.Visible = !pnlKeyword.Visible;
            if (pnlKeyword.Visible) txtSplitKeyword_TextChanged(sender, e);
            else txtSideCount_TextChanged(sender, e);
        }

        /// <summary>
        /// The open mail type panel is 60 high for a single document; its timer only grows a panel,
        /// so a taller one is closed.
        /// </summary>
        private void rdoSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoSingle.Checked) return;
            lblmail_type_choice.Text = rdoSingle.Text;
            if (lblhidden_button_click_mail_type.Text == "expand" && pnlmail_type.Height > 60)
            {
                btnmail_type_Click(btnmail_type, e);
            }
        }

        /// <summary>
        /// An open mail type panel grows to 170 to show the split fields.
        /// </summary>
        private void rdoMulti_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoMulti.Checked) return;
            lblmail_type_choice.Text = rdoMulti.Text;
            if (lblhidden_button_click_mail_type.Text == "expand")
            {
                timermail_type_panel.Enabled = true;
            }
        }

        #endregion

        #region Utility

        /// <summary>
        /// The page count of a PDF, 0 when it cannot be read.
        /// </summary>
        public int getPDFPageCount(string pdf)
        {
            try
            {
                iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(new FileInfo(pdf).FullName);
                int pages = reader.NumberOfPages;
                reader.Close();
                return pages;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// True when the dotted version latest is above current; an empty or unreadable one is not.
        /// </summary>
        public bool isNewerVersionReady(string current, string latest)
        {
            try
            {
                string[] c = current.Split('.');
                string[] l = latest.Split('.');
                for (int i = 0; i < l.Length; i++)
                {
                    int have = i < c.Length ? Convert.ToInt32(c[i]) : 0;
                    int offered = Convert.ToInt32(l[i]);
                    if (offered != have) return offered > have;
                }
            }
            catch { }
            return false;
        }

        public string getWindowsUserName()
        {
            return Environment.UserName;
        }

        public string getWindowsMachineName()
        {
            return Environment.MachineName;
        }

        // bringFormToFront's window calls, done through the form (user32 is absent under Mono).
        private bool IsIconic(IntPtr hWnd)
        {
            return WindowState == FormWindowState.Minimized;
        }

        private void ShowWindowAsync(IntPtr hWnd, int nCmdShow)
        {
            WindowState = FormWindowState.Normal;
        }

        private void SetForegroundWindow(IntPtr hWnd)
        {
            Activate();
        }

        #endregion
    }
}
