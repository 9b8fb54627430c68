using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;
using PageSize = iTextSharp.text.PageSize;

namespace ZalvaRo.Tests
{
    /// <summary>Splitting a mail merge, attachments and letterheads in the main window.</summary>
    [Collection("rennovio server")]
    public class SplitTests
    {
        readonly RennovioServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes its PDFs into a folder
        /// of its own.
        /// </summary>
        readonly string files = TestPdf.TempFolder();
        /// <summary>
        /// The accounts live on one server shared by the whole collection, so each test instance
        /// takes a fresh name: "split" plus 10 hex digits.
        /// </summary>
        readonly string user = "split" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public SplitTests(RennovioServerFixture server)
        {
            this.server = server;
        }

        // Three letters of 2, 1 and 3 sides, each headed "PATIENT LETTER n" 100 points from the top.
        string Merge()
        {
            return TestPdf.Make(Path.Combine(files, "merge.pdf"), PageSize.A4, "PATIENT LETTER 1", "side 2", "PATIENT LETTER 2", "PATIENT LETTER 3", "side 2", "side 3");
        }

        // A letter with the patient number in the box findPatientID reads and the address in the envelope window.
        string Letter(string name, string id, params string[] address)
        {
            // The id goes first, at 440 across and 150 down. The address lines follow at 165, 178,
            // 191, 204… points down, 13 apart.
            return TestPdf.Place(Path.Combine(files, name), address.Select((line, i) => (80f, 165f + 13 * i, line)).Prepend((440f, 150f, id)).ToArray());
        }

        // A letterhead: a blue band across the top of the page, written to a file closed here.
        string Letterhead(string name, iTextSharp.text.Rectangle size)
        {
            string path = Path.Combine(files, name);
            using (FileStream output = new FileStream(path, FileMode.Create))
            {
                iTextSharp.text.Document document = new iTextSharp.text.Document(size);
                PdfWriter writer = PdfWriter.GetInstance(document, output);
                document.Open();
                writer.DirectContent.SetRgbColorFill(0, 0, 255);
                // PDF y runs up from the bottom, so the band is 70 points deep at the page's top.
                // The preview pixel (500, 50) at 120 dpi is (300, 30) points, inside the band.
                writer.DirectContent.Rectangle(0, size.Height - 70, size.Width, 70);
                writer.DirectContent.Fill();
                // Closing the document writes the end of the PDF, so it must happen before the
                // using disposes the stream.
                document.Close();
            }
            return path;
        }

        void CreateAccount(decimal credit)
        {
            new rennovio_extra_wrapper(new[] { "", "", "", "", "" }).createAccount(user, "secret", "Ann", "Lee", "01234 567890", "ann@example.com", "",
                "1 High Street", "", "", "Bedford", 1, "MK40 1AA", 1, 2, "Web search");
            // Credit is given through the server's store in its data folder, not through the
            // service.
            RennovioServer.Store.TopUp(server.DataDir, user, credit);
        }

        Print_preview Open(string pdf)
        {
            Print_preview form = Ui.Open(pdf);
            // The login boxes are filled after the preview is ready, so prints and uploads run as
            // this test's account.
            Ui.Find<TextBox>(form, "txtUser").Text = user;
            Ui.Find<TextBox>(form, "txtPass").Text = "secret";
            return form;
        }

        // Opens the mail type panel and chooses a mail merge split by keyword (rule 0) or side count (1).
        static void MailMerge(Print_preview form, int rule)
        {
            Ui.Find<Button>(form, "btnmail_type").PerformClick();
            Ui.Find<RadioButton>(form, "rdoMulti").Checked = true;
            Ui.Find<ComboBox>(form, "cmbKeywordCoords").SelectedIndex = rule;
        }

        static void Split(Print_preview form, string keyword, string area)
        {
            Ui.Find<TextBox>(form, "txtSplitKeyword").Text = keyword;
            Ui.Find<TextBox>(form, "txtSpliCoords").Text = area;
            // The same button clears a split when one exists (see the first test), so each call
            // expects no split in place.
            Ui.Find<Button>(form, "btnSplitReset").PerformClick();
        }

