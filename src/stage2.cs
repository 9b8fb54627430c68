/*
 * Collects billing details for a new account, then passes them to the main form and opens the next
 * step. On load it fills the payment combo, builds name-to-id maps for countries and counties from
 * lists taken from the open Print_preview form, and disables the company field for single-person
 * accounts. Each field's Leave handler sets a tick or cross icon beside that field. The Next Step
 * click repeats those checks in screen order and stops at the first failure with a prompt and
 * focus. When all checks pass, it copies the values, the mapped ids and a billing code into fields
 * of the open Main_Form and embeds a new stage3 form in its main panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace ZalvaRo
{
    public partial class stage2 : Form
    {
        /// <summary>
        /// Cast to MessageBoxOptions from a raw value that is not one of the enum's named members,
        /// and passed to MyBox.Show by every validation prompt in the click handler.
        /// </summary>
        private const MessageBoxOptions SystemModal = (MessageBoxOptions)0x1000;

        /// <summary>
        /// Both maps go from display name to id string. The names become combo items, and the ids
        /// are converted to int on submit. A duplicate name in a source list makes Add throw
        /// ArgumentException during Load.
        /// </summary>
        Dictionary<string, string> countriesWithValues = new Dictionary<string, string>();
        Dictionary<string, string> countiesWithValues = new Dictionary<string, string>();

        /// <summary>
        /// Compared with "Person (single individual)" in Load, in the click handler and in the
        /// company check. That value makes the company name optional and disables its field.
        /// </summary>
        string strAccountType = "";
        MyMessageBox MyBox = new MyMessageBox();
        /// <summary>
        /// Load reads strAccountType, so it must be set here. The Load event only fires later, when
        /// the form is shown, so setting it after InitializeComponent is early enough.
        /// </summary>
        public stage2(string accountType)
        {

            InitializeComponent();
            strAccountType = accountType;
        }



        private void stage2_Load(object sender, EventArgs e)
        {

            cmbpayment_method.Items.Add("Pay As You Post");
            cmbpayment_method.Items.Add("Top Up Account");

            // Print_preview must already be open. Otherwise pp is null and the next line throws
            // NullReferenceException.
            Print_preview pp = (Print_preview)Application.OpenForms["Print_preview"];

            String[] countries = pp.rennovioExtra.getCountryList();

            String itemId;
            String itemName;
            int index = 0;
            foreach (String c in countries)
            {
                // Each entry has the form "id^name" and is split at the last caret, so "12^Name"
                // gives the id "12" and the name "Name". An entry with no caret gives an index of
                // -1, and Substring then throws.
                index = c.LastIndexOf('^');
                itemId = c.Substring(0, index);
                itemName = c.Substring(index + 1);

                countriesWithValues.Add(itemName, itemId);
            }

            foreach (KeyValuePair<String, String> item in countriesWithValues)
            {
                cmbCountry.Items.Add(item.Key);
            }

            // Both combos are DropDownList, so setting Text selects a matching item if the list
            // has one, rather than entering free text.
            cmbCountry.Text = "United Kingdom";


            String[] counties = pp.rennovioExtra.getCountyList();

            foreach (String c in counties)
            {
                index = c.LastIndexOf('^');
                itemId = c.Substring(0, index);
                itemName = c.Substring(index + 1);

                countiesWithValues.Add(itemName, itemId);
            }

            foreach (KeyValuePair<String, String> item in countiesWithValues)
            {
                cmbCounty.Items.Add(item.Key);
            }
            // With empty text no county is selected, so the county check fails until the user
            // picks one.
            cmbCounty.Text = "";

            // For a single person the company field is greyed and disabled, and its label drops
            // the asterisk that marks required fields.
            if (strAccountType == "Person (single individual)")
            {
                //Text for company name field
                txtcompany_name.Enabled = false;
                lblcompany_name.Text = "Company Name";
                pctcompany_namebg.Image = ZalvaRo.Properties.Resources.text_box_bg_gray;
                txtcompany_name.BackColor = Color.FromArgb(211, 211, 211);
            }
            else
            {
                txtcompany_name.Enabled = true;
            }

        }


        /// <summary>
        /// Checks run top to bottom. Fields that pass before the first failure get a tick, the
        /// failing field gets a cross, a prompt and focus, and the method returns without saving
        /// anything.
        /// </summary>
        private void btnnext_step2_Click(object sender, EventArgs e)
        {

            if (txtfirst_name.TextLength > 0) { pctfirst_name_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pctfirst_name_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please enter your first name.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtfirst_name.Focus();
                return;
            }

            if (txtlast_name.TextLength > 0) { pctlast_name_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pctlast_name_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please enter your surname.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtlast_name.Focus();
                return;
            }
            // Single-person accounts skip the company check, matching the disabled field set up in
            // Load.
            if (strAccountType != "Person (single individual)")
            {
                if (txtcompany_name.TextLength > 0) { pctcompany_name_status.Image = ZalvaRo.Properties.Resources.confirmed; }
                else
                {
                    pctcompany_name_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                    MyBox.Show("Please enter your company name.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                    txtcompany_name.Focus();
                    return;
                }
            }

            if (txtaddress.TextLength > 0) { pctaddress_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pctaddress_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please enter the first line of your address.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtaddress.Focus();
                return;
            }

            if (txttown.TextLength > 0) { pcttown_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pcttown_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please enter your town / city.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                txttown.Focus();
                return;
            }

            // Because cmbCounty is a DropDownList, its Text is non-empty only when an item is
            // selected.
            if (cmbCounty.Text.Length > 0) { pctcounty_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pctcounty_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please select your county.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                cmbCounty.Focus();
                return;
            }

            string postcode = txtpostcode.Text;
            // Matches a UK-style postcode with any number of spaces (including none) before the
            // last digit-and-two-letters part, in either case. For example "AB1 2DE" and "ab12de"
            // both match, while "AB1 2CE" fails because C is outside the final letter class.
            Regex ReValidPostCodeString = new Regex(@"^(([gG][iI][rR] {0,}0[aA]{2})|((([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y]?[0-9][0-9]?)|(([a-pr-uwyzA-PR-UWYZ][0-9][a-hjkstuwA-HJKSTUW])|([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y][0-9][abehmnprv-yABEHMNPRV-Y]))) {0,}[0-9][abd-hjlnp-uw-zABD-HJLNP-UW-Z]{2}))$");
            if (ReValidPostCodeString.IsMatch(postcode)) { pctpostcode_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pctpostcode_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please enter a valid postcode.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtpostcode.Focus();
                return;
            }

            // SelectedItem stays null until the user picks one of the items added in Load.
            if (cmbpayment_method.SelectedItem != null) { pctpayment_method_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else
            {
                pctpayment_method_status.Image = ZalvaRo.Properties.Resources.not_confirmed;
                MyBox.Show("Please select a method of payment.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, SystemModal, this);
                cmbpayment_method.Focus();
                return;
            }

            // Main_Form must be open, or the assignments below throw NullReferenceException.
            Main_Form mf = (Main_Form)Application.OpenForms["Main_Form"];

            mf.subfirstname = txtfirst_name.Text;
            mf.sublastname = txtlast_name.Text;
            mf.subcompanyname = txtcompany_name.Text;
            mf.subaddress = txtaddress.Text;
            mf.subaddress2 = txtaddress2.Text;
            mf.subaddress3 = txtaddress3.Text;
            mf.subtown = txttown.Text;
            // If no county is selected, the name is not in the map, or the id is not an integer,
            // the exception is swallowed and subcounty keeps its previous value. Country is not
            // checked above, so it relies on the same fallback.
            try
            {
                String county = (String)cmbCounty.SelectedItem;
                mf.subcounty = Convert.ToInt32(countiesWithValues[county]);
            }
            catch
            {
            }
            try
            {
                String country = (String)cmbCountry.SelectedItem;
                mf.subcountry = Convert.ToInt32(countriesWithValues[country]);
            }
            catch
            {
            }
            // The postcode is stored uppercased, so "ab1 2de" becomes "AB1 2DE".
            mf.subpostcode = "" + txtpostcode.Text.ToUpper();
            // The billing codes are 2 for Top Up and 3 for Pay As You Post. Any other text leaves
            // subbillingMethod unchanged.
            if (cmbpayment_method.Text == "Top Up Account")
            {
                mf.subbillingMethod=2;
            }
            else if (cmbpayment_method.Text == "Pay As You Post")
            {
                mf.subbillingMethod=3;
            }
            // The form hides itself and the next step is shown inside Main_Form's panel.
            this.Visible = false;

            mf.picture_stage3();
            stage3 frm = new stage3();
            // TopLevel must be false before the form is added to pnlmain.Controls, because
            // WinForms rejects a top-level control as a child.
            frm.TopLevel = false;
            frm.Visible = true;
            mf.pnlmain.Controls.Add(frm);
            frm.BringToFront();
            frm.pnlsettings.Visible = true;
            frm.txthost.Focus();

        }

        /// <summary>
        /// The Leave handlers repeat one field's click-time check at a time. They only update the
        /// icon and never show a prompt.
        /// </summary>
        private void validate_first_name(object sender, EventArgs e)
        {
            if (txtfirst_name.TextLength > 0) { pctfirst_name_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctfirst_name_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
        }
        private void verify_last_name(object sender, EventArgs e)
        {
            if (txtlast_name.TextLength > 0) { pctlast_name_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctlast_name_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
        }
        /// <summary>
        /// For single-person accounts this does nothing, so the status icon stays blank.
        /// </summary>
        private void validate_company_name(object sender, EventArgs e)
        {
            if (strAccountType != "Person (single individual)")
            {
                if (txtcompany_name.TextLength > 0) { pctcompany_name_status.Image = ZalvaRo.Properties.Resources.confirmed; }
                else { pctcompany_name_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
            }
        }
        private void validate_address(object sender, EventArgs e)
        {
            if (txtaddress.TextLength > 0) { pctaddress_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctaddress_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
        }
        private void validate_town(object sender, EventArgs e)
        {
            if (txttown.TextLength > 0) { pcttown_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pcttown_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
        }
        private void validate_county(object sender, EventArgs e)
        {

            if (cmbCounty.Text.Length > 0) { pctcounty_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctcounty_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }

        }
        /// <summary>
        /// Unlike the other handlers, empty country text clears the icon to null instead of showing
        /// a cross.
        /// </summary>
        private void validate_country(object sender, EventArgs e)
        {
            if (cmbCountry.Text.Length > 0) { pctcountry_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctcountry_status.Image = null; }
        }
        private void validate_postcode(object sender, EventArgs e)
        {
            string postcode = txtpostcode.Text;
            // Same pattern as in the click handler. Any change to it must be made in both places,
            // or the icon and the submit result will disagree.
            Regex ReValidPostCodeString = new Regex(@"^(([gG][iI][rR] {0,}0[aA]{2})|((([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y]?[0-9][0-9]?)|(([a-pr-uwyzA-PR-UWYZ][0-9][a-hjkstuwA-HJKSTUW])|([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y][0-9][abehmnprv-yABEHMNPRV-Y]))) {0,}[0-9][abd-hjlnp-uw-zABD-HJLNP-UW-Z]{2}))$");
            if (ReValidPostCodeString.IsMatch(postcode)) { pctpostcode_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctpostcode_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
        }
        private void validate_payment_method(object sender, EventArgs e)
        {
            if (cmbpayment_method.SelectedItem != null) { pctpayment_method_status.Image = ZalvaRo.Properties.Resources.confirmed; }
            else { pctpayment_method_status.Image = ZalvaRo.Properties.Resources.not_confirmed; }
        }


        /// <summary>
        /// Shows a hint in Main_Form's status area while the pointer is over the combo. MouseLeave
        /// clears it with an empty message.
        /// </summary>
        private void cmbpayment_method_MouseEnter(object sender, EventArgs e)
        {
            Main_Form mf = (Main_Form)Application.OpenForms["Main_Form"];
            mf.set_status_message("Select the type of payment method you would like to use", false);
        }

        private void cmbpayment_method_MouseLeave(object sender, EventArgs e)
        {
            Main_Form mf = (Main_Form)Application.OpenForms["Main_Form"];
            mf.set_status_message("", true);
        }

        private void cmbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {

        }



    }
}
