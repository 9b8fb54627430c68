using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ZalvaRo.Tests
{
    /// <summary>
    /// With "Link to Altatec" ticked, each printed letter leaves a note that is filed on the patient's
    /// record in the EM_PACC stand-in (its folder in ALTATEC_HOME) when the window closes.
    /// </summary>
    [Collection("rennovio server")]
    public class AltatecTests
    {
        static readonly XNamespace Ns = "http://www.medical-records.example/open/MedicalRecord";
        readonly string user = "alt" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly string files = TestPdf.TempFolder();

        public AltatecTests(RennovioServerFixture server)
        {
            new rennovio_extra_wrapper(new[] { "", "", "", "", "" }).createAccount(user, "secret", "Ann", "Lee", "01234 567890", "ann@example.com", "",
                "1 High Street", "", "", "Bedford", 1, "MK40 1AA", 1, 2, "Web search");
            RennovioServer.Store.TopUp(server.DataDir, user, 5m);
            Environment.SetEnvironmentVariable("ALTATEC_HOME", files);
            File.WriteAllText(Path.Combine(files, "users.txt"), "drjones\tpulse42\tG1234\tDr\tMegan Anne\tJones\n");
        }

        // The program's records\logs folder, in the data folder Ui gives the program.
        static string Logs(string file = "")
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "rennovio", "records", "logs", file);
        }

        // A letter with its address in the envelope window and the patient number box holding number.
        string Letter(string number)
        {
            return TestPdf.Place(Path.Combine(files, "letter.pdf"), (440, 150, number), (80, 160, "Mrs Ann Smith"), (80, 173, "1 High Street"), (80, 186, "Leeds"), (80, 199, "LS1 4AB"));
        }

        // Opens the letter with the Altatec settings loaded and the link ticked, prints it and waits for the window to close.
        Print_preview Print(string pdf)
        {
            Print_preview form = Ui.Open(pdf);
            new[] { "altatec.local", "4001", "drjones", "pulse42", "" }.CopyTo(form.proxy, 14);
            Ui.Find<TextBox>(form, "txtUser").Text = user;
            Ui.Find<TextBox>(form, "txtPass").Text = "secret";
            // Filing stops between 00:00 and 06:00 server time; these tests file at noon.
            typeof(Print_preview).GetField("serverTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, DateTime.Today.AddHours(12));
            Ui.Find<CheckBox>(form, "chkLinkToAltatec").Checked = true;
            Ui.Find<Button>(form, "btnPrint").PerformClick();
            Assert.True(Ui.Until(() => form.IsDisposed));
            return form;
        }

        [Fact]
        public void APrintedLetterIsFiledOnThePatientsRecordWithTheUsersDetails()
        {
            Ui.Run(() => Print(Letter("4711-08")), DialogResult.Yes);

            XElement record = XDocument.Load(Directory.GetFiles(Path.Combine(files, "records", "471108")).Single()).Root;
            Assert.Equal("471108", (string)record.Attribute("PatientID"));
            Assert.Equal("letter.pdf successfully printed to rennoVio", (string)record.Descendants(Ns + "DescriptiveText").Single());
            XElement person = record.Descendants(Ns + "Person").Single();
            Assert.Equal(new[] { "G1234", "Dr", "Megan Anne", "Jones" }, new[] { "RefID", "Title", "FirstNames", "LastName" }.Select(n => (string)person.Element(Ns + n)));
            // Every field of the template is filled, and the user is named by one GUID throughout.
            Assert.DoesNotContain(record.Descendants(), e => !e.HasElements && e.Value == "");
            Assert.Single(record.Descendants(Ns + "User").Concat(record.Descendants(Ns + "AuthorID")).Concat(record.Descendants(Ns + "UserID")).Select(e => (string)e.Element(Ns + "GUID")).Append((string)person.Element(Ns + "GUID")).Distinct());
            Assert.EndsWith(" - Patient ID: 471108 posted successfully on Altatec", File.ReadLines(Logs("successlog.txt")).Last());
        }

        [Fact]
        public void ALetterWithoutAPatientNumberIsPrintedAndListedInTheErrorReport()
        {
            List<string> listed = null;
            Ui.Run(() =>
            {
                // The error report opens as a dialog: read its list and close it.
                Timer reader = new Timer { Interval = 100 };
                reader.Tick += (s, e) =>
                {
                    Form report = Application.OpenForms["Altatec_error_log"];
                    if (report != null)
                    {
                        listed = Ui.Find<ListBox>(report, "lsterrors").Items.Cast<string>().ToList();
                        report.Close();
                    }
                };
                reader.Start();
                Print(Letter(""));
                reader.Stop();
                Assert.StartsWith("Done!: ", Ui.Boxes[1]);
                Assert.StartsWith("View Error Log?: Errors have been recorded", Ui.Boxes[2]);
            }, DialogResult.Yes, DialogResult.OK, DialogResult.Yes);

            Assert.Equal(new[] { "Mrs Ann Smith - Patient ID not found" }, listed);
            Assert.False(Directory.Exists(Path.Combine(files, "records")));
        }

        [Fact]
        public void ARefusedLogonStillPrintsAndReachesTheErrorList()
        {
            File.WriteAllText(Path.Combine(files, "users.txt"), "drjones\tchanged\tG1234\tDr\tMegan Anne\tJones\n");
            Print_preview form = null;
            Ui.Run(() =>
            {
                form = Print(Letter("4711-09"));
                Assert.StartsWith("Done!: ", Ui.Boxes[1]);
            }, DialogResult.Yes, DialogResult.OK, DialogResult.No);

            Assert.Equal(new[] { "Error connecting to the ALTATEC System: Unsuccessful login",
                "Patient ID:4711-09 - User not logged in when attempting to create the file for posting to the Altatec system" }, form.altatec_failed_patientID);
        }

        [Fact]
        public void ARefusedFilingMovesTheNoteToFailuresAndOffersTheLogOnClosing()
        {
            string[] before = Directory.Exists(Logs("failures")) ? Directory.GetFiles(Logs("failures")) : new string[0];

            // Only punctuation in the box: the note goes with an empty patient number, which Altatec refuses.
            Ui.Run(() =>
            {
                Print(Letter("--"));
                Assert.Equal("File Submission Error: Errors have occurred whilst submitting files to the Altatec System. Would you like to view the error log file?", Ui.Boxes.Last());
            }, DialogResult.Yes, DialogResult.OK, DialogResult.No);

            string moved = Directory.GetFiles(Logs("failures")).Except(before).Single();
            Assert.Equal("", (string)XDocument.Load(moved).Root.Attribute("PatientID"));
            Assert.Empty(Directory.GetFiles(Logs("..")));
            Assert.EndsWith(" - Patient ID:  failed to be posted on Altatec - No patient given", File.ReadLines(Logs("faillog.txt")).Last());
            Assert.False(Directory.Exists(Path.Combine(files, "records")));
        }
    }
}
