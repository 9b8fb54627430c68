/*
 * Runs the print client's start-up from the command-line arguments it is given. An argument of
 * "/u" uninstalls, "/i" installs, and any other argument is taken as a document path, with "-r"
 * meaning the path follows as the second argument. To open a document, the constructor reads saved
 * details and connects to the web service, retrying with a proxy dialog until it succeeds or the
 * user gives up. It then copies the PDF into a temporary folder, renders side previews, stamps the
 * address image and sets up the controls. The caller learns the outcome through the ref init
 * value: 0 means stop and 2 means the user wants to open another PDF.
 */
namespace ZalvaRo {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
	using System.Web.Services.Protocols;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Print_preview : Form {
        /// <summary>
        /// One shared message box helper is used for every prompt, and each prompt is owned by this
        /// form.
        /// </summary>
        MyMessageBox MyBox = new MyMessageBox();
        private IContainer components = null;
        /// <summary>
        /// The default is 16 sides. It is replaced by the value from the web service only when the
        /// service wrappers are built.
        /// </summary>
        private int MAX_SIDES = 16;
        private int imageLoadTry = 1;
        public int pageCount = 0;
        public string doctitle = "";
        private bool CoordDrawing = false;
        private bool Coordinating = false;
        private bool bUnsplit = false;
        private Rectangle rKeywordRect = new Rectangle();
        private Rectangle rJPEGCoords = new Rectangle();
        Point KeywordAreaOrigin = new Point(0, 0);
        Pen pAreaPen = new Pen(Color.Red, 1);
        public string docNamePrev = "";
        public string docName = "";
        public string encKey = "";
        public string globalPreviewMask = "";
        public int imDPI = 120;
        public bool readSavedDetails = false;

        private string saveToPath = "";
        public int iTimedUploadIterator = 0;
        public bool bTimedUploadProcessing = false;
        public bool bTimedUpload = false;
        public bool bColourPrinting = true;
        public bool bSingleUpload = true;
        private bool bUploadError = false;
        private bool bUploadBadFiles = false;
        private bool bAttachError = false;
        /// <summary>
        /// This holds 21 proxy slots, but the proxy dialog copies back only the first five. The
        /// other slots keep whatever ReadDetails or earlier code put in them.
        /// </summary>
        public string[] proxy = new string[21];
        public string un = "";
        public string pw = "";
        public string pdfName = "";
        public string[] cleanup = new string[5];
        public string[] splitup = new string[0];
        public Dictionary<int, string> DicImageList = new Dictionary<int, string>();
        private Queue<int> qiFaledLetterIndex = new Queue<int>();
        public string sbLastMessage = "No Document to load.";
        public bool close = false;
        private bool bPDFPrint = true;
        private bool bLoading = false;
        public bool closing = false;
        private int currentPage = 1;
        public int splitCount = 0;
        /// <summary>
        /// These negative codes come back from CreateImageBatch in place of a page count. The
        /// constructor compares pageCount against each of them to pick the error message it shows.
        /// </summary>
        public int ERR_GREATER_THAN_MAX_PAGES = -1;
        public int ERR_NOT_A4 = -2;
        public int ERR_NOT_PORTRAIT = -3;
        public int ERR_DIFF_SIZE_PDFS = -98;
        public int ERR_PCARD_ODD_NM_PGS = -97;
        public Point mouseLastPosition = new Point(0, 0);
        public bool bSizing = false;
        public string sMyAccountAddress = "";
        public bool emptyunpass = true;
        public string usedPDFName = "";
        public string[] altatec_patientID_list = new string[1];
        public string[] altatec_failed_patientID = new string[1];
        private bool submitToAltatec = false;
        bool lHeadSelected = false;
        string lheadname = "";
        private bool bRequestedSendSelf = false;
        private bool bSelfSendAttempted = false;
        private bool bSelfSendError = false;
        private bool bSelfSendUploaded = false;
        bool bNotifiedSelfSendSuccess = false;
        string xmlString = "";

        public EM_PACC.IPatientAccess altatec = new EM_PACC.PatientAccessClass();

        bool bPostCodeError = false;

        bool bloggedInAltatec = false;
        bool bSuccessUserDetails = false;

        bool bIsPostcard = false;
        bool bIsLetter = false;
        bool bSplitPostcardButtonView = false;

        public string strOriginalFileName = "";
        public int counter = 0;
        public bool closeProgram = false;
        public bool bForceClose = false;
        public bool closingAltatecTest = false;
        public bool altatecFiledXmlErrors = false;
        public int sendToSelfPageCount = 0;

        /// <summary>
        /// These start as the primary screen size. The constructor then scales the height to 80%,
        /// so a 1080-pixel-high screen gives a form 864 pixels high, unless that is below
        /// MinimumSize.
        /// </summary>
        public int systemHeight = Screen.PrimaryScreen.Bounds.Height;
        public int systemWidth = Screen.PrimaryScreen.Bounds.Width;

        public bool bLoginShowCredit = false;

        public string altatecVersion = "Altatec Web";

        public bool bLetterheadSelected = false;

        /// <summary>
        /// The init value is an in/out status for the caller. The constructor sets it to 0 on every
        /// path that should end the program, sets it to 2 when the user asks to open a different
        /// PDF, and otherwise leaves it unchanged. The bPDFPrinted flag is true when the document
        /// came from the printer rather than being opened directly. That changes the error dialogs
        /// and makes the source file be deleted after it is copied.
        /// </summary>
        public Print_preview(string[] args, ref int init, bool bPDFPrinted) {
            InitializeComponent();
            // Only a non-switch first argument is recorded as the original file name, so the
            // install and uninstall modes leave strOriginalFileName empty.
            if (args.Length > 0 && args[0] != "/u" && args[0] != "/i" && args[0] != "/a") {
                strOriginalFileName = System.IO.Path.GetFileName(args[0]);
            }

            //store positions for showing/hiding buttons
            pnldeliveryoptions_v_position = pnldelivery_options.Location.Y;
            btnmailtype_v_position = btnmail_type.Location.Y;
            pnlmailtype_v_position = pnlmail_type.Location.Y;
            btncolour_management_v_position = btncolour_management.Location.Y;
            pnlcolour_management_v_position = pnl_colour_management.Location.Y;
            btnattach_file_v_position = btn_attach_file.Location.Y;
            pnlattach_file_v_position = pnl_attach_file.Location.Y;
            btnapply_letterhead_v_position = btnapply_letterhead.Location.Y;
            pnl_apply_letterhead_v_position = pnl_apply_letterhead.Location.Y;
            btnmy_account_v_position = btnMyAccount.Location.Y;
            btnProxy_v_position = btnProxy.Location.Y;
            btnHelp_v_position = btnHelp.Location.Y;
            lblmail_type_choice_v_position = lblmail_type_choice.Location.Y;
            lblcolour_choice_v_position = lblcolour_choice.Location.Y;


            // The wheel handler is attached in code because the designer setup does not wire it.
            zoomBar.MouseWheel += new MouseEventHandler(zoomBar_mouseWheel);

            pctPreview.Location = new Point(0, 0);
            pctPreview.Size = new Size(242, 216);
            pctPreview.SizeMode = PictureBoxSizeMode.Zoom;

            systemHeight = (int)(systemHeight * 0.8);
            if (systemHeight < MinimumSize.Height) {
                systemHeight = MinimumSize.Height;
            }

            Height = systemHeight;
            // If the screen is narrower than the designed form, the width falls back to
            // MinimumSize. Otherwise the designed width is kept, so the form is never widened to
            // fit the screen.
            if (systemWidth < Size.Width) {
                Width = MinimumSize.Width;
            } else if (systemWidth >= Size.Width) {
                Width = Size.Width;
            }


            // Setting the minimum and maximum to the current size pins the panel, so anchoring and
            // resizing cannot stretch it.
            pnl_holding.MinimumSize = new Size(pnl_holding.Width, pnl_holding.Height);
            pnl_holding.MaximumSize = new Size(pnl_holding.Width, pnl_holding.Height);

            label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Size = new Size(35, 13);
            label5.Text = "";

            statusStrip1.Items.AddRange(new ToolStripItem[] { this.statusBar });
            statusStrip1.Location = new System.Drawing.Point(0, 593);
            statusStrip1.Size = new System.Drawing.Size(482, 22);
            this.statusBar.Size = new System.Drawing.Size(109, 17);

            Text = buildDetails.APP_NAME + " Print Client -- v" + buildDetails.VERSION_NUMBER;
            // The && operators bind tighter than ||. This branch runs when pdfName is already set,
            // or when the first argument is a document path rather than one of the switches.
            if (pdfName != "" || args.Length > 0 && args[0] != "/u" && args[0] != "/i" && args[0] != "/a") {
                try {
                    readSavedDetails = ReadDetails();
                } catch (BadPaddingException e) {
                    MyBox.Show(e.Message, "Details Read Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                } catch (Exception e) {
                    throw e;
                }

                // The loop repeats until the service set-up succeeds or the user declines. Each
                // failure offers the proxy dialog, and the connection is tried again with the new
                // settings.
                bool retry = true;
                while (retry) {
                    try {
                        saveToPath = ConfigurationManager.AppSettings["saveToPath"];

                        // The web service wrappers are only built when saveToPath is unset. In
                        // save-to-file mode rennovio stays unassigned, so later service calls must
                        // sit behind the same check.
                        if (saveToPath == null || saveToPath.Length == 0) {
                            // The wrappers take the proxy array by reference to its current
                            // contents, so proxy changes made in the catch block take effect on
                            // the next pass of the loop.
                            rennovio = new rennovio_api_wrapper(proxy);
                            rennovioExtra = new rennovio_extra_wrapper(proxy);

                            rennovio.GetSessionOptions();
                            MAX_SIDES = rennovio.getMaxSides();
                            initiateCountDownClocks();
                        }
                        retry = false;
                    } catch (Exception e) {
                        // Answering No here, or cancelling the proxy dialog with No, sets init to
                        // 0 and returns from the constructor, leaving the form unusable.
                        if (DialogResult.Yes == MyBox.Show("There was a problem connecting to the " + buildDetails.APP_NAME + " web service:\n\n" + e.Message + "\n\nWould you like to change the Proxy Settings?\n\nClick No to close the print client.", "Connection Error", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this)) {
                            proxy p = new proxy(true);
                            p.setSettings(proxy);
                            p.ShowDialog();
                            if (p.DialogResult == DialogResult.No) {
                                init = 0;
                                return;
                            }
                            string[] prox = p.getSettings();
                            // The details are read again before the new proxy values are copied
                            // in. As a result, the five dialog values overwrite whatever
                            // ReadDetails loads into those slots.
                            ReadDetails(); //in case user has been deleted on the servers.

                            for (int i = 0; i < 5; i++) {
                                proxy[i] = prox[i];
                            }
                            // Details are saved only if at least one proxy slot holds text; with
                            // all slots empty the saved details are deleted instead. The empty
                            // catch skips any slot whose check throws.
                            bool bAnyProxyDetails = false;
                            for (int i = 0; i < proxy.Length; i++) {
                                try {
                                    if (proxy[i] != null && proxy[i].Length > 0) {
                                        bAnyProxyDetails = true;
                                    }
                                } catch { }
                            }
                            if (bAnyProxyDetails) SaveDetails(un, pw);
                            else {
                                DeleteDetails();
                            }

                        } else {
                            init = 0;
                            return;
                        }
                    }

                }
                // The setting is read again here. The service-only checks below must be skipped in
                // save-to-file mode, where rennovio was never assigned.
                saveToPath = ConfigurationManager.AppSettings["saveToPath"];
                if (saveToPath == null || saveToPath.Length == 0) {
                    // The latest version number is fetched from the service twice, once for the
                    // comparison and once for the message text.
                    if (isNewerVersionReady(buildDetails.VERSION_NUMBER, rennovio.getLatestVersionNumber())) {
                        if (MyBox.Show("A new version (" + rennovio.getLatestVersionNumber() + ") is availiable from the " + buildDetails.APP_NAME + " website. It is recommended that you download and install this version, as it will provide the best stability, and new features.\n\nWould you like to close this preview, and proceed to the website?", "New Version Availiable", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) == DialogResult.Yes) {
                            Process.Start("https://www.printclient.example/");
                            // Accepting the download link sets init to 0, so the check just below
                            // cleans up the temporary files and ends start-up.
                            init = 0;
                        }
                    }
                    if (rennovio.MonochromeSupport()) {
                        this.rdoColour.Enabled = true;
                        this.rdoMonochrome.Enabled = true;
                    }
                    if (init == 0) {
                        CleanUpTempFiles();
                        init = 0;
                        return;
                    }
                    // When the service offers only second-class delivery, that option is forced on
                    // and first class is disabled. The same check runs again once the document has
                    // loaded.
                    if (rennovio.GetTwoDayServiceOnly()) {
                        this.rdoSecond.Checked = true;
                        this.rdoFirst.Enabled = false;
                    }
                } else {
                    // Save-to-file mode has no service, so the cut-off time labels are hidden
                    // instead.
                    this.lbl1stCutoff.Visible = false;
                    this.lbl2ndCutoff.Visible = false;
                }
                // This second check covers init being set to 0 in save-to-file mode, where the
                // block above, with its own check, is skipped.
                if (init == 0) {
                    CleanUpTempFiles();
                    init = 0;
                    return;
                }
                // With "-r" as the first argument the document path is taken from the second
                // argument. If "-r" is given with no second argument, pdfName stays empty, and the
                // file check below reports the document as missing.
                if (pdfName == "") {
                    if (args[0] != "-r") pdfName = args[0];
                    else if (args.Length > 1) pdfName = args[1];
                }
                zoomToolTip = new ToolTip();
                zoomToolTip.AutoPopDelay = 2000;
                //check for directories
                string sPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // The folders are created outermost first (application folder, tmp, records, logs,
                // failures) because each DirectoryInfo.Create call here builds on the one before.
                sPath += "\\" + buildDetails.APP_NAME + "\\";
                DirectoryInfo di = new DirectoryInfo(sPath);
                if (!di.Exists) {
                    di.Create();
                }
                di = new DirectoryInfo(sPath + "\\tmp\\");
                if (!di.Exists) {
                    di.Create();
                }
                DirectoryInfo direcords = new DirectoryInfo(sPath + "\\records\\");
                if (!direcords.Exists) {
                    direcords.Create();
                }
                DirectoryInfo dilogs = new DirectoryInfo(sPath + "\\records\\logs\\");
                if (!dilogs.Exists) {
                    dilogs.Create();
                }
                DirectoryInfo difails = new DirectoryInfo(sPath + "\\records\\logs\\failures");
                if (!difails.Exists) {
                    difails.Create();
                }

                // The splitter works inside the tmp folder, the same folder the copied PDF and its
                // previews are written to.
                splitter = new PDFSplitter(di.FullName);
                DateTime dtm = System.DateTime.Now;
                // Each date part is zero-padded to two digits, and the milliseconds to three, so the
                // timestamped names sort in time order.
                string dtmMonth = dtm.Month < 10 ? "0" : "";
                dtmMonth += dtm.Month.ToString();
                string dtmDay = dtm.Day < 10 ? "0" : "";
                dtmDay += dtm.Day.ToString();
                string dtmHour = dtm.Hour < 10 ? "0" : "";
                dtmHour += dtm.Hour.ToString();
                string dtmMin = dtm.Minute < 10 ? "0" : "";
                dtmMin += dtm.Minute.ToString();
                string dtmSec = dtm.Second < 10 ? "0" : "";
                dtmSec += dtm.Second.ToString();
                // Milliseconds get two leading zeros below 10 and one below 100. For example, a
                // time of 9:05:07 and 42 ms becomes "090507042" after the underscore.
                string dtmMil = dtm.Millisecond < 10 ? "00" : dtm.Millisecond < 100 ? "0" : "";
                dtmMil += dtm.Millisecond.ToString();
                // The file name takes the form year, month, day, an underscore, the time digits,
                // then ".pdf". It is used as the document's name inside the tmp folder.
                string sDate = dtm.Year.ToString() + dtmMonth + dtmDay + "_" + dtmHour + dtmMin + dtmSec + dtmMil + ".pdf";


                // An empty pdfName gives a null FileInfo, so the missing-document message covers
                // both an empty path and a path that does not exist.
                FileInfo fil = pdfName == "" ? null : new FileInfo(pdfName);
                if (fil == null || !fil.Exists) {
                    MyBox.Show("The Document to open cannot be found (" + pdfName + ")", "Missing Document", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    closing = true;
                    init = 0;
                } else {
                    bPDFPrint = bPDFPrinted;
                    string newPath = di.FullName + sDate;
                    // A file already in the tmp folder is used where it is. Any other file is
                    // copied in under the timestamp name, so the work files share the folder.
                    if (fil.DirectoryName + Path.DirectorySeparatorChar != di.FullName) {
                        int ct = 0;
                        // If the name is taken, either by a PDF or by its first preview, a counter
                        // is inserted before ".pdf", for up to 25 attempts. The insertions build
                        // on each other: "x.pdf" becomes "x1.pdf" and then "x12.pdf". The whole
                        // path is also lower-cased.
                        while ((new FileInfo(newPath).Exists || new FileInfo(newPath + "_preview00001.jpg").Exists) && ct++ < 25) {
                            newPath = newPath.ToLower().Replace(".pdf", ct + ".pdf");
                        }
                        // The copy overwrites any file left under the name when all 25 attempts
                        // collide.
                        fil.CopyTo(newPath, true);
                        // A printer-produced source file is deleted once copied, so only the tmp
                        // copy remains.
                        if (bPDFPrinted) fil.Delete();
                        fil = new FileInfo(newPath);
                    }


                    string workName = fil.Name;
                    string workPath = fil.DirectoryName;
                    // From here on, both pdfName and usedPDFName point at the tmp copy, and the
                    // copy is put on the list of files to clean up.
                    usedPDFName = pdfName = fil.FullName;
                    AddToCleanUpList(pdfName);

                    //process the PDF
                    pageCount = CreateImageBatch(pdfName, workPath, workName + "_preview", 1, true);

                    // A page count of 0 means rendering failed. The error codes are negative, so
                    // they go past this check and are handled below.
                    if (pageCount == 0) {
                        CleanUpTempFiles();
                        init = 0;
                        return;
                    }

                    // For a postcard the address goes on side 2, which is why every postcard path
                    // below uses the "00002" preview name and letters use "00001".
                    if (bIsPostcard) {
                        AddAddressBoxCard(fil.FullName + "_preview00002.jpg");
                    } else {
                        AddAddressBox(fil.FullName + "_preview00001.jpg");
                    }


                    // The plain preview of the address side is deleted so that the addressed image
                    // can take its name. The delete is retried up to 10 times, 50 ms apart, and an
                    // IOException is ignored while the file is still locked.
                    int cnt = 0;
                    string filePath;
                    if (bIsPostcard) {
                        filePath = fil.FullName + "_preview00002.jpg";
                    } else {
                        filePath = fil.FullName + "_preview00001.jpg";
                    }
                    FileInfo fic = new FileInfo(filePath);
                    while (cnt++ < 10 && fic.Exists) {
                        try {
                            fic.Delete();
                        } catch (IOException) { }
                        fic.Refresh();
                        System.Threading.Thread.Sleep(50);
                    }

                    // The address step writes its image with the extra "addr" ending. The two
                    // suffixes below name that file and the preview name it is moved to.
                    string addrSuffix = "";
                    string imageSuffix = "";
                    if (bIsPostcard) {
                        addrSuffix = "00002.jpgaddr";
                        imageSuffix = "00002.jpg";
                    } else {
                        addrSuffix = "00001.jpgaddr";
                        imageSuffix = "00001.jpg";
                    }
                    //check for old addrs, overwrite if they exist and resave new ones
                    FileInfo newAddr = new FileInfo(fil.FullName + "_preview" + addrSuffix);
                    // After MoveTo, the newAddr object refers to the moved file under the plain
                    // preview name. All later uses of newAddr therefore open the addressed side
                    // image.
                    string oldAddrName = fil.FullName + "_preview" + imageSuffix;
                    FileInfo oldAddr = new FileInfo(oldAddrName);
                    if (oldAddr.Exists) {
                        oldAddr.Delete();
                        newAddr.MoveTo(oldAddrName);
                    } else {
                        newAddr.MoveTo(oldAddrName);
                    }

                    // If the moved file cannot be found, the constructor returns without changing
                    // init and without a message.
                    if (!newAddr.Exists) {
                        return;
                    } else if (!bPDFPrinted) {
                        // For an opened PDF, each error lets the user choose to open another file,
                        // which sets init to 2, or to close, which sets init to 0. Temporary files
                        // are cleaned up either way.
                        if (pageCount == ERR_NOT_A4) {
                            if (MyBox.Show("This document is not a valid A4 or Postcard Size!\n\nWould you like to open another PDF? Clicking No will close the application.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) == DialogResult.Yes)
                                init = 2;
                            else init = 0;
                            CleanUpTempFiles();
                            closing = true;
                            return;
                        } else if (pageCount == ERR_NOT_PORTRAIT) {
                            if (MyBox.Show("The document is in landscape format but not a valid Postcard Size!\n\nWould you like to open another PDF? Clicking No will close the application.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) == DialogResult.Yes)
                                init = 2;
                            else init = 0;
                            CleanUpTempFiles();
                            closing = true;
                            return;
                        } else if (pageCount == ERR_DIFF_SIZE_PDFS) {
                            if (MyBox.Show("The document is has differing page sizes within it!\n\nWould you like to open another PDF? Clicking No will close the application.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) == DialogResult.Yes)
                                init = 2;
                            else init = 0;
                            CleanUpTempFiles();
                            closing = true;
                            return;
                        } else if (pageCount == ERR_PCARD_ODD_NM_PGS) {
                            if (MyBox.Show("The submitted postcard needs to have an even amount of sides!\n\nWould you like to open another PDF? Clicking No will close the application.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this) == DialogResult.Yes)
                                init = 2;
                            else init = 0;
                            CleanUpTempFiles();
                            closing = true;
                            return;
                        }
                    } else {
                        // For a printed document, there is no other file to offer. Each error
                        // shows a message, puts a persistent note in the status bar and shows the
                        // addressed preview, and then init is set to 0.
                        if (pageCount == ERR_NOT_A4) {
                            MyBox.Show("This document is not a valid A4 or Postcard Size!\n\nChange the page size and try again.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            SetConstantStatusBarMessage("The Document sumbitted is not a valid A4 or Postcard Size");
                            // The preview image is loaded before CleanUpTempFiles runs, and the
                            // old picture is disposed before it is replaced.
                            Image im = Image.FromFile(newAddr.FullName);
                            if (pctPreview.Image != null) pctPreview.Image.Dispose();
                            pctPreview.Image = im;
                            pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                            CleanUpTempFiles();
                            closing = true;
                            init = 0;
                            return;
                        } else if (pageCount == ERR_NOT_PORTRAIT) {
                            MyBox.Show("The document is in landscape format but not a valid Postcard Size!\n\nChange the document to A4 portrait or a valid Postcard Size and try again.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            SetConstantStatusBarMessage("The document is in landscape format but not a valid Postcard Size");
                            Image im = Image.FromFile(newAddr.FullName);
                            if (pctPreview.Image != null) pctPreview.Image.Dispose();
                            pctPreview.Image = im;
                            pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                            CleanUpTempFiles();
                            closing = true;
                            init = 0;
                            return;
                        } else if (pageCount == ERR_DIFF_SIZE_PDFS) {
                            MyBox.Show("The document is has differing page sizes within it!\n\nCorrect the page sizes and try again.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            SetConstantStatusBarMessage("The Document has differing page sizes within it");
                            Image im = Image.FromFile(newAddr.FullName);
                            if (pctPreview.Image != null) pctPreview.Image.Dispose();
                            pctPreview.Image = im;
                            pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                            CleanUpTempFiles();
                            closing = true;
                            init = 0;
                            return;
                        } else if (pageCount == ERR_PCARD_ODD_NM_PGS) {
                            MyBox.Show("The submitted postcard needs to have an even amount of sides!!\n\nCorrect and try again.", "Incompatible " + buildDetails.APP_NAME + " Document", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            SetConstantStatusBarMessage("The submitted postcard needs to have an even amount of sides");
                            Image im = Image.FromFile(newAddr.FullName);
                            if (pctPreview.Image != null) pctPreview.Image.Dispose();
                            pctPreview.Image = im;
                            pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                            CleanUpTempFiles();
                            closing = true;
                            init = 0;
                            return;
                        }
                    }

                    // This mask is the address image path without its side number and ".jpg"
                    // ("00002.jpg" for a postcard). Each side is found by appending its
                    // zero-padded number, as the preview file names are.
                    globalPreviewMask = newAddr.FullName.Replace(imageSuffix, "");

                    // The first side's preview name is kept for postcards too, even though a
                    // postcard opens on side 2.
                    docNamePrev = fil.FullName + "_preview00001.jpg";


                    Image image = Image.FromFile(newAddr.FullName);
                    if (this.pctPreview.Image != null) pctPreview.Image.Dispose();
                    this.pctPreview.Image = image;
                    pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                    // A letter with more than one side enables the two paging buttons. A postcard
                    // enables its two extra buttons, and enables the paging buttons only when it
                    // has more than two sides.
                    if (pageCount > 1 && !bIsPostcard) {
                        this.button4.Enabled = true;
                        this.button3.Enabled = true;
                    } else if (bIsPostcard) {
                        this.button1.Enabled = true;
                        this.button2.Enabled = true;
                        if (pageCount > 2) {
                            this.button3.Enabled = true;
                            this.button4.Enabled = true;
                        }
                        this.rdoColour.Checked = true;

                        // Postcards are always printed in colour without attachments, letterhead
                        // or Altatec linking, so these options are forced off.
                        btncolour_management.Enabled = false;
                        lblcolour_choice.Enabled = false;
                        lblcolour_choice.BackColor = Color.FromArgb(221, 221, 221);
                        btn_attach_file.Enabled = false;
                        btnapply_letterhead.Enabled = false;
                        chkLinkToAltatec.Checked = false;
                        chkLinkToAltatec.Visible = false;

                        // The postcard opens on its address side, which matches the side-2 preview
                        // shown above.
                        currentPage = 2;

                    }
                    // The panel size at this point is stored as the smallest preview size, before
                    // any zooming.
                    previewMinSize = panel1.Size;
                    pctPreview.SizeMode = PictureBoxSizeMode.Zoom;
                    zoomBar.Enabled = true;
                    this.btnPrint.Enabled = true;
                    this.rdoSecond.Enabled = true;

                    // The delivery class rule is applied again, because these radio buttons were
                    // just enabled. Without this, first class would be selectable on a service
                    // that offers only second class.
                    saveToPath = ConfigurationManager.AppSettings["saveToPath"];
                    if (saveToPath == null || saveToPath.Length == 0) {
                        if (rennovio.GetTwoDayServiceOnly()) {
                            this.rdoSecond.Checked = true;
                            this.rdoFirst.Enabled = false;
                        } else this.rdoFirst.Enabled = true;
                    } else this.rdoFirst.Enabled = true;

                    pctPreview.Enabled = true;
                    pctPreview.Size = panel1.Size;
                    this.panel1.AutoScroll = false;
                    if (bIsPostcard) {
                        label5.Text = "Side: " + currentPage;
                    } else {
                        label5.Text = "Side: 1";
                    }
                    // The label reads "Side: n/total". For example, a four-sided postcard shows
                    // "Side: 2/4".
                    if (pageCount > 0) {
                        label5.Text += "/" + pageCount.ToString();
                    }
                    Point p = label5.Location;
                    // Longer totals shift the label left by 2, 4 or 6 pixels. For example, 150
                    // sides gives "Side: 1/150", moved 2 pixels left, which keeps the longer text
                    // inside the form.
                    if (pageCount > 9999) {
                        p.X -= 6;
                    } else if (pageCount > 999) {
                        p.X -= 4;
                    } else if (pageCount > 99) {
                        p.X -= 2;
                    }
                    label5.Location = p;


                    // At first only the add-attachment button is set as active. Remove and the
                    // reorder buttons are set inactive, because nothing is attached yet.
                    setAttachButtonIcons(true, btnAttAdd);
                    setAttachButtonIcons(false, btnAttRem, btnAttUp, btnAttDown);

                    clmLettters.AutoResize(ColumnHeaderAutoResizeStyle.None);
                    clmState.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

                    saveToPath = ConfigurationManager.AppSettings["saveToPath"];
                    // In save-to-file mode, the print button becomes "Submit" and its click
                    // handler is swapped for the save-to-file handler. The account, proxy, help
                    // and colour controls are hidden.
                    if (saveToPath != null && saveToPath.Length > 0) {
                        btnPrint.Text = "Submit";
                        // Removing the original click handler first makes sure a click only saves
                        // to file and never also starts a service upload.
                        btnPrint.MouseEnter -= new EventHandler(btnPrint_MouseEnter);
                        btnPrint.Click -= new EventHandler(btnPrint_Click);
                        btnPrint.Click += new EventHandler(btnPrint_SaveToFile);

                        txtPass.Visible = false;
                        rdoMonochrome.Visible = false;
                        rdoColour.Visible = false;
                        btnMyAccount.Visible = false;
                        btnProxy.Visible = false;
                        btnHelp.Visible = false;
                        txtUser.Visible = false;
                        // The user field is filled with an underscore-joined Windows user name and
                        // machine name. For example, user "u1" on machine "pc1" gives "_u1_pc1".
                        txtUser.Text = "_" + getWindowsUserName() + "_" + getWindowsMachineName();

                        panelButtons.Visible = false;
                    } else {
                        // Automatic splitting is tried only for multi-page documents in service
                        // mode. If it fails, a message is shown but loading continues.
                        if (pageCount > 1) {
                            if (!checkForAutoSplit()) {
                                MyBox.Show("There was an error in attempting to automatically split this document.\n\nIf this document originally came from a PDF, try opening it in the " + buildDetails.APP_NAME + " Print Client, instead of printing to the " + buildDetails.APP_NAME + " printer.", "Error in Auto Split", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            }
                        }
                    }

                    SetConstantStatusBarMessage("Document Ready for Printing (Duplex only), preview displayed.");
                    // The form is hidden at the end of construction, so it is up to the caller to
                    // show it.
                    this.Hide();


                }
            } else {
                // The uninstall mode sets init to 0 straight away, so the caller never runs the
                // preview.
                if (args.Length > 0 && args[0] == "/u") {
                    init = 0;
                    string path = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                    if (!path.EndsWith("\\")) path += "\\";
                    // CodeBase is a file URI, so its local path is taken before GetDirectoryName.
                    path = path.Replace("file:\\", "");
                    string params1 = " /VERYSILENT /SUPPRESSMSGBOXES /NORESTART";
                    FileInfo nveProfile = new FileInfo(path + "\\Recommended.nve");
                    if (nveProfile.Exists) {
                        nveProfile.Delete();
                    }
                    // The uninstaller file with the higher number is preferred when both exist. It
                    // runs silently, and the form waits for it to exit before deleting the config
                    // file and the leftover files.
                    FileInfo fi = new FileInfo(path + "unins001.exe");
                    if (!fi.Exists) fi = new FileInfo(path + "unins000.exe");
                    if (fi.Exists) {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = fi.FullName;
                        startInfo.Arguments = params1;
                        Process proc = System.Diagnostics.Process.Start(startInfo);
                        // Waiting for the process to exit holds the form until uninstall finishes,
                        // so the config file and leftover files are removed afterwards, not during
                        // it.
                        proc.WaitForInputIdle();
                        proc.WaitForExit();
                    }

                    FileInfo configFile = new FileInfo(path + buildDetails.APP_NAME + "Client.exe.config");
                    if (configFile.Exists) {
                        configFile.Delete();
                    }
                    cleanUpLeftOverFiles();

                    this.Close();
                    return;
                } else if (args.Length > 0 && args[0] == "/i") {
                    init = 0;

                    FileInfo fifo = new FileInfo(System.Environment.SystemDirectory + "\\spool\\drivers\\w32x86\\3\\novav7.lic");
                    if (fifo.Exists) {
                        try {
                            fifo.Delete();
                        } catch {
                            MyBox.Show("There was a problem preparing files for install. Please make sure you are installing the rennovio Print Client installer as an Administrator." +
                                "\nYou may need to uninstall this application before retrying an install.", "Installation Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                            this.Close();
                            return;
                        }
                    }

                    // The application folder is found from the assembly location in the same way
                    // as in uninstall mode.
                    string path = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                    if (!path.EndsWith("\\")) path += "\\";
                    path = path.Replace("file:\\", "");
                    string sPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\rennovio\\";
                    string po = path + "printer.exe";

                    string name = buildDetails.NOVA_LIC_NAME;
                    string key = buildDetails.NOVA_LIC_KEY;
                    string appname = buildDetails.APP_NAME.ToLower();

                    string printerName = "Altatec Rennovio Printer";
                    string actExe = "ZalvaRo.exe";

                    string nvLoc = path + "Recommended.nve";

                    // The driver installer is given the registration name and key from
                    // buildDetails, the printer name, this application as the action app, and the
                    // profile file. It runs silently, and the form waits for it to finish.
                    string params1 = " /VERYSILENT /SUPPRESSMSGBOXES /NOCANCEL /NORESTART /NoInstallIfExists /RegisterWin32COM /LANG=\"en\" /Languages=\"en\" /DefaultLang=\"en\" /OEMApplication=\"Altatec rennovio Print Client\" /OEMCompany=\"" + name + "\" /PrinterName=\"" + printerName +
                        "\" /OEMSaveLocal=1 /OEMSaveConflict=1 /OEMActionApp=\"" + path + actExe + "\" /DIR=\"" + path + "\" /OEMSaveFolder=\"" + sPath +
                        "\" /RegisterName=\"" + name + "\" /RegisterKey=\"" + key + "\" /ImportProfiles=\"" + nvLoc + "\" /ActiveProfile=\"Recommended\" /HidePrinterPages=\"1111111111111\"";

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = po;
                    startInfo.Arguments = params1;
                    Process proc = System.Diagnostics.Process.Start(startInfo);
                    proc.WaitForInputIdle();
                    proc.WaitForExit();
                    OperatingSystem os = Environment.OSVersion;
                    // The Send To shortcut is added only when the Windows major version is above
                    // 5.
                    if (os.Version.Major > 5) {
                        addSendToShortcut();
                    }
                    this.Close();
                    return;
                } else {
                    // Any other use of the program is rejected with a message, and init is set to
                    // 0 so that nothing else runs.
                    string appName = buildDetails.APP_NAME;
                    string txt = "You cannnot run the " + appName + " Print Driver this way, please Print a document via the " + appName + " Printer";
                    MyBox.Show(txt, "Wrong Way", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxSystemModal, this);
                    init = 0;
                }
            }
        }
    }
}
