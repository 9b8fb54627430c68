using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using iTextSharp.text;
using Xunit;

namespace ZalvaRo.Tests
{
    /// <summary>The account wizard, My Account with amend_account, and the proxy settings, from the main window.</summary>
    [Collection("rennovio server")]
    public class AccountTests : IDisposable
    {
        readonly RennovioServerFixture server;
        /// <summary>
        /// A fresh name per test instance, "acc" plus 10 hex characters, so accounts in the shared
        /// server store never collide between tests or runs.
        /// </summary>
        readonly string user = "acc" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly string pdf;

        public AccountTests(RennovioServerFixture server)
        {
            this.server = server;
            pdf = TestPdf.Make(Path.Combine(TestPdf.TempFolder(), user + ".pdf"), PageSize.A4, "Mrs Ann Smith\n1 High Street\nLeeds\nLS1 4AB");
            // Deleted before and after each test, so a login saved by one test is never read by
            // the next.
            File.Delete(Details());
        }

        public void Dispose()
        {
            File.Delete(Details());
        }

        static string Details()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "rennovio", "details.dat");
        }

        /// <summary>
        /// Null when the store holds no account for user; the rule test relies on that.
        /// </summary>
        XElement Account()
        {
            return RennovioServer.Store.Find(RennovioServer.Store.Load(server.DataDir), user);
        }

        /// <summary>
        /// Clicks the button, whose handler shows the form named name modally, and runs act on that form
        /// from a timer ticking in the modal loop; what act throws closes the form and is thrown here.
        /// </summary>
        static void Modal(Button button, string name, Action<Form> act)
        {
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms[name];
                // Waits for a later tick until the form exists and is shown.
                if (form == null || !form.Visible) return;
                // Stopped before act, so a slow act or a nested modal box inside it cannot start
                // act a second time.
                timer.Stop();
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            timer.Start();
            button.PerformClick();
            timer.Dispose();
            // Rethrown with the original stack trace kept.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static void Next(Control stage, string button, string expectedBox)
        {
            // Only entries added by this click count. A null expectedBox demands none, and two new
            // entries make SingleOrDefault throw.
            int before = Ui.Boxes.Count;
            Ui.Find<Button>(stage, button).PerformClick();
            Assert.Equal(expectedBox, Ui.Boxes.Skip(before).SingleOrDefault());
        }

        void FillStage1(Control s1, string accountType)
        {
            Ui.Find<TextBox>(s1, "txtusername").Text = user;
            Ui.Find<TextBox>(s1, "txtpassword").Text = Ui.Find<TextBox>(s1, "txtconfirm_password").Text = "Secret123";
            Ui.Find<ComboBox>(s1, "cmbaccount_type").SelectedItem = accountType;
            Ui.Find<TextBox>(s1, "txtemail_address").Text = "Ann.Lee@Example.Health";
            Ui.Find<TextBox>(s1, "txttelephone").Text = "0113 496 0000";
            Ui.Find<CheckBox>(s1, "rdbtnread_terms").Checked = true;
        }

        static void FillStage2(Control s2)
        {
            Ui.Find<TextBox>(s2, "txtfirst_name").Text = "Ann";
            Ui.Find<TextBox>(s2, "txtlast_name").Text = "Lee";
            Ui.Find<TextBox>(s2, "txtaddress").Text = "1 High Street";
            Ui.Find<TextBox>(s2, "txttown").Text = "Leeds";
            Ui.Find<ComboBox>(s2, "cmbCounty").SelectedItem = "Berkshire";
            // Entered in lower case; the first test expects it stored as "LS1 4AB".
            Ui.Find<TextBox>(s2, "txtpostcode").Text = "ls1 4ab";
            Ui.Find<ComboBox>(s2, "cmbpayment_method").SelectedItem = "Top Up Account";
        }

        [Fact]
        public void AnAccountEnteredThroughTheThreeStagesReachesTheServiceAndItsLoginIsFilledIn()
        {
            Ui.Run(() =>
            {
                Print_preview form = Ui.Open(pdf);
                Modal(Ui.Find<Button>(form, "btncredit_login"), "Main_Form", main =>
                {
                    FillStage1(main, "Person (single individual)");
                    Next(main, "btnnext_step", null);
                    FillStage2(main);
                    Next(main, "btnnext_step2", null);
                    Next(main, "btnsave", "Account Created: Your account has been created.");
                });

                XElement account = Account();
                // The store keeps the county's code, the part before '^' in the "code^name" list
                // entry, not the name.
                string county = form.rennovioExtra.getCountyList().Single(c => c.EndsWith("^Berkshire")).Split('^')[0];
                // "Top Up Account" is expected to be stored as BillingMethod "2".
                Assert.Equal(new[] { "Secret123", "Ann", "Lee", "Ann.Lee@Example.Health", "0113 496 0000", "1 High Street", "Leeds", county, "LS1 4AB", "2" },
                    new[] { "Password", "FirstName", "LastName", "EmailAddress", "Telephone", "Address1", "TownCity", "County", "Postcode", "BillingMethod" }.Select(a => (string)account.Attribute(a)));
                // After the wizard saves, the client's login boxes hold the new account.
                Assert.Equal(user, Ui.Find<TextBox>(form, "txtUser").Text);
                Assert.Equal("Secret123", Ui.Find<TextBox>(form, "txtPass").Text);
            }, DialogResult.Yes);
        }

        [Fact]
        public void TheStagesStopAtEachFieldThatBreaksItsRule()
        {
            Ui.Run(() =>
            {
                Print_preview form = Ui.Open(pdf);
                Modal(Ui.Find<Button>(form, "btncredit_login"), "Main_Form", main =>
                {
                    Control s1 = Ui.Find<Form>(main, "stage1");
                    // A company account type, so stage 2 also requires a company name, which
                    // FillStage2 leaves empty.
                    FillStage1(main, "Small/medium company");
                    // Breaks one field, expects its refusal, then restores it, so every other
                    // field stays valid for the next check.
                    Action<string, string, string> check = (field, bad, box) =>
                    {
                        Control c = Ui.Find<Control>(s1, field);
                        string good = c.Text;
                        c.Text = bad;
                        Next(s1, "btnnext_step", "Invalid Entry: " + box);
                        c.Text = good;
                    };
                    check("txtusername", "ann_l", "Please enter a valid username.");
                    check("txtpassword", "secret123", "Please enter a valid password.");
                    check("txtconfirm_password", "Secret124", "Password entries do not match, please check and try again.");
                    check("txtemail_address", "ann@example", "Please enter a valid email address.");
                    check("txttelephone", "", "Please enter a contact telephone number.");
                    Ui.Find<CheckBox>(s1, "rdbtnread_terms").Checked = false;
                    // The expected text must match exactly, including the line break inside it.
                    Next(s1, "btnnext_step", "Terms and Conditions: Please read and agree to the QuickPost Terms and Conditions \r\nand Service Specification.");
                    Assert.True(s1.Visible);
                    Ui.Find<CheckBox>(s1, "rdbtnread_terms").Checked = true;
                    Next(s1, "btnnext_step", null);

                    Control s2 = Ui.Find<Form>(main, "stage2");
                    FillStage2(s2);
                    Next(s2, "btnnext_step2", "Invalid Entry: Please enter your company name.");
                    Ui.Find<TextBox>(s2, "txtcompany_name").Text = "Lee Ltd";
                    Ui.Find<TextBox>(s2, "txtpostcode").Text = "LS1 4A";
                    Next(s2, "btnnext_step2", "Invalid Entry: Please enter a valid postcode.");
                    // Closing main ends the modal loop. Nothing was saved, so no account exists.
                    main.Close();
                });
                Assert.Null(Account());
            }, DialogResult.Yes);
        }

        /// <summary>Opens My Account on a new account's saved login, saves the settings and runs act on amend_account.</summary>
        Print_preview Amend(Action<Form> act)
        {
            Print_preview form = Ui.Open(pdf);
            // The account is created directly on the service, and the login is saved and read
            // back, so My Account opens with it.
            Assert.True(form.rennovioExtra.createAccount(user, "Secret123", "Ann", "Lee", "0113 496 0000", "ann.lee@example.com", "", "1 High Street", "", "",
                "Leeds", 1, "LS1 4AB", 1, 3, "Google"));
            form.SaveDetails(user, "Secret123");
            form.ReadDetails();
            Modal(Ui.Find<Button>(form, "btnMyAccount"), "Main_Form", main =>
            {
                Ui.Find<ComboBox>(main, "cmbpostage").SelectedItem = "first";
                Ui.Find<CheckBox>(main, "chkaddself").Checked = true;
                // Save is expected to bring up amend_account, found under main.
                Ui.Find<Button>(main, "btnsave").PerformClick();
                Form amend = Ui.Find<Form>(main, "amend_account");
                Assert.Equal("Ann", Ui.Find<TextBox>(amend, "txtfirst_name").Text);
                act(amend);
                // Each act must end with amend_account disposed.
                Assert.True(amend.IsDisposed);
                main.Close();
            });
            return form;
        }

        [Fact]
        public void MyAccountSavesTheSettingsAndAmendChangesTheAddressOnTheServiceAndInSetting20()
        {
            Ui.Run(() =>
            {
                Print_preview form = Amend(amend =>
                {
                    Ui.Find<TextBox>(amend, "txtaddress").Text = "22 Park Row";
                    Ui.Find<TextBox>(amend, "txtemail_address").Text = "Ann.Lee@Surgery.Health";
                    Next(amend, "btnupdate", "Update Successful: Account details have been successfully updated");
                });

                Assert.Equal("22 Park Row", (string)Account().Attribute("Address1"));
                Assert.Equal("Ann.Lee@Surgery.Health", (string)Account().Attribute("EmailAddress"));
                // Cleared first, so the asserts see only what ReadDetails loads.
                form.proxy[20] = form.proxy[6] = form.proxy[19] = "";
                form.ReadDetails();
                // Eight lines joined by "\n": first and last name, an empty line, the new address,
                // two empty lines, town and postcode.
                Assert.Equal("Ann\nLee\n\n22 Park Row\n\n\nLeeds\nLS1 4AB", form.proxy[20]);
                Assert.Equal("first", form.proxy[6]);
                Assert.Equal("add self", form.proxy[19]);
            });
        }

        [Fact]
        public void AmendChangesThePasswordOnlyWithTheExistingOne()
        {
            Ui.Run(() =>
            {
                Print_preview form = Amend(amend =>
                {
                    Ui.Find<CheckBox>(amend, "chkchange_password").Checked = true;
                    Ui.Find<TextBox>(amend, "txtexisting_password").Text = "Secret12";
                    Ui.Find<TextBox>(amend, "txtnew_password").Text = Ui.Find<TextBox>(amend, "txtconfirm_new_password").Text = "Newpass456";
                    Next(amend, "btnupdate", "Invalid Entry: Please ensure you have entered the correct password for the existing password.");
                    // A wrong existing password leaves the stored password unchanged.
                    Assert.Equal("Secret123", (string)Account().Attribute("Password"));

                    Ui.Find<TextBox>(amend, "txtexisting_password").Text = "Secret123";
                    Next(amend, "btnupdate", "Update Successful: Account details have been successfully updated");
                });

                Assert.Equal("Newpass456", (string)Account().Attribute("Password"));
                // My Account opened again shows the new password, and its Save keeps it
                Modal(Ui.Find<Button>(form, "btnMyAccount"), "Main_Form", main =>
                {
                    Assert.Equal("Newpass456", Ui.Find<TextBox>(main, "txtpassword2").Text);
                    Ui.Find<Button>(main, "btnsave").PerformClick();
                    // Nothing closes amend_account here, so it stays undisposed; main.Close ends
                    // the loop.
                    Assert.False(Ui.Find<Form>(main, "amend_account").IsDisposed);
                    main.Close();
                });
                form.ReadDetails();
                Assert.Equal("Newpass456", form.pw);
            });
        }

        [Fact]
        public void ProxySettingsAreSavedAndTheClientRestartsOnTheSamePdfWithThem()
        {
            string[] entered = { "proxy.example.net", "3128", "ann", "Pr0xy", "LEEDS" };
            // Read before the client starts, to show the restarted client opens the same unchanged
            // file.
            byte[] letter = File.ReadAllBytes(pdf);
            Print_preview first = null;
            byte[] reopened = null;
            string[] proxyAfterRestart = null;
            Ui.Run(() =>
            {
                // Program.Main runs the client; a timer ticking in its message loops clicks Proxy
                // Settings, fills the dialog and saves, then closes the client that Program restarts.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms["proxy"];
                    Print_preview pp = (Print_preview)Application.OpenForms["Print_preview"];
                    if (dialog != null && dialog.Visible)
                    {
                        string[] names = { "txthost", "txtport", "txtuser", "txtpassword", "txtdomain" };
                        for (int i = 0; i < names.Length; i++) Ui.Find<TextBox>(dialog, names[i]).Text = entered[i];
                        Ui.Find<Button>(dialog, "btnsave").PerformClick();
                    }
                    else if (pp != null && pp.Visible && Ui.Find<PictureBox>(pp, "pctPreview").Image != null && first == null)
                    {
                        first = pp;
                        // clicked from its paint, so that what the handler throws leaves as a click's does,
                        // through the window's message handling
                        Button proxy = Ui.Find<Button>(pp, "btnProxy");
                        PaintEventHandler click = null;
                        // The handler removes itself before clicking, so later repaints click
                        // nothing.
                        click = (ps, pe) => { proxy.Paint -= click; proxy.PerformClick(); };
                        proxy.Paint += click;
                        // Forces the paint that fires the click.
                        proxy.Invalidate();
                    }
                    else if (pp != null && pp.Visible && pp != first)
                    {
                        timer.Stop();
                        reopened = File.ReadAllBytes(pp.pdfName);
                        // The first five settings are compared, in the dialog's order: host, port,
                        // user, password, domain.
                        proxyAfterRestart = pp.proxy.Take(5).ToArray();
                        // Closing the restarted client lets Main return, and with it Invoke.
                        pp.Close();
                    }
                };
                timer.Start();
                // Main is non-public and static, so it is reached by reflection with the PDF path
                // as its only argument. An exception from Main arrives wrapped in
                // TargetInvocationException.
                typeof(Print_preview).Assembly.GetType("ZalvaRo.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { pdf } });
                timer.Dispose();
            }, DialogResult.OK, DialogResult.Yes);

            // Checked against everything shown, since the restart message comes from within
            // Program's run rather than from a single click.
            Assert.Contains("Proxy Settings: The rennovio Print Client needs to restart for changes to take effect.", Ui.Boxes);
            Assert.Equal(entered, proxyAfterRestart);
            Assert.Equal(letter, reopened);
        }
    }
}
