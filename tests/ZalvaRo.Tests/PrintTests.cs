using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using Xunit;

namespace ZalvaRo.Tests
{
    /// <summary>Print from the main window: the cost to accept, then timer_Tick uploads a letter a tick.</summary>
    [Collection("rennovio server")]
    public class PrintTests
    {
        static readonly string[] NoProxy = { "", "", "", "", "" };
        readonly RennovioServerFixture server;
        readonly string user = "print" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly string files = TestPdf.TempFolder();

        public PrintTests(RennovioServerFixture server)
        {
            this.server = server;
            new rennovio_extra_wrapper(NoProxy).createAccount(user, "secret", "Ann", "Lee", "01234 567890", "ann@example.com", "",
                "1 High Street", "", "", "Bedford", 1, "MK40 1AA", 1, 2, "Web search");
        }

        // Letters with their address in the envelope window.
        string Pdf(string name, params string[] pages)
        {
            return TestPdf.Make(Path.Combine(files, name), PageSize.A4, 160, pages);
        }

        string[] Outbox()
        {
            string dir = Path.Combine(server.DataDir, "outbox", user);
            // Outbox folders are ordered by name, so the indexes asserted below are stable.
            return Directory.Exists(dir) ? Directory.GetDirectories(dir).OrderBy(d => d).ToArray() : new string[0];
        }

        Print_preview Open(string pdf, decimal credit)
        {
            // Credit is added before each window opens, so the balance and quotes below are known.
            RennovioServer.Store.TopUp(server.DataDir, user, credit);
            Print_preview form = Ui.Open(pdf);
            Ui.Find<TextBox>(form, "txtUser").Text = user;
            Ui.Find<TextBox>(form, "txtPass").Text = "secret";
            Ui.Find<RadioButton>(form, "rdoSecond").Checked = true;
            Ui.Find<RadioButton>(form, "rdoMonochrome").Checked = true;
            return form;
        }

        static void Print(Print_preview form)
        {
            Ui.Find<Button>(form, "btnPrint").PerformClick();
            // A single letter closes the window; a split run keeps it open for Re-Print, so the
            // wait also ends when the timed upload stops.
            Assert.True(Ui.Until(() => form.IsDisposed || !form.bTimedUpload));
        }

        // A letterhead stored for the account, before the window opens.
        void StoreLetterhead()
        {
            rennovio_api_wrapper rennovio = new rennovio_api_wrapper(NoProxy);
            rennovio.Login(user, "secret");
            // The letterhead is uploaded before the window opens, so loading backgrounds lists it.
            rennovio.UpdateBackground(Pdf("surgery.pdf", "THE SURGERY"));
        }

        static ComboBox LoadLetterheads(Print_preview form)
        {
            Ui.Find<Button>(form, "btnapply_letterhead").PerformClick();
            Ui.Find<Button>(form, "btnload_backgrounds").PerformClick();
            return Ui.Find<ComboBox>(form, "cmbstored_backgrounds");
        }

        // A letter a side, with the split controls as the user sets them.
        static void Split(Print_preview form)
        {
            Ui.Find<Button>(form, "btnmail_type").PerformClick();
            Ui.Find<RadioButton>(form, "rdoMulti").Checked = true;
            Ui.Find<ComboBox>(form, "cmbKeywordCoords").SelectedIndex = 1;
            Ui.Find<TextBox>(form, "txtSideCount").Text = "1";
            Ui.Find<Button>(form, "btnSplitReset").PerformClick();
        }

        [Fact]
        public void LoggingInShowsTheBalanceOrWhyNot()
        {
            string letter = Pdf("letter.pdf", "Mrs Ann Smith\nLeeds\nLS1 4AB"), other = Pdf("other.pdf", "Mr B Green\nYork\nYO1 7HH");
            string invoice = "inv" + user;
            new rennovio_extra_wrapper(NoProxy).createAccount(invoice, "secret", "Ann", "Lee", "1", "a@example.com", "", "1 Road", "", "", "York", 1, "YO1 7HH", 1, 2, "Web");
            // An invoice account shows "Invoice Account" in place of a balance.
            RennovioServer.Store.Invoice(server.DataDir, invoice);
            Ui.Run(() =>
            {
                Print_preview form = Open(letter, 5m);
                TextBox pass = Ui.Find<TextBox>(form, "txtPass");
                Button login = Ui.Find<Button>(form, "btnLogin");
                pass.Text = "";
                // An empty password gets the prompt (answered OK); the wrong one gets the account
                // offer (answered No).
                login.PerformClick();
                pass.Text = "wrong";
                login.PerformClick();
                pass.Text = "secret";
                login.PerformClick();
                Assert.Equal(new[] { "Login: Please enter your User Name, and Password.",
                    "Error: There was a problem logging in: Invalid username or password.\n\nDo you need to create an account?" }, Ui.Boxes);
                // The 5m credit added in Open is shown as "£5".
                Assert.Equal("£5", Ui.Find<Label>(form, "lblbalance_value").Text);

                form = Ui.Open(other);
                Ui.Find<TextBox>(form, "txtUser").Text = invoice;
                Ui.Find<TextBox>(form, "txtPass").Text = "secret";
                Ui.Find<Button>(form, "btnLogin").PerformClick();
                Assert.Equal("Invoice Account", Ui.Find<Label>(form, "lblbalance_value").Text);
            }, DialogResult.OK, DialogResult.No);
        }

