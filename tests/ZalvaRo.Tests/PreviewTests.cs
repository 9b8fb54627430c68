using System;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace ZalvaRo.Tests
{
    [Collection("rennovio server")]
    public class PreviewTests
    {
        readonly RennovioServerFixture server;

        public PreviewTests(RennovioServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void APrintedLetterOpensOnSideOneWithTheEnvelopeWindowMarked()
        {
            string pdf = TestPdf.Make(Path.Combine(TestPdf.TempFolder(), "letter.pdf"), PageSize.A4, "Mrs Ann Smith\n1 High Street\nLeeds\nLS1 4AB", "side two", "side three");
            Ui.Run(() =>
            {
                Print_preview form = Ui.Open(pdf);

                Assert.Equal(3, form.pageCount);
                Assert.Equal("Side: 1/3", Ui.Find<Label>(form, "label5").Text);
                System.Drawing.Bitmap side = (System.Drawing.Bitmap)Ui.Find<PictureBox>(form, "pctPreview").Image;
                // imDPI converts PDF points (72 an inch) to image pixels; at an imDPI of 150, x =
                // 69 * 150 / 72 = 143 after integer division.
                System.Drawing.Color edge = side.GetPixel(69 * form.imDPI / 72, 200 * form.imDPI / 72);
                Assert.True(edge.R > 180 && edge.G < 120, "the envelope window's left edge is red: " + edge);

                // >, >|, < and |< in turn, each waiting for its side's image
                PictureBox preview = Ui.Find<PictureBox>(form, "pctPreview");
                // Starting on side 1, these buttons show sides 2, 3, 2 and 1 in turn.
                foreach ((string button, int shown) in new[] { ("button3", 2), ("button4", 3), ("button2", 2), ("button1", 1) })
                {
                    Ui.Find<Button>(form, button).PerformClick();
                    Assert.Equal("Side: " + shown + "/3", Ui.Find<Label>(form, "label5").Text);
                    // Side images are named by side number padded to five digits (side 2 gives
                    // 00002.jpg); the wait lasts until the loaded image has replaced InitialImage.
                    Assert.True(Ui.Until(() => preview.ImageLocation.EndsWith(shown.ToString("D5") + ".jpg") && preview.Image != preview.InitialImage));
                }
            });
        }

        [Fact]
        public void TheServicesSessionOptionsSetTheClassColourAndSideLimitAndAnUnreadableCutOffIsReported()
        {
            string pdf = TestPdf.Make(Path.Combine(TestPdf.TempFolder(), "letter.pdf"), PageSize.A4, "side one");
            string settings = Path.Combine(server.DataDir, "settings.xml");
            // settings.xml belongs to the shared server fixture, so its text is kept and written
            // back in finally.
            string defaults = File.ReadAllText(settings);
            try
            {
                XElement options = XElement.Parse(defaults);
                // A two-day-only service leaves first class disabled and second class ticked.
                options.SetAttributeValue("two_day_service_only", "true");
                options.SetAttributeValue("monochrome_supported", "false");
                options.SetAttributeValue("max_sides", "3");
                // The cut-off is given as "3pm"; the window still shows 15:00, and the single box
                // concerns the server time.
                options.SetAttributeValue("cutoff_times", "3pm");
                options.Save(settings);
                Ui.Run(() =>
                {
                    Print_preview form = Ui.Open(pdf);

                    Assert.False(Ui.Find<RadioButton>(form, "rdoFirst").Enabled);
                    Assert.True(Ui.Find<RadioButton>(form, "rdoSecond").Checked);
                    Assert.False(Ui.Find<RadioButton>(form, "rdoMonochrome").Enabled);
                    Assert.Equal(3, typeof(Print_preview).GetField("MAX_SIDES", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    Assert.StartsWith("Server Time Error: Error - unable to retrieve rennoVio server time.", Assert.Single(Ui.Boxes));
                    Assert.Equal("15:00", Ui.Find<TextBox>(form, "txtTimeTillNextDayPost").Text);
                });
            }
            finally
            {
                File.WriteAllText(settings, defaults);
            }
        }

        [Fact]
        public void PagesOfTheWrongSizeAreRefusedWithTheirMessage()
        {
            string dir = TestPdf.TempFolder();
            string landscape = TestPdf.Make(Path.Combine(dir, "landscape.pdf"), PageSize.A4.Rotate(), "wide");
            // A landscape page with three sides, so it fails on the odd side count.
            string card = TestPdf.Make(Path.Combine(dir, "card.pdf"), new Rectangle(648, 432), "front", "back", "front again");
            string mixed = Path.Combine(dir, "mixed.pdf");
            Document document = new Document(PageSize.A4);
            PdfWriter.GetInstance(document, new FileStream(mixed, FileMode.Create));
            document.Open();
            document.Add(new Paragraph("A4"));
            // The second page's size differs from the first.
            document.SetPageSize(new Rectangle(612, 792));
            document.NewPage();
            document.Add(new Paragraph("US letter"));
            document.Close();
            Ui.Run(() =>
            {
                // From the printer the client closes; a PDF the user opened offers another one.
                int init = 1;
                new Print_preview(new[] { landscape }, ref init, true);
                Assert.Equal(0, init);
                foreach (string pdf in new[] { mixed, card })
                {
                    init = 1;
                    new Print_preview(new[] { pdf }, ref init, false);
                    Assert.Equal(2, init);
                }
                // One box for each PDF: the answers are OK to the printer's box and Yes twice to
                // "open another PDF?".
                Assert.Equal(3, Ui.Boxes.Count);
                Assert.StartsWith("Incompatible rennovio Document: The document is in landscape format but not a valid Postcard Size!\n\nChange", Ui.Boxes[0]);
                Assert.StartsWith("Incompatible rennovio Document: The document is has differing page sizes within it!\n\nWould you like to open another PDF?", Ui.Boxes[1]);
                Assert.StartsWith("Incompatible rennovio Document: The submitted postcard needs to have an even amount of sides!\n\nWould", Ui.Boxes[2]);
            }, DialogResult.OK, DialogResult.Yes, DialogResult.Yes);
        }

        [Fact]
        public void TheOptionPanelsOpenInTurnBlackAndWhiteRendersGreyAndTheWheelZooms()
        {
            string pdf = TestPdf.Make(Path.Combine(TestPdf.TempFolder(), "letter.pdf"), PageSize.A4, "side one", "side two");
            Ui.Run(() =>
            {
                Print_preview form = Ui.Open(pdf);
                Panel delivery = Ui.Find<Panel>(form, "pnldelivery_options");
                Panel colour = Ui.Find<Panel>(form, "pnl_colour_management");
                Button help = Ui.Find<Button>(form, "btnHelp");
                int helpTop = help.Top;
                Ui.Find<Button>(form, "btndelivery_options").PerformClick();
                // The open panel is 60 high and pushes the help button down by the same 60.
                Assert.True(Ui.Until(() => delivery.Height == 60 && help.Top == helpTop + 60));
                Ui.Find<Button>(form, "btncolour_management").PerformClick();
                // Only one panel is open at a time: opening colour closes delivery, so help stays
                // 60 lower rather than 120.
                Assert.True(Ui.Until(() => delivery.Height == 0 && colour.Height == 60 && help.Top == helpTop + 60));

                Ui.Find<RadioButton>(form, "rdoMonochrome").PerformClick();
                // Choosing black and white renders both sides again, so the wait is for two images
                // and a visible preview.
                Assert.True(Ui.Until(() => form.DicImageList.Count == 2 && Ui.Find<PictureBox>(form, "pctPreview").Visible));
                using (System.Drawing.Image side2 = System.Drawing.Image.FromFile(form.DicImageList[2]))
                {
                    Assert.Equal(PixelFormat.Format8bppIndexed, side2.PixelFormat);
                }

                TrackBar zoom = Ui.Find<TrackBar>(form, "zoomBar");
                // OnMouseWheel is protected, so it is invoked through reflection; a delta of 120
                // is one wheel notch and moves the zoom to 1.
                typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zoom, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120) });
                Assert.True(Ui.Until(() => zoom.Value == 1));

                Ui.Find<Button>(form, "btncolour_management").PerformClick();
                Assert.True(Ui.Until(() => colour.Height == 0 && help.Top == helpTop));
                // Closing the panel does not reset the zoom.
                Assert.Equal(1, zoom.Value);
            });
        }

        [Fact]
        public void SavedLoginAndDefaultsFillTheWindowAtStartAndADamagedFileIsReported()
        {
            string dir = TestPdf.TempFolder();
            // details.dat lives in the user's data folder and is deleted in finally, so later
            // windows do not start logged in.
            string details = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "rennovio", "details.dat");
            Ui.Run(() =>
            {
                Print_preview form = Ui.Open(TestPdf.Make(Path.Combine(dir, "a.pdf"), PageSize.A4, "one"));
                try
                {
                    // On reopening, "standard", "mono" and "duplex" must come back as rdoSecond,
                    // rdoMonochrome and rdoMulti.
                    form.proxy[6] = "standard";
                    form.proxy[7] = "mono";
                    form.proxy[8] = "duplex";
                    form.proxy[20] = "1 High Street\nLeeds";
                    form.SaveDetails("ann", "s3cret");
                    // The window is disposed first, so the next window reads the saved file.
                    form.Dispose();

                    form = Ui.Open(TestPdf.Make(Path.Combine(dir, "b.pdf"), PageSize.A4, "two"));
                    Assert.Equal("ann", Ui.Find<TextBox>(form, "txtUser").Text);
                    Assert.Equal("s3cret", Ui.Find<TextBox>(form, "txtPass").Text);
                    Assert.Equal("1 High Street\nLeeds", form.proxy[20]);
                    Assert.True(Ui.Find<RadioButton>(form, "rdoSecond").Checked);
                    Assert.True(Ui.Find<RadioButton>(form, "rdoMonochrome").Checked);
                    Assert.True(Ui.Find<RadioButton>(form, "rdoMulti").Checked);
                    form.Dispose();

                    // After unreadable content, the box is shown and the login fields go back to
                    // their "Username" default.
                    File.WriteAllText(details, "not what was saved");
                    form = Ui.Open(TestPdf.Make(Path.Combine(dir, "c.pdf"), PageSize.A4, "three"));
                    Assert.Equal("Details Read Failure: Your saved login details and settings could not be read. Please enter them again.", Ui.Boxes[0]);
                    Assert.Equal("Username", Ui.Find<TextBox>(form, "txtUser").Text);
                }
                finally
                {
                    File.Delete(details);
                }
            });
        }
    }
}
