using System;
using System.Windows.Forms;

namespace ZalvaRo
{
    /// <summary>
    /// Last stage of the account wizard, and the My Account page: the saved settings nothing else
    /// sets (proxy 0-4, defaults 5-9, Altatec 14-18, "add self" 19) and the saved login. After
    /// stage2 it creates the account; as My Account it saves and opens amend_account.
    /// </summary>
    public partial class stage3 : Form
    {
        private const MessageBoxOptions SystemModal = (MessageBoxOptions)0x1000;

        public string[] proxy;
        public bool emptyusernamepassword = true;
        public bool bMyAccount = false;

        private MyMessageBox MyBox = new MyMessageBox();
        /// <summary>
        /// Print_preview must already be open when stage3 is constructed; otherwise pp is null and
        /// stage3_Load throws.
        /// </summary>
        private Print_preview pp = (Print_preview)Application.OpenForms["Print_preview"];

        public stage3()
        {
            InitializeComponent();
        }

        private void stage3_Load(object sender, EventArgs e)
        {
            // A copy, so edits stay out of the print preview until SaveDetails hands the array
            // over. The array needs at least 20 slots, since slot 19 is read.
            proxy = (string[])pp.proxy.Clone();
            TextBox[] boxes = SettingBoxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i] != null)
                {
                    boxes[i].Text = proxy[i];
                }
            }
            // The combo boxes are saved from their Text, not from SelectedItem.
            cmbpostage.SelectedItem = proxy[6];
            cmbcolour.SelectedItem = proxy[7];
            cmbmailtype.SelectedItem = proxy[8];
            chkaddself.Checked = proxy[19] == "add self";

            if (bMyAccount)
            {
                txtusername2.Text = pp.un;
                txtpassword2.Text = pp.pw;
                // The box is ticked only when a login was saved before.
                chksavelogin.Checked = !pp.emptyunpass;
                btnsave.Text = "Save";
            }
            else
            {
                // The new account's login is always saved.
                Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
                txtusername2.Text = main.subusername;
                txtpassword2.Text = main.subpassword;
                // createAccount takes the login from Main_Form, not from these boxes, so they are
                // only shown.
                txtusername2.Enabled = txtpassword2.Enabled = chksavelogin.Enabled = false;
            }
        }

        /// <summary>
        /// The text box of each settings slot edited here as text; null where the slot is not one.
        /// </summary>
        private TextBox[] SettingBoxes()
        {
            // Each position must match its proxy slot. Slots 10-13 and 19 are outside this array
            // and are saved back as they were loaded.
            return new TextBox[] { txthost, txtport, txtproxyuser, txtproxypassword, txtdomain, txtletterhead, null, null, null, txtfolder,
                null, null, null, null, txtaltatechost, txtaltatecport, txtaltatecuser, txtaltatecpassword, txtaltatecdomain };
        }

        /// <summary>
        /// Writes the login and the settings array through the details file of the print preview,
        /// which uses these settings from now on.
        /// </summary>
        public void SaveDetails(string u, string p)
        {
            pp.proxy = proxy;
            pp.SaveDetails(u, p);
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            TextBox[] boxes = SettingBoxes();
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i] != null)
                {
                    proxy[i] = boxes[i].Text;
                }
            }
            proxy[6] = cmbpostage.Text;
            proxy[7] = cmbcolour.Text;
            proxy[8] = cmbmailtype.Text;
            // Load ticks the box only for the exact text "add self".
            proxy[19] = chkaddself.Checked ? "add self" : "";

            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            string username = txtusername2.Text;
            string password = txtpassword2.Text;
            if (!bMyAccount)
            {
                if (pp.rennovioExtra.createAccount(main.subusername, main.subpassword, main.subfirstname, main.sublastname, main.subtelephone, main.subemailaddress,
                    main.subcompanyname, main.subaddress, main.subaddress2, main.subaddress3, main.subtown, main.subcounty, main.subpostcode, main.subcountry,
                    main.subbillingMethod, main.subheardabout))
                {
                    // The details are written before ReadDetails is called.
                    SaveDetails(main.subusername, main.subpassword);
                    pp.ReadDetails();
                    MyBox.Show("Your account has been created.", "Account Created", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, SystemModal, this);
                    main.Close();
                }
                else
                {
                    // On failure nothing is saved, and pp.proxy keeps its old array.
                    MyBox.Show("There was an error when creating your account: " + (pp.rennovioExtra.m_ErrorMessage.Length > 0 ? pp.rennovioExtra.m_ErrorMessage : "Unknown error"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, SystemModal, this);
                }
                // Account creation ends here and skips the My Account save below.
                return;
            }

            // An unticked box saves an empty login, but the typed login is still used for
            // authenticatePlus.
            emptyusernamepassword = !chksavelogin.Checked;
            if (emptyusernamepassword)
            {
                SaveDetails("", "");
            }
            else
            {
                SaveDetails(username, password);
            }

            // amend_account_Load reads the account fields authenticatePlus fills.
            if (pp.rennovioExtra.authenticatePlus(username, password))
            {
                amend_account frm = new amend_account(username, password);
                // WinForms refuses to add a top-level form to a control's Controls, so TopLevel
                // must be false first.
                frm.TopLevel = false;
                frm.Visible = true;
                main.pnlmain.Controls.Add(frm);
                frm.BringToFront();
                frm.pnl_payment_info.Visible = true;
            }
            else
            {
                // The settings were saved above even when this fails.
                MyBox.Show("Your settings have been saved, but your account details could not be read: " + (pp.rennovioExtra.m_ErrorMessage.Length > 0 ? pp.rennovioExtra.m_ErrorMessage : "Unknown error"), "My Account", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
            }
        }
    }
}