        static void Split(Print_preview form, string sides)
        {
            Ui.Find<TextBox>(form, "txtSideCount").Text = sides;
            Ui.Find<Button>(form, "btnSplitReset").PerformClick();
        }

        static int[] Letters(Print_preview form)
        {
            // Page counts of the split files, in row order.
            return Enumerable.Range(0, Ui.Find<ListView>(form, "lstSplit").Items.Count).Select(i => TestPdf.PageCount(form.GetSplitFile(i))).ToArray();
        }

        // Answers the next open file dialog with path, typed as its file name.
        static void Choose(string path)
        {
            // A WinForms timer ticks on the UI thread even while the modal file dialog runs its
            // loop. That is why it must be started before the click that opens the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                // It is disposed at the first dialog found, so only one dialog is answered per
                // call.
                timer.Dispose();
                // The file dialog's only editable combo box is its file name.
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void AKeywordInItsAreaStartsEachLetterAndARowPreviewsItsLetter()
        {
            string pdf = Merge();
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf);
                ListView rows = Ui.Find<ListView>(form, "lstSplit");
                Label side = Ui.Find<Label>(form, "label5");
                MailMerge(form, 0);

                // the area in preview pixels (120 dpi) around the heading's first letters
                Split(form, "PATIENT LETTER", "120, 150, 300, 25");

                // Letters of 2, 1 and 3 sides show each heading was found. 150 px at 120 dpi is 90
                // points, so the 25 px box spans 90–105 points down and holds the baseline at 100.
                // Likewise 120 px is 72 points, before the text at 80.
                Assert.Equal(new[] { 2, 1, 3 }, Letters(form));
                Assert.Equal(new[] { "Letter 0001", "Letter 0002", "Letter 0003" }, rows.Items.Cast<ListViewItem>().Select(r => r.Text));
                rows.Items[2].Selected = true;
                // Selecting a row switches the preview to that letter's file, and the side label
                // then counts that letter's sides.
                Assert.Equal(form.GetSplitFile(2), form.usedPDFName);
                Assert.Equal("Side: 1/3", side.Text);

                // A second click clears the split, and the preview returns to the whole document
                // of 6 sides.
                Ui.Find<Button>(form, "btnSplitReset").PerformClick();
                Assert.Empty(rows.Items);
                Assert.Equal(form.pdfName, form.usedPDFName);
                Assert.Equal("Side: 1/6", side.Text);
                // Neither splitting nor clearing shows a message box.
                Assert.Empty(Ui.Boxes);
            });
        }

        [Fact]
        public void ASideCountSplitMakesLettersOfThatManySidesQuotedAsTheServiceChargesThemWithAttachmentsOnNewSheets()
        {
            // A top of 160 puts each address in the envelope window. Six sides split every 4 leave
            // letters of 4 and 2.
            string pdf = TestPdf.Make(Path.Combine(files, "merge.pdf"), PageSize.A4, 160, "Mr A Brown\n1 Road\nLeeds\nLS1 4AB", "2", "3", "4", "Mr B Green\n2 Road\nYork\nYO1 7HH", "2");
            string two = TestPdf.Make(Path.Combine(files, "two.pdf"), PageSize.A4, "a", "b"), one = TestPdf.Make(Path.Combine(files, "one.pdf"), PageSize.A4, "c");
            CreateAccount(5m);
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf);
                MailMerge(form, 1);

                Split(form, "4");

                Assert.Equal(new[] { 4, 2 }, Letters(form));

                // each letter is padded to a new sheet before each attachment but the last: 7 and 5 sides
                ListView attached = Ui.Find<ListView>(form, "lstAttach");
                attached.Items.Add(two, "two.pdf", 0);
                attached.Items.Add(one, "one.pdf", 0);
                Ui.Find<CheckBox>(form, "chkAttNewSheet").Checked = true;
                // The Yes queued below answers the cost confirmation, after which the window
                // closes itself.
                Ui.Find<Button>(form, "btnPrint").PerformClick();
                Assert.True(Ui.Until(() => form.IsDisposed));
            }, DialogResult.Yes);
            // Each sent letter is a folder in the user's outbox on the server, holding its
            // options.txt.
            string[][] sent = Directory.GetDirectories(Path.Combine(server.DataDir, "outbox", user)).Select(d => File.ReadAllLines(Path.Combine(d, "options.txt"))).ToArray();
            Assert.Equal(new[] { "sides=7", "sides=5" }, sent.Select(o => o.Single(l => l.StartsWith("sides="))));
            // Costs are in pence. For example, 123 and 98 sum to 221, quoted as £2.21.
            decimal charged = sent.Sum(o => decimal.Parse(o.Single(l => l.StartsWith("cost=")).Substring(5))) / 100;
            Assert.Equal("Confirm Cost: The cost of this mailing is £" + charged.ToString("0.00") + ".\n\nWould you like to print and post it?", Ui.Boxes.First());
        }

        [Fact]
        public void NoSplitWithoutAKeywordAnAreaOfNumbersOrASideCountWithinTheServicesMaximum()
        {
            string pdf = Merge();
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf);
                MailMerge(form, 0);
                // Each call tries one bad value. Every one shows a box and leaves no split.
                Split(form, " ", "120, 150, 300, 25");
                Split(form, "PATIENT", " ");
                // The width "3OO" is written with letters.
                Split(form, "PATIENT", "120, 150, 3OO, 25");
                Split(form, "PATIENT", "120, , 300, 25");
                Ui.Find<ComboBox>(form, "cmbKeywordCoords").SelectedIndex = 1;
                // 0 sides is refused as invalid, and 13 is over the 12-side maximum.
                Split(form, "0");
                Split(form, "13");

                Assert.Empty(Ui.Find<ListView>(form, "lstSplit").Items);
                // Boxes are compared by caption, cut at the first colon. Only the box starting
                // "Split" is compared whole, text included.
                Assert.Equal(new[] { "Missing Keyword", "Missing/Incorrect Keyword Coordinates", "Missing/Incorrect Keyword Coordinates",
                    "Missing/Incorrect Keyword Coordinates", "Invalid Side Split Count", "Split Count too high: You will not be able to print letters greater than 12 sides. Please enter a lower number." },
                    Ui.Boxes.Select(b => b.StartsWith("Split") ? b : b.Substring(0, b.IndexOf(':'))));
                // The third box, for the area containing letters, carries this text.
                Assert.StartsWith("Missing/Incorrect Keyword Coordinates: Valid Keyword Coordinates must be entered.", Ui.Boxes[2]);
            });
        }

        [Fact]
        public void ASplitWhoseLettersCannotBeWrittenOrThatHasNoPagesGivesNoLetters()
        {
            // The output folder does not exist, so no letter can be written and SplitPDF gives -1.
            Assert.Equal(-1, new PDFSplitter(Path.Combine(files, "missing") + Path.DirectorySeparatorChar).SplitPDF(Merge(), 1, "", 0, 0, 0, 0));
            string empty = Path.Combine(files, "empty.pdf");
            // A page tree with no kids and a count of 0: a PDF with no pages at all.
            File.WriteAllText(empty, "%PDF-1.4\n1 0 obj <</Type /Catalog /Pages 2 0 R>> endobj\n2 0 obj <</Type /Pages /Kids [] /Count 0>> endobj\n" +
                "trailer <</Root 1 0 R /Size 3>>\n%%EOF\n");
            Assert.Equal(0, new PDFSplitter(files).SplitPDF(empty, 1, "", 0, 0, 0, 0));
        }

        [Fact]
        public void AnAutosplitFileBesideTheProgramSplitsAMultiPageDocumentAtStart()
        {
            string pdf = Merge();
            // The autosplit file is looked for beside the program's assembly.
            string autosplit = Path.Combine(Path.GetDirectoryName(typeof(Print_preview).Assembly.Location), "autosplit");
            // Same area and keyword as the first test. The spaces in "y = 150" are accepted.
            File.WriteAllText(autosplit, "x=120\ny = 150\nw=300\nh=25\nkeyword=PATIENT\n");
            try
            {
                Ui.Run(() =>
                {
                    Print_preview form = Ui.Open(pdf);

                    Assert.True(Ui.Find<RadioButton>(form, "rdoMulti").Checked);
                    Assert.Equal(new[] { 2, 1, 3 }, Letters(form));
                });
            }
            finally
            {
                // Deleted even on failure, or every later window would split at start.
                File.Delete(autosplit);
            }
        }

        [Fact]
        public void ThePostcodeAndThePatientNumberAreReadFromTheirRegionsOfTheLetter()
        {
            string good = Letter("good.pdf", "1001", "Mrs Ann Smith", "1 High Street", "Leeds", "LS1 4AB");
            // In "YO1 77H" the part after the space has a digit where a UK postcode has a letter.
            string bad = Letter("bad.pdf", "", "Mr Bob Jones", "22 Mill Lane", "York", "YO1 77H");
            Ui.Run(() =>
            {
                // the splitter logs through the open window
                Ui.Open(Merge());
                PDFSplitter splitter = new PDFSplitter(files);

                Assert.True(splitter.validatePostcode(good, 69, 144, 201, 101.4, false));
                Assert.False(splitter.validatePostcode(bad, 69, 144, 201, 101.4, false));
                // On success the number found is kept in altatec_customer_number.
                Assert.True(splitter.findPatientID(good, 437.4, 135, 101.4, 21));
                Assert.Equal("1001", splitter.altatec_customer_number);
                Assert.False(splitter.findPatientID(bad, 437.4, 135, 101.4, 21));
                // On failure the message names the letter's first address line.
                Assert.Equal("Mr Bob Jones - Patient ID not found", splitter.altatec_error_message);
            });
        }

        [Fact]
        public void OnlyPdfsAreAttachedAndOneNotA4IsMarkedAndStopsThePrintRun()
        {
            string pdf = Letter("letter.pdf", "", "Mrs Ann Smith", "1 High Street", "Leeds", "LS1 4AB");
            string leaflet = TestPdf.Make(Path.Combine(files, "leaflet.pdf"), PageSize.A4, "leaflet");
            string flyer = TestPdf.Make(Path.Combine(files, "flyer.pdf"), PageSize.A5, "flyer");
            string notes = Path.Combine(files, "notes.txt");
            File.WriteAllText(notes, "notes");
            CreateAccount(5m);
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf);
                ListView attached = Ui.Find<ListView>(form, "lstAttach");
                // Opens the attachment panel before files are added.
                Ui.Find<Button>(form, "btn_attach_file").PerformClick();
                foreach (string file in new[] { leaflet, notes, flyer })
                {
                    // Choose goes before the click, since the dialog blocks until answered.
                    Choose(file);
                    Ui.Find<Button>(form, "btnAttAdd").PerformClick();
                }
                // notes.txt was refused, so the rows are leaflet then flyer. Moving row 1 up puts
                // flyer first.
                attached.Items[1].Selected = true;
                Ui.Find<Button>(form, "btnAttUp").PerformClick();
                // Rows are named by the file's full path.
                Assert.Equal(new[] { flyer, leaflet }, attached.Items.Cast<ListViewItem>().Select(i => i.Name));

                Ui.Find<Button>(form, "btnPrint").PerformClick();
                Assert.True(Ui.Until(() => !form.bTimedUpload));

                Assert.Equal("flyer.pdf - Not A4 size", attached.Items[0].Text);
                Assert.Equal(Color.Red, attached.Items[0].BackColor);
                Assert.Equal("Non-PDF Attachment: You may only attach PDF documents to your letter(s).", Ui.Boxes[0]);
                Assert.StartsWith("Attachment Error: Error - one or more of your file attachments are not A4 size", Ui.Boxes.Last());
            }, DialogResult.OK, DialogResult.Yes);
            // No outbox folder for the user: nothing was sent.
            Assert.False(Directory.Exists(Path.Combine(server.DataDir, "outbox", user)));
        }

        [Fact]
        public void AStoredLetterheadIsLaidUnderTheLetterInThePreviewUntilPleaseSelect()
        {
            // Ten one-side letters. Splitting at 1 gives ten rows, and row 9 is the last.
            string pdf = TestPdf.Make(Path.Combine(files, "merge.pdf"), PageSize.A4, Enumerable.Range(1, 10).Select(i => "Letter " + i).ToArray());
            string head = Letterhead("head.pdf", PageSize.A4), flyer = Letterhead("flyer.pdf", PageSize.A5);
            CreateAccount(0m);
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf);
                MailMerge(form, 1);
                Split(form, "1");
                Ui.Find<ListView>(form, "lstSplit").Items[9].Selected = true;
                Ui.Find<Button>(form, "btnapply_letterhead").PerformClick();
                Ui.Find<Button>(form, "btnload_backgrounds").PerformClick();
                ComboBox stored = Ui.Find<ComboBox>(form, "cmbstored_backgrounds");
                // A new account has no stored letterheads.
                Assert.Equal("No backgrounds stored", stored.Text);
                // The A5 file goes first and is refused, then the A4 one is accepted. This order
                // matches the two boxes checked below.
                foreach (string file in new[] { flyer, head })
                {
                    Ui.Find<TextBox>(form, "txtupload_new_background").Text = file;
                    // The text reads Upload before each click so the click uploads the named file.
                    Ui.Find<Button>(form, "btnbrowse_new_background").Text = "Upload";
                    Ui.Find<Button>(form, "btnbrowse_new_background").PerformClick();
                }
                // the top of the letter's side in the preview, at 120 dpi
                PictureBox preview = Ui.Find<PictureBox>(form, "pctPreview");
                Func<Color> top = () => ((Bitmap)preview.Image).GetPixel(500, 50);

                Assert.Equal("head.pdf", stored.Text);
                // The band is strongly blue with little red. A white page is high in both.
                Assert.True(top().B > 200 && top().R < 80, "the letterhead's band: " + top());
                // "Please select" takes the letterhead off the preview.
                stored.SelectedItem = "Please select";
                Assert.True(top().R > 200 && top().B > 200, "a white page: " + top());
                stored.SelectedItem = "head.pdf";
                Assert.True(top().B > 200 && top().R < 80, "the letterhead's band again: " + top());
                Assert.Equal(new[] { "Error: Upload was unsuccessful. Background files are required to be A4 Size and Portrait Orientation.",
                    "Success: Background successfully uploaded to rennovio.\r\n\r\nWould you like to apply the uploaded letterhead to this mailing?" }, Ui.Boxes);

                // a letterhead of two sides is uploaded, but refused when it is applied
                Ui.Find<TextBox>(form, "txtupload_new_background").Text = TestPdf.Make(Path.Combine(files, "two.pdf"), PageSize.A4, "Letterhead", "back");
                Ui.Find<Button>(form, "btnbrowse_new_background").Text = "Upload";
                Ui.Find<Button>(form, "btnbrowse_new_background").PerformClick();
                Assert.Equal("Letterhead Preview Failure: Error: This letterhead comprises of more than 1 side of A4 and so cannot be used.\r\n\r\nNo letterhead preview has been created.", Ui.Boxes.Last());
                // After the refusal the selection resets and the window is usable again.
                Assert.Equal("Please select", stored.Text);
                Assert.True(form.Enabled);
                // a letterhead downloaded in the same second would be written over the refused one's file
                System.Threading.Thread.Sleep(1000);
                stored.SelectedItem = "head.pdf";
                Assert.True(top().B > 200 && top().R < 80, "the letterhead's band after the refusal: " + top());
            }, DialogResult.OK, DialogResult.Yes, DialogResult.Yes);
        }
    }
}