        [Fact]
        public void ALetterWithItsAttachmentReachesTheOutboxOnceTheCostIsAccepted()
        {
            string pdf = Pdf("letter.pdf", "Mrs Ann Smith\n1 High Street\nLeeds\nLS1 4AB");
            string attachment = Pdf("leaflet.pdf", "leaflet");
            StoreLetterhead();
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf, 5m);
                LoadLetterheads(form).SelectedItem = "surgery.pdf";
                Ui.Find<ListView>(form, "lstAttach").Items.Add(attachment, "leaflet.pdf", 0);
                Ui.Find<CheckBox>(form, "chkAttNewSheet").Checked = true;
                string copy = form.pdfName;

                Print(form);

                Assert.Equal(new[] { "Confirm Cost: The cost of this mailing is £0.74.\n\nWould you like to print and post it?",
                    "Done!: Your document has been successfully submitted to rennovio.\nClick OK to close." }, Ui.Boxes);
                Assert.True(form.IsDisposed);
                // The working copy named by pdfName is deleted once the document is submitted.
                Assert.False(File.Exists(copy));
            }, DialogResult.Yes);
            string[] options = File.ReadAllLines(Path.Combine(Outbox().Single(), "options.txt"));
            Assert.Contains("class=second", options);
            Assert.Contains("monochrome=yes", options);
            // Three sides: the letter's one side, a blank side so the leaflet starts a new sheet,
            // and the leaflet.
            Assert.Contains("sides=3", options);
            Assert.Contains("background=surgery.pdf", options);
        }

        [Fact]
        public void ASplitRunMarksEachLetterAndReprintSendsOnlyTheFailedOnes()
        {
            string pdf = Pdf("merge.pdf", "Mr A Brown\n1 Road\nLeeds\nLS1 4AB", "Mr B Green\n2 Road\nYork\nYO1 7HH", "Mr C White\n3 Road\nNo postcode");
            Ui.Run(() =>
            {
                // credit for the first letter only: the second is refused for credit, the third has no postcode
                Print_preview form = Open(pdf, 0.66m);
                Split(form);
                ListView rows = Ui.Find<ListView>(form, "lstSplit");
                Func<string[]> states = () => rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text).ToArray();

                Print(form);

                Assert.Equal(new[] { "Printed", "You have insufficient credit to post this mail item.\r\n\r\nPlease add funds to your account via the 'My Account' button.", "Invalid postcode" }, states());
                Assert.Equal(Color.Red, rows.Items[2].BackColor);
                Assert.Equal("Re-Print", Ui.Find<Button>(form, "btnPrint").Text);
                Assert.StartsWith("Error Uploading Letters: There was a problem uploading some of your letters.", Ui.Boxes.Last());
                // Only the first letter was uploaded.
                Assert.Single(Outbox());

                RennovioServer.Store.TopUp(server.DataDir, user, 5m);
                Ui.Boxes.Clear();
                // Re-Print quotes and sends only the rows not marked Printed; the postcode row
                // fails again.
                Print(form);

                Assert.Equal(new[] { "Printed", "Printed", "Invalid postcode" }, states());
                Assert.Equal("Confirm Cost: The cost of this mailing is £1.32.\n\nWould you like to print and post it?", Ui.Boxes.First());
                Assert.Equal(2, Outbox().Length);
                // The second upload is byte for byte splitup[1], the second letter of the split.
                Assert.Equal(File.ReadAllBytes(form.splitup[1]), File.ReadAllBytes(Path.Combine(Outbox()[1], "letter.pdf")));
            }, DialogResult.Yes, DialogResult.OK, DialogResult.Yes);
        }

        [Fact]
        public void AnAttachmentThatCannotBeMergedOnReprintLeavesThePrintedLettersAlone()
        {
            // The first letter fails on its postcode and the second prints; the locked attachment
            // added before Re-Print affects only the retried first letter.
            string pdf = Pdf("merge.pdf", "Mr C White\n3 Road\nNo postcode", "Mr B Green\n2 Road\nYork\nYO1 7HH");
            string locked = Path.Combine(files, "locked.pdf");
            using (FileStream output = new FileStream(locked, FileMode.Create))
            {
                iTextSharp.text.pdf.PdfEncryptor.Encrypt(new iTextSharp.text.pdf.PdfReader(Pdf("leaflet.pdf", "leaflet")), output, null, new byte[] { 1 }, 0, false);
            }
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf, 5m);
                Split(form);
                Print(form);
                Ui.Find<ListView>(form, "lstAttach").Items.Add(locked, "locked.pdf", 0);
                Print(form);

                ListView rows = Ui.Find<ListView>(form, "lstSplit");
                Assert.Equal(new[] { "Error Attaching (locked.pdf)", "Printed" }, rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text));
            }, DialogResult.Yes, DialogResult.OK, DialogResult.Yes);
            // Only the second letter's upload from the first run reaches the outbox.
            Assert.Single(Outbox());
        }

        [Fact]
        public void ASplitRunSendsOneCopyToTheSendersOwnAddressWithoutAPlaceholderLetterheadOnceItsCreditAllows()
        {
            string pdf = Pdf("merge.pdf", "Mr A Brown\n1 Road\nLeeds\nLS1 4AB", "Mr B Green\n2 Road\nYork\nYO1 7HH");
            StoreLetterhead();
            Func<string, string> quote = cost => "Confirm Cost: The cost of this mailing is £" + cost + ".\n\nWould you like to print and post it?";
            Ui.Run(() =>
            {
                // no credit: the copy and both letters are refused
                Print_preview form = Open(pdf, 0m);
                form.proxy[19] = "add self";
                // A blank line in the own address is dropped, and its first two lines are joined
                // with a space, as the address asserted below shows.
                form.proxy[20] = "Dr Ann Lee\nThe Surgery\n1 High Street\n\nBedford\nMK40 1AA";
                // No letterhead is selected, so the copy goes with an empty background.
                Assert.Equal("Please select", LoadLetterheads(form).Text);
                Split(form);
                Print(form);
                Assert.Equal("Self Send Error: There was an error when uploading your send to self letter.", Ui.Boxes.Last());

                // credit for the copy and the first letter: the copy goes with the Re-Print
                RennovioServer.Store.TopUp(server.DataDir, user, 1.32m);
                Print(form);
                Assert.Equal("Self Send Confirmation: Your send to self letter was sent successfully.", Ui.Boxes.Last());

                // the copy already sent is neither quoted nor sent again
                RennovioServer.Store.TopUp(server.DataDir, user, 5m);
                Print(form);
                // The quotes are the copy plus both letters on the first two runs, then only the
                // second letter.
                Assert.Equal(new[] { quote("1.98"), quote("1.98"), quote("0.66") }, Ui.Boxes.Where(b => b.StartsWith("Confirm Cost")));
            }, DialogResult.Yes, DialogResult.OK, DialogResult.OK, DialogResult.Yes, DialogResult.OK, DialogResult.OK, DialogResult.Yes);
            string[][] sent = Outbox().Select(d => File.ReadAllLines(Path.Combine(d, "options.txt"))).ToArray();
            Assert.Equal(3, sent.Length);
            // 198 pence is three letters at 66 pence each, so the copy is charged only once.
            Assert.Equal(198, sent.Sum(o => int.Parse(o.Single(l => l.StartsWith("cost=")).Substring(5))));
            string[] self = sent.Single(o => o.Contains("call=SendToSelf"));
            Assert.Contains("address=Dr Ann Lee The Surgery, 1 High Street, Bedford, MK40 1AA", self);
            Assert.Contains("background=", self);
        }

        [Fact]
        public void AnOwnAddressOfOneLineFailsTheSendToSelfCopyAndTheLetterStillGoes()
        {
            string pdf = Pdf("letter.pdf", "Mrs Ann Smith\nLeeds\nLS1 4AB");
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf, 5m);
                form.proxy[19] = "add self";
                // A one-line own address fails the copy, but the letter is still sent.
                form.proxy[20] = "Dr Ann Lee";

                Print(form);

                Assert.StartsWith("Self Send Error: There was an error when uploading your send to self letter.", Ui.Boxes.Last());
            }, DialogResult.Yes);
            Assert.Single(Outbox());
        }

        [Fact]
        public void ALetterLongerThanTheMaxSidesWithItsAttachmentsStopsTheRun()
        {
            // Ten sides plus the three-side attachment make 13, one over the maximum of 12.
            string pdf = Pdf("long.pdf", Enumerable.Range(1, 10).Select(i => i == 1 ? "Mrs Ann Smith\nLeeds\nLS1 4AB" : "side " + i).ToArray());
            string attachment = Pdf("terms.pdf", "terms 1", "terms 2", "terms 3");
            Ui.Run(() =>
            {
                Print_preview form = Open(pdf, 5m);
                Ui.Find<ListView>(form, "lstAttach").Items.Add(attachment, "terms.pdf", 0);

                Print(form);

                Assert.StartsWith("Incompatible rennovio Document: The document supplied exceeds the maximum of 12 sides in length.", Ui.Boxes.Last());
                Assert.False(Ui.Find<Button>(form, "btnPrint").Enabled);
            }, DialogResult.Yes);
            Assert.Empty(Outbox());
        }
    }
}
