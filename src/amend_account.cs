/*
 * Lets a user edit account holder details and optionally change the password, then writes the
 * result to another open form and to the account store. On Load it fills the county and country
 * drop-downs from '^'-separated lists and copies the stored values from
 * print_preview.rennovioExtra into the controls. It then runs each field validator so the status
 * icons match the stored data from the start. Each validate_* handler only swaps a tick or cross
 * image and is also wired to its control's Leave event. btnupdate_Click repeats the same checks
 * itself and stops at the first failing field with a message; only then does it write anything.
 * Saving needs the Print_preview, Main_Form and stage3 forms open, for the stored record and
 * updateAccount, the hover hints, and the address text and saved login details.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing.Printing;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace ZalvaRo
{
	public class amend_account : System.Windows.Forms.Form
	{
		private Panel panel1;
		internal TextBox txtpostcode;
		private PictureBox pctpostcode_status;
		internal Label lblpostcode;
		private PictureBox pctpostcodebg;
		private PictureBox pctcountry_status;
		internal Label lblcountry;
		private PictureBox pctcountrybg;
		private PictureBox pctcounty_status;
		internal Panel pnl_payment_info;
		internal Label lblcounty;
		private PictureBox pctcountybg;
		internal TextBox txttown;
		private PictureBox pcttown_status;
		internal Label lbltown;
		private PictureBox pcttownbg;
		internal TextBox txtaddress;
		private PictureBox pctaddress_status;
		internal Label lbladdress;
		private PictureBox pctaddressbg;
		internal TextBox txtcompany_name;
		private PictureBox pctcompany_name_status;
		internal Label lblcompany_name;
		private PictureBox pctcompany_namebg;
		internal TextBox txtlast_name;
		private PictureBox pctlast_name_status;
		internal Label lbllast_name;
		private PictureBox pctlast_namebg;
		internal Button btnupdate;
		internal TextBox txtfirst_name;
		private PictureBox pctfirst_name_status;
		internal Label lblfirst_name;
		internal Label lblupddate_account2;
		private PictureBox pctfirst_namebg;
		private PictureBox pcttelephone_status;
		private PictureBox pctemail_status;
		internal TextBox txttelephone;
		internal Label lbltelephone;
		internal TextBox txtemail_address;
		internal Label lblemail_address;
		private PictureBox pctemail_addressbg;
		private PictureBox pcttelephone_numberbg;
		internal Label lblaccount_information;
		internal Label lblpassword_details;
		private PictureBox pctaccount_type_status;
		internal ComboBox cmbaccount_type;
		internal Label lblaccount_type;
		private PictureBox pctaccount_typebg;
		internal Button btncancel;
		private Panel pnlchange_password;
		private CheckBox chkchange_password;
		internal TextBox txtusername;
		internal Label lblusername;
		private PictureBox pctusername_bg;
		private PictureBox pctexisting_password_status;
		internal Label lblexisting_password;
		internal TextBox txtexisting_password;
		private PictureBox pctexisting_passwordbg;
		internal Label lblchange_password;
		private PictureBox pctnew_password_status;
		private PictureBox pctconfirm_new_password_status;
		internal Label lblconfirm_new_password;
		internal TextBox txtconfirm_new_password;
		internal Label lbl_new_password;
		internal TextBox txtnew_password;
		private PictureBox pctnew_passwordbg;
		private PictureBox pctconfirm_new_passwordbg;
		private ComboBox cmbCounty;
		private ComboBox cmbCountry;

		public bool chkChangePassword = false;
		/// <summary>
		/// Existing password passed to the constructor; the existing-password box must equal it
		/// exactly, and it is the password sent back on save whenever no valid new one replaces it.
		/// </summary>
		private string strExPassword;		
		/// <summary>
		/// Username from the constructor, shown in the disabled txtusername box; btnupdate_Click
		/// refuses to save if that box is empty.
		/// </summary>
		private string struserName = "";
        /// <summary>
        /// Country display name mapped to its id kept as text, filled in Load; names are the keys,
        /// so two list entries with the same name make Dictionary.Add throw, and the id is only
        /// parsed to an int when saving.
        /// </summary>
        private Dictionary<string, string> countriesWithValues = new Dictionary<string, string>();
        /// <summary>
        /// Same shape as the country map, for counties.
        /// </summary>
        private Dictionary<string, string> countiesWithValues = new Dictionary<string, string>();

        /// <summary>
        /// Both lookups run when the field initialisers run, before the constructor body. The
        /// "Print_preview" and "Main_Form" forms must already be open, or these stay null and Load
        /// or the status handlers throw.
        /// </summary>
        private Print_preview print_preview = (Print_preview)Application.OpenForms["Print_preview"];
        private Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
		private MyMessageBox MyBox = new MyMessageBox();

		/// <summary>
		/// Passed as the options argument of every MyBox.Show call on this form.
		/// </summary>
		private const MessageBoxOptions MyBoxOptions = (MessageBoxOptions)4096;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stores both arguments before InitializeComponent, so they are in place before Load
		/// copies the username into txtusername.
		/// </summary>
		public amend_account(string username, string expassword)
		{
			//calls method and sets variable 
			struserName = username;
			strExPassword = expassword;			
			InitializeComponent();
		}
		/// <summary>
		/// method to close form
		/// </summary>
		private void btncancel_Click(object sender, System.EventArgs e)
		{
			// Closes without saving; nothing is written until btnupdate_Click gets past every
			// check.
			Close();
		}
		/// <summary>
		/// Load of the amend account details form
		/// </summary>
		private void amend_account_Load(object sender, System.EventArgs e)
		{
			string strId; string strName;
			int intSplitPos = 0;

			//sets username textbox with username
			txtusername.Text = struserName;
            
			//adds account types to the combobox
			cmbaccount_type.Items.Add("Pay As You Post");
			cmbaccount_type.Items.Add("Top Up Account");

			// Get the counties and countries lists.
            foreach (string stritem in print_preview.rennovioExtra.getCountyList())
            {
                //split the string to get name and value in seperate variables
                intSplitPos = stritem.LastIndexOf('^');
                // The split uses the last '^', so for an entry like "12^Kent" the id is "12" and
                // the name "Kent", and any earlier '^' stays in the id. An entry with no '^' gives
                // -1 from LastIndexOf and Substring throws.
                strId = stritem.Substring(0, intSplitPos);
                strName = stritem.Substring(intSplitPos + 1);
                countiesWithValues.Add(strName, strId);
            }


            // Combo items are the map's keys in the dictionary's enumeration order; selection
            // works by name, and the id is looked up again from the name at save time.
            foreach (KeyValuePair<string, string> countyItem in countiesWithValues)
            {
                cmbCounty.Items.Add(countyItem.Key);
            }

            foreach (string stritem in print_preview.rennovioExtra.getCountryList())
            {
                //split the string to get name and value in seperate variables
                intSplitPos = stritem.LastIndexOf('^');
                strId = stritem.Substring(0, intSplitPos);
                strName = stritem.Substring(intSplitPos + 1);
                // Same split as for counties; a repeated country name throws here.
                countriesWithValues.Add(strName,strId);
            }

            foreach (KeyValuePair<string, string> countryItem in countriesWithValues)
            {
                cmbCountry.Items.Add(countryItem.Key);
            }

            //sets the values of accounts fields with values retrieved from the database
            //and validates them
            txtfirst_name.Text = print_preview.rennovioExtra.firstName;
            // Each stored value is written first and its validator called straight after, passing
            // the control as sender and Load's EventArgs, so the status icon reflects the stored
            // data before the user touches anything.
            validate_first_name(txtfirst_name, e);
            txtlast_name.Text = print_preview.rennovioExtra.LastName;
            validate_last_name(txtlast_name, e);
            txtemail_address.Text = print_preview.rennovioExtra.emailAddress;
            validate_email_address(txtemail_address, e);
            // The second and third address lines are filled but never validated; they have no
            // status icon.
            txtaddress2.Text = print_preview.rennovioExtra.address2;
            txtaddress3.Text = print_preview.rennovioExtra.address3;
            txttelephone.Text = print_preview.rennovioExtra.telephone;
            validate_telephone_number(txttelephone, e);

            //code dealing with companyname and making it visibale or not
            if (print_preview.rennovioExtra.companyName != "")
            {
                // A stored company name makes the field required at save time; with none, the else
                // branch greys and disables the box and drops the asterisk from the label, and
                // btnupdate_Click skips the company check because it tests the stored name, not
                // the box.
                txtcompany_name.Text = print_preview.rennovioExtra.companyName;
                validate_company_name(txtcompany_name, e);
            }
            else
            {
                txtcompany_name.Enabled = false;
                lblcompany_name.Text = "Company Name";
                pctcompany_namebg.Image = ZalvaRo.Properties.Resources.text_box_bg_gray;
                txtcompany_name.BackColor = Color.FromArgb(211, 211, 211);
            }
            
            txtaddress.Text = print_preview.rennovioExtra.address1;
            validate_address(txtaddress, e);
            txttown.Text = print_preview.rennovioExtra.townCity;
            validate_town(txttown, e);

            // find county in list and set textbox appropriately.
            if (print_preview.rennovioExtra.county>0)            
            {

                // The stored county is an int id while the map values are strings, so it is turned
                // into text to compare; county 12 matches the entry whose value is "12". Setting
                // Text on the drop-down list selects the item with that name; with no match or an
                // id of 0 or less nothing is selected and validate_county shows no icon.
                string countyID = Convert.ToString(print_preview.rennovioExtra.county);

                foreach (KeyValuePair<string, string> countyItem in countiesWithValues)
                {
                    if (countyItem.Value == countyID)
                    {
                        cmbCounty.Text = countyItem.Key;
                        break;
                    }
                }
            }
            validate_county(cmbCounty, e);


            // find country in list and set textbox appropriately.
            if (print_preview.rennovioExtra.country > 0)
            {
                string countryID = Convert.ToString(print_preview.rennovioExtra.country);

                foreach (KeyValuePair<string, string> countryItem in countriesWithValues)
                {
                    if (countryItem.Value == countryID)
                    {
                        cmbCountry.Text = countryItem.Key;
                        break;
                    }
                }
            }
            else
            {
                // With no stored country the name "United Kingdom" is set, which selects an item
                // only if the country list holds that exact name.
                cmbCountry.Text = "United Kingdom";
            }

            validate_country(cmbCountry, e);

            txtpostcode.Text = print_preview.rennovioExtra.postcode;
            validate_postcode(txtpostcode, e);

			//account type includes two other move features, set it to what it was stored as in database
            switch (print_preview.rennovioExtra.billingMethod)
			{
				// Billing methods 1 and 4 are invoice types not in the base list: the list is cut
				// down to just that invoice entry, so the user cannot switch to or from it.
				// Methods 2 and 3 select one of the two base items. Any other value leaves nothing
				// selected and the account-type icon shows a cross.
				case 1:
					cmbaccount_type.Items.Add("21-day invoice");
                    cmbaccount_type.Items.Remove("Top Up Account");
                    cmbaccount_type.Items.Remove("Pay As You Post");
					cmbaccount_type.Text = "21-day invoice";
					break;
				case 2:
					cmbaccount_type.Text = "Top Up Account";
					cmbaccount_type.Enabled = true;
					break;
				case 3:
					cmbaccount_type.Text = "Pay As You Post";
					cmbaccount_type.Enabled = true;
					break;
				case 4:
					cmbaccount_type.Items.Add("7-day invoice");
                    cmbaccount_type.Items.Remove("Top Up Account");
                    cmbaccount_type.Items.Remove("Pay As You Post");
					cmbaccount_type.Text = "7-day invoice";
					break;
			}
			validate_account_type(cmbaccount_type, e);

            // Disable address boxes if the user status is NOT approved
            if (print_preview.rennovioExtra.userStatusID != 3 && print_preview.rennovioExtra.userStatusID != 7)
            {
                // User status ids other than 3 and 7 lock the address: the boxes are disabled and
                // each drop-down is rebuilt with only its current text as an item, so the shown
                // value cannot change. Name, email, telephone and password stay editable.
                txtcompany_name.Enabled = false;
                txtaddress.Enabled = false;
                txtaddress2.Enabled = false;
                txtaddress3.Enabled = false;
                txttown.Enabled = false;

                string strCounty = cmbCounty.Text;
                cmbCounty.Items.Clear();
                // A one-entry dictionary keyed by the current county text; if no county was
                // selected that key is the empty string, which then becomes the single item.
                Dictionary<string, string> address_county = new Dictionary<string, string>();
                address_county.Add(strCounty, print_preview.rennovioExtra.county.ToString());

                foreach (KeyValuePair<string, string> county in address_county)
                {
                    cmbCounty.Items.Add(county.Key);
                }

                cmbCounty.Text = strCounty;

                string strCountry = cmbCountry.Text;
                cmbCountry.Items.Clear();
                Dictionary<string, string> address_country = new Dictionary<string, string>();
                address_country.Add(strCountry, print_preview.rennovioExtra.country.ToString());

                foreach (KeyValuePair<string, string> country in address_country)
                {
                    cmbCountry.Items.Add(country.Key);
                }

                cmbCountry.Text = strCountry;

                // The account type list is cut to the current choice in the same way, so a locked
                // account keeps its billing type.
                string strAccountType = cmbaccount_type.Text;
                cmbaccount_type.Items.Clear();
                cmbaccount_type.Items.Add(strAccountType);
                cmbaccount_type.Text = strAccountType;

                txtpostcode.Enabled = false;
            }

			//sets focus control
			chkchange_password.Focus();
		}	

		/// <summary>
		/// Validates existing password field			
		/// </summary>
		private void validate_existing_password(object sender, System.EventArgs e)			
		{			
			// The box gets a tick only when its text both meets the password rule and equals the
			// stored password; a stored password that itself fails the rule always shows a cross,
			// even when typed correctly.
			string strExPw; string strRegex;			
			strExPw = txtexisting_password.Text;				
			// The lookaheads require at least 8 characters, a digit, a lowercase and an uppercase
			// letter anywhere in the text: "Passw0rd" passes, "password1" fails for lack of an
			// uppercase letter.
			strRegex = "^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$";				
			Regex pw = new Regex(strRegex);							
			if (pw.IsMatch(strExPw))
			{
				if (strExPw == strExPassword)						
				{	
					pctexisting_password_status.Image= ZalvaRo.Properties.Resources.confirmed;							
				}			
				else
				{		
					pctexisting_password_status.Image= ZalvaRo.Properties.Resources.not_confirmed;					
				}
			}
			else
			{		
				pctexisting_password_status.Image= ZalvaRo.Properties.Resources.not_confirmed;				
										
			}
					
					
		}		
		/// <summary>
		/// Validates new password field			
		/// </summary>
		private void validate_new_password(object sender, System.EventArgs e)			
		{			
			string strNewPw; string strRegex;			
			strNewPw = txtnew_password.Text;				
			// Same rule as the existing password, checked on its own; btnupdate_Click applies it
			// again before saving.
			strRegex = "^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$";				
			Regex pw = new Regex(strRegex);							
			if (pw.IsMatch(strNewPw))
			{	
				pctnew_password_status.Image= ZalvaRo.Properties.Resources.confirmed;												
			}			
			else
			{			
				pctnew_password_status.Image= ZalvaRo.Properties.Resources.not_confirmed;					
										
			}
					
					
		}

		/// <summary>
		/// Validates confirm new password field			
		/// </summary>
		private void validate_confirm_new_password(object sender, System.EventArgs e)			
		{			
			
			// Plain equality: two empty boxes count as a match and get a tick.
			if (txtnew_password.Text == txtconfirm_new_password.Text)
			{	
				pctconfirm_new_password_status.Image= ZalvaRo.Properties.Resources.confirmed;												
			}			
			else
			{			
				pctconfirm_new_password_status.Image= ZalvaRo.Properties.Resources.not_confirmed;					
										
			}					
					
		}

		/// <summary>		
		/// Method that checks to see if the check box is checked then sets 		
		/// the enabled property of the panel to true		
		/// </summary>		
		private void chkchange_password_CheckedChanged(object sender, System.EventArgs e)		
		{			
			// Disabling the panel also disables every control inside it. Unchecking clears all
			// three boxes and their icons, so re-checking starts from empty.
			if(chkchange_password.Checked == true)
			{				
				pnlchange_password.Enabled = true;					
				txtexisting_password.Focus();	
			}			
			else
			{				
				pnlchange_password.Enabled = false;					
				txtexisting_password.Text = "";				
				txtnew_password.Text = "";				
				txtconfirm_new_password.Text = "";	
				pctexisting_password_status.Image= null;					
				pctnew_password_status.Image= null;
				pctconfirm_new_password_status.Image= null;
			}

		}
		/// <summary>
		/// Validates account type
		/// </summary>
		private void validate_account_type(object sender, System.EventArgs e)
		{
			// The combo is a drop-down list, so only items it holds can be selected; the four
			// accepted strings cover both base types and both invoice types Load may add. With no
			// selection the cross is shown.
			if (cmbaccount_type.SelectedItem != null)
			{
                string strAccType = cmbaccount_type.SelectedItem.ToString();

                if (strAccType == "Pay As You Post" || strAccType == "Top Up Account" || strAccType == "21-day invoice" || strAccType == "7-day invoice")
				{
					pctaccount_type_status.Image= ZalvaRo.Properties.Resources.confirmed;
				}
				else
				{
					pctaccount_type_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
				}
			}
			else 
			{
				pctaccount_type_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}			
		}

		/// <summary>
		/// Validates email address
		/// </summary>
		private void validate_email_address(object sender, System.EventArgs e)
		{			
			string strEmailAdress; string strRegex;
			strEmailAdress = txtemail_address.Text;	
			strRegex = "(?i)^[a-z0-9_\\+-]+(\\.[a-z0-9_\\+-]+)*@[a-z0-9-]+(\\.[a-z0-9-]+)*\\.([a-z]{2,})$";
			Regex email = new Regex(strRegex);
			if (email.IsMatch(strEmailAdress))
			{
				pctemail_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctemail_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}
		/// <summary>
		/// Validates telephone number
		/// </summary>
		private void validate_telephone_number(object sender, System.EventArgs e)
		{			
			string strTelephone; 			
			strTelephone = txttelephone.Text;	
			// Any non-empty text passes; there is no format check, so spaces alone count as
			// filled.
			if (strTelephone != "")
			{				
				pcttelephone_status.Image= ZalvaRo.Properties.Resources.confirmed;				
			}			
			else
			{
				pcttelephone_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}
		/// <summary>
		/// Validates first name
		/// </summary>
		private void validate_first_name(object sender, System.EventArgs e)
		{
			// The name, company, address and town checks only test for at least one character.
			if (txtfirst_name.TextLength > 0 )
			{
				pctfirst_name_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctfirst_name_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}
		/// <summary>
		/// Validates last name
		/// </summary>
		private void validate_last_name(object sender, System.EventArgs e)
		{
			if (txtlast_name.TextLength > 0 )
			{
				pctlast_name_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctlast_name_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}
		
		/// <summary>
		/// Validates company name
		/// </summary>
		private void validate_company_name(object sender, System.EventArgs e)
		{
			if (txtcompany_name.TextLength > 0 )
			{
				pctcompany_name_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctcompany_name_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}
		/// <summary>
		/// Validates address
		/// </summary>
		private void validate_address(object sender, System.EventArgs e)
		{
			if (txtaddress.TextLength > 0)
			{
				pctaddress_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctaddress_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}
		/// <summary>
		/// Validates town
		/// </summary>
		private void validate_town(object sender, System.EventArgs e)
		{
			if (txttown.TextLength > 0)
			{
				pcttown_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pcttown_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}

		/// <summary>
		/// Validates county
		/// </summary>
		private void validate_county(object sender, System.EventArgs e)
		{
			if (cmbCounty.Text.Length > 0)
			{
				pctcounty_status.Image = ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				// An empty county clears the icon rather than showing a cross, unlike the text
				// fields; country behaves the same.
				pctcounty_status.Image = null;
			}
		}

		/// <summary>
		/// Validates country
		/// </summary>
		private void validate_country(object sender, System.EventArgs e)
		{
			if (cmbCountry.Text.Length > 0)
			{
				pctcountry_status.Image = ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctcountry_status.Image = null;
			}
		}
		/// <summary>
		/// Validates post code
		/// </summary>
		private void validate_postcode(object sender, System.EventArgs e)
		{			
			string strpostcode; string strPostcodeRegex;			
			strpostcode = txtpostcode.Text;	
			// Accepts the special "GIR 0AA" form, or an outward part of one or two letters, a
			// digit and an optional digit or letter, then any number of spaces, a digit and two
			// letters from a restricted set; either case is allowed. Tracing "SW1A 1AA": S and W
			// fit the two letter classes, 1 the digit, A the allowed fourth character, then a
			// space, 1 and AA.
			strPostcodeRegex = "^(([gG][iI][rR] {0,}0[aA]{2})|((([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y]?[0-9][0-9]?)|(([a-pr-uwyzA-PR-UWYZ][0-9][a-hjkstuwA-HJKSTUW])|([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y][0-9][abehmnprv-yABEHMNPRV-Y]))) {0,}[0-9][abd-hjlnp-uw-zABD-HJLNP-UW-Z]{2}))$";
            Regex postcodeRegex = new Regex(strPostcodeRegex);     
			if (postcodeRegex.IsMatch(strpostcode))
			{
				pctpostcode_status.Image= ZalvaRo.Properties.Resources.confirmed;
			}
			else
			{
				pctpostcode_status.Image= ZalvaRo.Properties.Resources.not_confirmed;
			}
		}

		/// <summary>
		/// Method that updates all info for the account and saves it in the database	
		/// </summary>
		private void btnupdate_Click(object sender, System.EventArgs e)
		{
			string strUserName = txtusername.Text;
			// Starts as the existing password and is replaced only by a new password that meets
			// the rule; this is the value updateAccount receives.
			string strPassword = strExPassword;
			int intCountyId = 0;
			int intCountryId = 0;
			int intBillingMethodId = 0;

			// null user name
			if (txtusername.TextLength < 1 )
			{
				// An empty username box blocks saving entirely; the box is disabled, so it holds
				// whatever username the constructor received.
				MyBox.Show("No value for username found, please cancel and re-try the update account process.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
			}
			else
			{
				//if change password checkbox is checked
				if (chkchange_password.Checked == true)
				{
					//validation for existing password					
					if (txtexisting_password.Text != strExPassword)
					{
						// The icon is refreshed before the message so the cross shows beside the
						// field that failed.
						validate_existing_password(txtexisting_password, e);
						MyBox.Show("Please ensure you have entered the correct password for the existing password.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
                        return;
					}
					else
					{
						//validation for new password					
						string strNewPw; string strRegex;					
						strNewPw = txtnew_password.Text;			
						strRegex = "^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$";
						Regex pw = new Regex(strRegex);					
						if (pw.IsMatch(strNewPw))								
						{
							strPassword = txtnew_password.Text;
						}				
						else
						{							
							validate_new_password(txtnew_password, e);
							MyBox.Show("Please ensure that your new password conforms with password formatting rules.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);								
							return;
						}
						//validation for confirm new password					
						if (txtconfirm_new_password.Text != txtnew_password.Text)							
						{							
							// Tested after the rule, so a weak new password is reported first even
							// if the confirmation also differs.
							MyBox.Show("Please ensure that your confirmation of new password matches new password.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);								
							return;
						}
					}
				}
			
				//account type validations
				if (cmbaccount_type.SelectedItem == null)
				{
					validate_account_type(cmbaccount_type, e);
					// No selection, which Load leaves when the stored billing method is not 1 to
					// 4, stops the save here.
					MyBox.Show("Please ensure that you have selected an account type.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
				}
				else
				{				
					//strings to get account type
					if (cmbaccount_type.Text == "Top Up Account")
					{
						// Only the two base types map to fixed ids, 2 and 3; an invoice type,
						// which Load makes the sole item, keeps the stored billing method id.
						intBillingMethodId = 2;
					}
					else if (cmbaccount_type.Text == "Pay As You Post")
					{
						intBillingMethodId = 3;
					}
					else
					{
						// Unchanged so re-insert current billing method
						intBillingMethodId = print_preview.rennovioExtra.billingMethod;
					}

					//validations for email, telephone number, first name, surname, company name
					//and address lines
					string strEmailAdress; string strRegex;
					strEmailAdress = txtemail_address.Text;	
					strRegex = "(?i)^[a-z0-9_\\+-]+(\\.[a-z0-9_\\+-]+)*@[a-z0-9-]+(\\.[a-z0-9-]+)*\\.([a-z]{2,})$";
					Regex email = new Regex(strRegex);
					// Same pattern as validate_email_address, run again here rather than reading
					// the icon, since the icon only changes when focus leaves the box.
					if (email.IsMatch(strEmailAdress))
					{}
					else
					{
						 validate_email_address(txtemail_address, e);
						 MyBox.Show("Please ensure that you have entered a valid email address.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
						 return;
					}

					string strTelephone; 			
					strTelephone = txttelephone.Text;	
					// Telephone, first name and last name form one if/else chain: a failure shows
					// its message, and the remaining checks and the save, all in the final else,
					// are skipped.
					if (strTelephone == "")
					{									
						 validate_telephone_number(txttelephone, e);
						 MyBox.Show("Please ensure that you have entered a telephone number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
					}
					else if (txtfirst_name.TextLength < 1)
					{
						validate_first_name(txtfirst_name, e);
						MyBox.Show("Please ensure that you have entered a first name.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
					}
					else if (txtlast_name.TextLength < 1)
					{
						validate_last_name(txtlast_name, e);
						MyBox.Show("Please ensure that you have entered a last name.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
					}					
					else
					{
						// The requirement follows the stored company name, not the box, so
						// accounts loaded without one are never asked for it.
						if (print_preview.rennovioExtra.companyName != "")
						{
							if (txtcompany_name.TextLength < 1)
							{
								validate_company_name(txtcompany_name, e);
								MyBox.Show("Please ensure that you have entered a company name.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
								return;
							}
						}						
						if (txtaddress.TextLength < 1)
						{
							validate_address(txtaddress, e);
							MyBox.Show("Please ensure that you have entered the first line of the address.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							return;
						}
						else if (txttown.TextLength < 1)
						{
							validate_town(txttown, e);
							MyBox.Show("Please ensure that you have entered the town / city.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							return;
						}
						else if (cmbCounty.SelectedItem == null)
						{
                            // SelectedItem rather than Text is tested because only a picked list
                            // item has an id in the county map.
                            validate_county(cmbCounty, e);
                            MyBox.Show("Please ensure that you have entered the county.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							return;
						}

                        // Finds the id for the chosen name; if the stored id text cannot be
                        // converted by Convert.ToInt32 the exception is caught and the id stays 0.
                        try
                        {
                            foreach (KeyValuePair<string, string> kvp in countiesWithValues)
                            {
                                if (kvp.Key == cmbCounty.Text)
                                {
                                    intCountyId = Convert.ToInt32(kvp.Value);
                                    break;
                                }
                            }
                        }
                        catch { } // just in case

						if (cmbCountry.SelectedItem == null)
						{							
							validate_country(cmbCountry, e);
                            MyBox.Show("Please ensure that you have entered the country.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							return;
						}
						// Same lookup for the country id, leaving 0 if conversion fails.
						try
                        {
                            foreach (KeyValuePair<string, string> kvp in countriesWithValues)
                            {
                                if (kvp.Key == cmbCountry.Text)
                                {
                                    intCountryId = Convert.ToInt32(kvp.Value);
                                    break;
                                }
                            }
                        }
                        catch { } // as above


						//validations for postcode and the updating of the account info						
						string strpostcode; string strPostcodeRegex;			
						strpostcode = txtpostcode.Text;	
						strPostcodeRegex = "^(([gG][iI][rR] {0,}0[aA]{2})|((([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y]?[0-9][0-9]?)|(([a-pr-uwyzA-PR-UWYZ][0-9][a-hjkstuwA-HJKSTUW])|([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y][0-9][abehmnprv-yABEHMNPRV-Y]))) {0,}[0-9][abd-hjlnp-uw-zABD-HJLNP-UW-Z]{2}))$";
                        Regex postcodeRegex = new Regex(strPostcodeRegex);     
				        // Same postcode pattern as validate_postcode.
				        if (postcodeRegex.IsMatch(strpostcode))
						{}
						else
						{													
							validate_postcode(txtpostcode, e);
                            MyBox.Show("Please ensure that you have entered a valid postcode.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							return;
						}	

						// The stage3 form is found by name among the open forms; its proxy array,
						// password box and SaveDetails are all used below.
						stage3 stage3form = (stage3)Application.OpenForms["stage3"];
                        var proxy = stage3form.proxy;
                        // add the address fields to the string array
						proxy[20] = txtfirst_name.Text + "\n" + txtlast_name.Text + "\n" + txtcompany_name.Text + "\n" + txtaddress.Text + "\n" + txtaddress2.Text + "\n" + txtaddress3.Text + "\n" + txttown.Text + "\n" + txtpostcode.Text;

						// When stage3 reports an empty username and password, its details are
						// saved blank while the chosen password is still pushed to stage3 and
						// print_preview.
						if (stage3form.emptyusernamepassword == true)
						{
							stage3form.SaveDetails("", "");
							stage3form.txtpassword2.Text = strPassword;																				
							print_preview.updatePassword(strPassword);
							print_preview.proxy = stage3form.proxy;															
						}												
						else if (chkchange_password.Checked == true)
						{														
							//validation for new password					
							string strNewPw; string strPwRegex;					
							// The earlier checks already required a checked change to have a new
							// password meeting the rule, so the first branch is the one taken. The
							// new password then goes to SaveDetails, stage3's second password box
							// and print_preview.
							strNewPw = txtnew_password.Text;			
							strPwRegex = "^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$";
							Regex pw = new Regex(strPwRegex);					
							if (pw.IsMatch(strNewPw))								
							{
								stage3form.SaveDetails(txtusername.Text, txtnew_password.Text);
								stage3form.txtpassword2.Text = strPassword;
								print_preview.updatePassword(strPassword);
								print_preview.proxy = stage3form.proxy;
							}				
							else
							{
								stage3form.SaveDetails(txtusername.Text, strExPassword);
								print_preview.proxy = stage3form.proxy;
							}
						}
						else
						{																					
							// No password change: the existing password is saved with the
							// username, and print_preview takes stage3's proxy so both hold the
							// new address.
							stage3form.SaveDetails(txtusername.Text, strExPassword);	
							print_preview.proxy = stage3form.proxy;
						}
									
						// Sends ids from the stored record plus every edited field; county and
						// country ids are 0 if no lookup matched, and strPassword is the new
						// password only when a change passed every check.
						bool blnRet = print_preview.rennovioExtra.updateAccount(print_preview.rennovioExtra.companyID, print_preview.rennovioExtra.userID,
							strUserName, strPassword, txtfirst_name.Text, txtlast_name.Text,
							txttelephone.Text, txtemail_address.Text, txtcompany_name.Text,
							txtaddress.Text, txtaddress2.Text, txtaddress3.Text,
							txttown.Text, intCountyId, txtpostcode.Text, intCountryId, intBillingMethodId);

						//displays a message box checking that info was successfully updated or displayng an error 
						if (blnRet == true)
						{	
							MyBox.Show("Account details have been successfully updated", "Update Successful", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							Close();
						}								
						else
						{							
							// The form closes after both success and failure; on failure the
							// store's own error text is shown, or "Unknown error" when that text
							// is empty.
							MyBox.Show("There was an error when updating the account details: " + (print_preview.rennovioExtra.m_ErrorMessage.Length > 0 ? print_preview.rennovioExtra.m_ErrorMessage : "Unknown error"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MyBoxOptions, this);
							Close();
						}
							
						
					}
				}
			}
		}

		private void btnupdate_MouseEnter(object sender, System.EventArgs e)
		{
			// Hover text goes to the main form's status area; the matching MouseLeave handler
			// sends an empty message to clear it.
			main.set_status_message("Update your account holder information", false);
		}

		private void btnupdate_MouseLeave(object sender, System.EventArgs e)
		{
			main.set_status_message("", true);
		}

		private void chkchange_password_MouseEnter(object sender, System.EventArgs e)
		{
			main.set_status_message("Click to enable the change of password fields", false);
		}

		private void chkchange_password_MouseLeave(object sender, System.EventArgs e)
		{
			main.set_status_message("", true);
		}

        /// <summary>
        /// These optional address-line controls have no Leave validator or status icon.
        /// </summary>
        private PictureBox pctaddress3bg;
        internal TextBox txtaddress3;
        private PictureBox pctaddress2bg;
        internal TextBox txtaddress2;


        /// <summary>
        /// Releases the designer component container when disposing, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds and lays out the controls and hooks each validated field's Leave event to its
		/// validate_* handler. It also wires the Load event, the buttons' Click and hover events
		/// and the checkbox handlers. The password panel starts disabled, so only the checkbox can
		/// enable it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(amend_account));
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtpostcode = new System.Windows.Forms.TextBox();
			this.lblpostcode = new System.Windows.Forms.Label();
			this.lblcountry = new System.Windows.Forms.Label();
			this.pnl_payment_info = new System.Windows.Forms.Panel();
			this.txtaddress3 = new System.Windows.Forms.TextBox();
			this.pctaddress3bg = new System.Windows.Forms.PictureBox();
			this.txtaddress2 = new System.Windows.Forms.TextBox();
			this.pctaddress2bg = new System.Windows.Forms.PictureBox();
			this.cmbCountry = new System.Windows.Forms.ComboBox();
			this.cmbCounty = new System.Windows.Forms.ComboBox();
			this.txtusername = new System.Windows.Forms.TextBox();
			this.lblusername = new System.Windows.Forms.Label();
			this.pctusername_bg = new System.Windows.Forms.PictureBox();
			this.pnlchange_password = new System.Windows.Forms.Panel();
			this.pctexisting_password_status = new System.Windows.Forms.PictureBox();
			this.lblexisting_password = new System.Windows.Forms.Label();
			this.txtexisting_password = new System.Windows.Forms.TextBox();
			this.pctexisting_passwordbg = new System.Windows.Forms.PictureBox();
			this.lblchange_password = new System.Windows.Forms.Label();
			this.pctnew_password_status = new System.Windows.Forms.PictureBox();
			this.pctconfirm_new_password_status = new System.Windows.Forms.PictureBox();
			this.lblconfirm_new_password = new System.Windows.Forms.Label();
			this.txtconfirm_new_password = new System.Windows.Forms.TextBox();
			this.lbl_new_password = new System.Windows.Forms.Label();
			this.txtnew_password = new System.Windows.Forms.TextBox();
			this.pctnew_passwordbg = new System.Windows.Forms.PictureBox();
			this.pctconfirm_new_passwordbg = new System.Windows.Forms.PictureBox();
			this.chkchange_password = new System.Windows.Forms.CheckBox();
			this.btncancel = new System.Windows.Forms.Button();
			this.lblaccount_information = new System.Windows.Forms.Label();
			this.lblpassword_details = new System.Windows.Forms.Label();
			this.pcttelephone_status = new System.Windows.Forms.PictureBox();
			this.pctemail_status = new System.Windows.Forms.PictureBox();
			this.pctaccount_type_status = new System.Windows.Forms.PictureBox();
			this.txttelephone = new System.Windows.Forms.TextBox();
			this.lbltelephone = new System.Windows.Forms.Label();
			this.txtemail_address = new System.Windows.Forms.TextBox();
			this.lblemail_address = new System.Windows.Forms.Label();
			this.cmbaccount_type = new System.Windows.Forms.ComboBox();
			this.lblaccount_type = new System.Windows.Forms.Label();
			this.pctaccount_typebg = new System.Windows.Forms.PictureBox();
			this.pctemail_addressbg = new System.Windows.Forms.PictureBox();
			this.pcttelephone_numberbg = new System.Windows.Forms.PictureBox();
			this.pctpostcode_status = new System.Windows.Forms.PictureBox();
			this.pctpostcodebg = new System.Windows.Forms.PictureBox();
			this.pctcountry_status = new System.Windows.Forms.PictureBox();
			this.pctcountrybg = new System.Windows.Forms.PictureBox();
			this.pctcounty_status = new System.Windows.Forms.PictureBox();
			this.lblcounty = new System.Windows.Forms.Label();
			this.pctcountybg = new System.Windows.Forms.PictureBox();
			this.txttown = new System.Windows.Forms.TextBox();
			this.pcttown_status = new System.Windows.Forms.PictureBox();
			this.lbltown = new System.Windows.Forms.Label();
			this.pcttownbg = new System.Windows.Forms.PictureBox();
			this.txtaddress = new System.Windows.Forms.TextBox();
			this.pctaddress_status = new System.Windows.Forms.PictureBox();
			this.lbladdress = new System.Windows.Forms.Label();
			this.pctaddressbg = new System.Windows.Forms.PictureBox();
			this.txtcompany_name = new System.Windows.Forms.TextBox();
			this.pctcompany_name_status = new System.Windows.Forms.PictureBox();
			this.lblcompany_name = new System.Windows.Forms.Label();
			this.pctcompany_namebg = new System.Windows.Forms.PictureBox();
			this.txtlast_name = new System.Windows.Forms.TextBox();
			this.pctlast_name_status = new System.Windows.Forms.PictureBox();
			this.lbllast_name = new System.Windows.Forms.Label();
			this.pctlast_namebg = new System.Windows.Forms.PictureBox();
			this.btnupdate = new System.Windows.Forms.Button();
			this.txtfirst_name = new System.Windows.Forms.TextBox();
			this.pctfirst_name_status = new System.Windows.Forms.PictureBox();
			this.lblfirst_name = new System.Windows.Forms.Label();
			this.lblupddate_account2 = new System.Windows.Forms.Label();
			this.pctfirst_namebg = new System.Windows.Forms.PictureBox();
			this.pnl_payment_info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctaddress3bg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaddress2bg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctusername_bg)).BeginInit();
			this.pnlchange_password.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctexisting_password_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctexisting_passwordbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctnew_password_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctconfirm_new_password_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctnew_passwordbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctconfirm_new_passwordbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttelephone_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctemail_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaccount_type_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaccount_typebg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctemail_addressbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttelephone_numberbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctpostcode_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctpostcodebg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcountry_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcountrybg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcounty_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcountybg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttown_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttownbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaddress_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaddressbg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcompany_name_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcompany_namebg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctlast_name_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctlast_namebg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctfirst_name_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctfirst_namebg)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Silver;
			this.panel1.Location = new System.Drawing.Point(367, 49);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1, 496);
			this.panel1.TabIndex = 138;
			// 
			// txtpostcode
			// 
			this.txtpostcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtpostcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtpostcode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtpostcode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtpostcode.Location = new System.Drawing.Point(410, 472);
			this.txtpostcode.Name = "txtpostcode";
			this.txtpostcode.Size = new System.Drawing.Size(173, 13);
			this.txtpostcode.TabIndex = 14;
			this.txtpostcode.Leave += new System.EventHandler(this.validate_postcode);
			// 
			// lblpostcode
			// 
			this.lblpostcode.AutoSize = true;
			this.lblpostcode.BackColor = System.Drawing.Color.Transparent;
			this.lblpostcode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblpostcode.Location = new System.Drawing.Point(403, 447);
			this.lblpostcode.Name = "lblpostcode";
			this.lblpostcode.Size = new System.Drawing.Size(87, 14);
			this.lblpostcode.TabIndex = 79;
			this.lblpostcode.Text = "Post / Zip Code *";
			// 
			// lblcountry
			// 
			this.lblcountry.AutoSize = true;
			this.lblcountry.BackColor = System.Drawing.Color.Transparent;
			this.lblcountry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcountry.Location = new System.Drawing.Point(403, 400);
			this.lblcountry.Name = "lblcountry";
			this.lblcountry.Size = new System.Drawing.Size(45, 14);
			this.lblcountry.TabIndex = 69;
			this.lblcountry.Text = "Country";
			// 
			// pnl_payment_info
			// 
			this.pnl_payment_info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.pnl_payment_info.Controls.Add(this.txtaddress3);
			this.pnl_payment_info.Controls.Add(this.pctaddress3bg);
			this.pnl_payment_info.Controls.Add(this.txtaddress2);
			this.pnl_payment_info.Controls.Add(this.pctaddress2bg);
			this.pnl_payment_info.Controls.Add(this.cmbCountry);
			this.pnl_payment_info.Controls.Add(this.cmbCounty);
			this.pnl_payment_info.Controls.Add(this.txtusername);
			this.pnl_payment_info.Controls.Add(this.lblusername);
			this.pnl_payment_info.Controls.Add(this.pctusername_bg);
			this.pnl_payment_info.Controls.Add(this.pnlchange_password);
			this.pnl_payment_info.Controls.Add(this.chkchange_password);
			this.pnl_payment_info.Controls.Add(this.btncancel);
			this.pnl_payment_info.Controls.Add(this.lblaccount_information);
			this.pnl_payment_info.Controls.Add(this.lblpassword_details);
			this.pnl_payment_info.Controls.Add(this.pcttelephone_status);
			this.pnl_payment_info.Controls.Add(this.pctemail_status);
			this.pnl_payment_info.Controls.Add(this.pctaccount_type_status);
			this.pnl_payment_info.Controls.Add(this.txttelephone);
			this.pnl_payment_info.Controls.Add(this.lbltelephone);
			this.pnl_payment_info.Controls.Add(this.txtemail_address);
			this.pnl_payment_info.Controls.Add(this.lblemail_address);
			this.pnl_payment_info.Controls.Add(this.cmbaccount_type);
			this.pnl_payment_info.Controls.Add(this.lblaccount_type);
			this.pnl_payment_info.Controls.Add(this.pctaccount_typebg);
			this.pnl_payment_info.Controls.Add(this.pctemail_addressbg);
			this.pnl_payment_info.Controls.Add(this.pcttelephone_numberbg);
			this.pnl_payment_info.Controls.Add(this.panel1);
			this.pnl_payment_info.Controls.Add(this.txtpostcode);
			this.pnl_payment_info.Controls.Add(this.pctpostcode_status);
			this.pnl_payment_info.Controls.Add(this.lblpostcode);
			this.pnl_payment_info.Controls.Add(this.pctpostcodebg);
			this.pnl_payment_info.Controls.Add(this.pctcountry_status);
			this.pnl_payment_info.Controls.Add(this.lblcountry);
			this.pnl_payment_info.Controls.Add(this.pctcountrybg);
			this.pnl_payment_info.Controls.Add(this.pctcounty_status);
			this.pnl_payment_info.Controls.Add(this.lblcounty);
			this.pnl_payment_info.Controls.Add(this.pctcountybg);
			this.pnl_payment_info.Controls.Add(this.txttown);
			this.pnl_payment_info.Controls.Add(this.pcttown_status);
			this.pnl_payment_info.Controls.Add(this.lbltown);
			this.pnl_payment_info.Controls.Add(this.pcttownbg);
			this.pnl_payment_info.Controls.Add(this.txtaddress);
			this.pnl_payment_info.Controls.Add(this.pctaddress_status);
			this.pnl_payment_info.Controls.Add(this.lbladdress);
			this.pnl_payment_info.Controls.Add(this.pctaddressbg);
			this.pnl_payment_info.Controls.Add(this.txtcompany_name);
			this.pnl_payment_info.Controls.Add(this.pctcompany_name_status);
			this.pnl_payment_info.Controls.Add(this.lblcompany_name);
			this.pnl_payment_info.Controls.Add(this.pctcompany_namebg);
			this.pnl_payment_info.Controls.Add(this.txtlast_name);
			this.pnl_payment_info.Controls.Add(this.pctlast_name_status);
			this.pnl_payment_info.Controls.Add(this.lbllast_name);
			this.pnl_payment_info.Controls.Add(this.pctlast_namebg);
			this.pnl_payment_info.Controls.Add(this.btnupdate);
			this.pnl_payment_info.Controls.Add(this.txtfirst_name);
			this.pnl_payment_info.Controls.Add(this.pctfirst_name_status);
			this.pnl_payment_info.Controls.Add(this.lblfirst_name);
			this.pnl_payment_info.Controls.Add(this.lblupddate_account2);
			this.pnl_payment_info.Controls.Add(this.pctfirst_namebg);
			this.pnl_payment_info.Location = new System.Drawing.Point(0, -1);
			this.pnl_payment_info.Name = "pnl_payment_info";
			this.pnl_payment_info.Size = new System.Drawing.Size(752, 558);
			this.pnl_payment_info.TabIndex = 24;
			this.pnl_payment_info.Visible = false;
			// 
			// txtaddress3
			// 
			this.txtaddress3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtaddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtaddress3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtaddress3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtaddress3.Location = new System.Drawing.Point(410, 279);
			this.txtaddress3.Name = "txtaddress3";
			this.txtaddress3.Size = new System.Drawing.Size(173, 13);
			this.txtaddress3.TabIndex = 177;
			// 
			// pctaddress3bg
			// 
			this.pctaddress3bg.Image = ((System.Drawing.Image)(resources.GetObject("pctaddress3bg.Image")));
			this.pctaddress3bg.Location = new System.Drawing.Point(403, 273);
			this.pctaddress3bg.Name = "pctaddress3bg";
			this.pctaddress3bg.Size = new System.Drawing.Size(187, 25);
			this.pctaddress3bg.TabIndex = 178;
			this.pctaddress3bg.TabStop = false;
			// 
			// txtaddress2
			// 
			this.txtaddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtaddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtaddress2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtaddress2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtaddress2.Location = new System.Drawing.Point(410, 252);
			this.txtaddress2.Name = "txtaddress2";
			this.txtaddress2.Size = new System.Drawing.Size(173, 13);
			this.txtaddress2.TabIndex = 173;
			// 
			// pctaddress2bg
			// 
			this.pctaddress2bg.Image = ((System.Drawing.Image)(resources.GetObject("pctaddress2bg.Image")));
			this.pctaddress2bg.Location = new System.Drawing.Point(403, 246);
			this.pctaddress2bg.Name = "pctaddress2bg";
			this.pctaddress2bg.Size = new System.Drawing.Size(187, 25);
			this.pctaddress2bg.TabIndex = 176;
			this.pctaddress2bg.TabStop = false;
			// 
			// cmbCountry
			// 
			this.cmbCountry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.cmbCountry.DropDownHeight = 80;
			this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbCountry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmbCountry.FormattingEnabled = true;
			this.cmbCountry.IntegralHeight = false;
			this.cmbCountry.Location = new System.Drawing.Point(407, 421);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(175, 21);
			this.cmbCountry.TabIndex = 13;
			this.cmbCountry.Leave += new System.EventHandler(this.validate_country);
			// 
			// cmbCounty
			// 
			this.cmbCounty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.cmbCounty.DropDownHeight = 80;
			this.cmbCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCounty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbCounty.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmbCounty.FormattingEnabled = true;
			this.cmbCounty.IntegralHeight = false;
			this.cmbCounty.Location = new System.Drawing.Point(407, 374);
            this.cmbCounty.Name = "cmbCounty";
			this.cmbCounty.Size = new System.Drawing.Size(175, 21);
			this.cmbCounty.TabIndex = 12;
			this.cmbCounty.Leave += new System.EventHandler(this.validate_county);
			// 
			// txtusername
			// 
			this.txtusername.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtusername.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtusername.Enabled = false;
			this.txtusername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtusername.Location = new System.Drawing.Point(26, 84);
			this.txtusername.Name = "txtusername";
			this.txtusername.Size = new System.Drawing.Size(173, 13);
			this.txtusername.TabIndex = 169;
			// 
			// lblusername
			// 
			this.lblusername.AutoSize = true;
			this.lblusername.BackColor = System.Drawing.Color.Transparent;
			this.lblusername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblusername.Location = new System.Drawing.Point(19, 59);
			this.lblusername.Name = "lblusername";
			this.lblusername.Size = new System.Drawing.Size(56, 14);
			this.lblusername.TabIndex = 170;
			this.lblusername.Text = "Username";
			// 
			// pctusername_bg
			// 
			this.pctusername_bg.Enabled = false;
			this.pctusername_bg.Image = ((System.Drawing.Image)(resources.GetObject("pctusername_bg.Image")));
			this.pctusername_bg.Location = new System.Drawing.Point(19, 78);
			this.pctusername_bg.Name = "pctusername_bg";
			this.pctusername_bg.Size = new System.Drawing.Size(187, 25);
			this.pctusername_bg.TabIndex = 172;
			this.pctusername_bg.TabStop = false;
			// 
			// pnlchange_password
			// 
			this.pnlchange_password.Controls.Add(this.pctexisting_password_status);
			this.pnlchange_password.Controls.Add(this.lblexisting_password);
			this.pnlchange_password.Controls.Add(this.txtexisting_password);
			this.pnlchange_password.Controls.Add(this.pctexisting_passwordbg);
			this.pnlchange_password.Controls.Add(this.lblchange_password);
			this.pnlchange_password.Controls.Add(this.pctnew_password_status);
			this.pnlchange_password.Controls.Add(this.pctconfirm_new_password_status);
			this.pnlchange_password.Controls.Add(this.lblconfirm_new_password);
			this.pnlchange_password.Controls.Add(this.txtconfirm_new_password);
			this.pnlchange_password.Controls.Add(this.lbl_new_password);
			this.pnlchange_password.Controls.Add(this.txtnew_password);
			this.pnlchange_password.Controls.Add(this.pctnew_passwordbg);
			this.pnlchange_password.Controls.Add(this.pctconfirm_new_passwordbg);
			this.pnlchange_password.Enabled = false;
			this.pnlchange_password.Location = new System.Drawing.Point(16, 143);
			this.pnlchange_password.Name = "pnlchange_password";
			this.pnlchange_password.Size = new System.Drawing.Size(345, 216);
			this.pnlchange_password.TabIndex = 168;
			// 
			// pctexisting_password_status
			// 
			this.pctexisting_password_status.BackColor = System.Drawing.Color.Transparent;
			this.pctexisting_password_status.Location = new System.Drawing.Point(196, 73);
			this.pctexisting_password_status.Name = "pctexisting_password_status";
			this.pctexisting_password_status.Size = new System.Drawing.Size(25, 31);
			this.pctexisting_password_status.TabIndex = 178;
			this.pctexisting_password_status.TabStop = false;
			// 
			// lblexisting_password
			// 
			this.lblexisting_password.AutoSize = true;
			this.lblexisting_password.BackColor = System.Drawing.Color.Transparent;
			this.lblexisting_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblexisting_password.Location = new System.Drawing.Point(1, 61);
			this.lblexisting_password.Name = "lblexisting_password";
			this.lblexisting_password.Size = new System.Drawing.Size(104, 14);
			this.lblexisting_password.TabIndex = 176;
			this.lblexisting_password.Text = "Existing Password *";
			// 
			// txtexisting_password
			// 
			this.txtexisting_password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtexisting_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtexisting_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtexisting_password.Location = new System.Drawing.Point(8, 82);
			this.txtexisting_password.Name = "txtexisting_password";
			this.txtexisting_password.Size = new System.Drawing.Size(173, 13);
			this.txtexisting_password.TabIndex = 166;
			this.txtexisting_password.Leave += new System.EventHandler(this.validate_existing_password);
			// 
			// pctexisting_passwordbg
			// 
			this.pctexisting_passwordbg.Image = ((System.Drawing.Image)(resources.GetObject("pctexisting_passwordbg.Image")));
			this.pctexisting_passwordbg.Location = new System.Drawing.Point(1, 76);
			this.pctexisting_passwordbg.Name = "pctexisting_passwordbg";
			this.pctexisting_passwordbg.Size = new System.Drawing.Size(187, 25);
			this.pctexisting_passwordbg.TabIndex = 177;
			this.pctexisting_passwordbg.TabStop = false;
			// 
			// lblchange_password
			// 
			this.lblchange_password.AutoSize = true;
			this.lblchange_password.BackColor = System.Drawing.Color.Transparent;
			this.lblchange_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblchange_password.Location = new System.Drawing.Point(1, 3);
			this.lblchange_password.Name = "lblchange_password";
			this.lblchange_password.Size = new System.Drawing.Size(327, 42);
			this.lblchange_password.TabIndex = 175;
			this.lblchange_password.Text = "Please note that the new Password must be at least 8 characters \r\nlong, contain" +
				" both uppercase and lowercase letters and at least \r\n1 numeric character.";
			// 
			// pctnew_password_status
			// 
			this.pctnew_password_status.BackColor = System.Drawing.Color.Transparent;
			this.pctnew_password_status.Location = new System.Drawing.Point(197, 129);
			this.pctnew_password_status.Name = "pctnew_password_status";
			this.pctnew_password_status.Size = new System.Drawing.Size(25, 31);
			this.pctnew_password_status.TabIndex = 174;
			this.pctnew_password_status.TabStop = false;
			// 
			// pctconfirm_new_password_status
			// 
			this.pctconfirm_new_password_status.BackColor = System.Drawing.Color.Transparent;
			this.pctconfirm_new_password_status.Location = new System.Drawing.Point(197, 176);
			this.pctconfirm_new_password_status.Name = "pctconfirm_new_password_status";
			this.pctconfirm_new_password_status.Size = new System.Drawing.Size(25, 31);
			this.pctconfirm_new_password_status.TabIndex = 171;
			this.pctconfirm_new_password_status.TabStop = false;
			// 
			// lblconfirm_new_password
			// 
			this.lblconfirm_new_password.AutoSize = true;
			this.lblconfirm_new_password.BackColor = System.Drawing.Color.Transparent;
			this.lblconfirm_new_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblconfirm_new_password.Location = new System.Drawing.Point(2, 164);
			this.lblconfirm_new_password.Name = "lblconfirm_new_password";
			this.lblconfirm_new_password.Size = new System.Drawing.Size(130, 14);
			this.lblconfirm_new_password.TabIndex = 170;
			this.lblconfirm_new_password.Text = "Confirm New Password *";
			// 
			// txtconfirm_new_password
			// 
			this.txtconfirm_new_password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtconfirm_new_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtconfirm_new_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtconfirm_new_password.Location = new System.Drawing.Point(9, 185);
			this.txtconfirm_new_password.Name = "txtconfirm_new_password";
			this.txtconfirm_new_password.Size = new System.Drawing.Size(174, 13);
			this.txtconfirm_new_password.TabIndex = 168;
			this.txtconfirm_new_password.Leave += new System.EventHandler(this.validate_confirm_new_password);
			// 
			// lbl_new_password
			// 
			this.lbl_new_password.AutoSize = true;
			this.lbl_new_password.BackColor = System.Drawing.Color.Transparent;
			this.lbl_new_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_new_password.Location = new System.Drawing.Point(2, 117);
			this.lbl_new_password.Name = "lbl_new_password";
			this.lbl_new_password.Size = new System.Drawing.Size(90, 14);
			this.lbl_new_password.TabIndex = 169;
			this.lbl_new_password.Text = "New Password *";
			// 
			// txtnew_password
			// 
			this.txtnew_password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtnew_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtnew_password.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtnew_password.Location = new System.Drawing.Point(9, 138);
			this.txtnew_password.Name = "txtnew_password";
			this.txtnew_password.Size = new System.Drawing.Size(173, 13);
			this.txtnew_password.TabIndex = 167;
			this.txtnew_password.Leave += new System.EventHandler(this.validate_new_password);
			// 
			// pctnew_passwordbg
			// 
			this.pctnew_passwordbg.Image = ((System.Drawing.Image)(resources.GetObject("pctnew_passwordbg.Image")));
			this.pctnew_passwordbg.Location = new System.Drawing.Point(2, 132);
			this.pctnew_passwordbg.Name = "pctnew_passwordbg";
			this.pctnew_passwordbg.Size = new System.Drawing.Size(187, 25);
			this.pctnew_passwordbg.TabIndex = 172;
			this.pctnew_passwordbg.TabStop = false;
			// 
			// pctconfirm_new_passwordbg
			// 
			this.pctconfirm_new_passwordbg.Image = ((System.Drawing.Image)(resources.GetObject("pctconfirm_new_passwordbg.Image")));
			this.pctconfirm_new_passwordbg.Location = new System.Drawing.Point(2, 179);
			this.pctconfirm_new_passwordbg.Name = "pctconfirm_new_passwordbg";
			this.pctconfirm_new_passwordbg.Size = new System.Drawing.Size(187, 25);
			this.pctconfirm_new_passwordbg.TabIndex = 173;
			this.pctconfirm_new_passwordbg.TabStop = false;
			// 
			// chkchange_password
			// 
			this.chkchange_password.AutoSize = true;
			this.chkchange_password.Location = new System.Drawing.Point(138, 122);
			this.chkchange_password.Name = "chkchange_password";
			this.chkchange_password.Size = new System.Drawing.Size(15, 14);
			this.chkchange_password.TabIndex = 167;
			this.chkchange_password.UseVisualStyleBackColor = true;
			this.chkchange_password.CheckedChanged += new System.EventHandler(this.chkchange_password_CheckedChanged);
			this.chkchange_password.MouseEnter += new System.EventHandler(this.chkchange_password_MouseEnter);
			this.chkchange_password.MouseLeave += new System.EventHandler(this.chkchange_password_MouseLeave);
			// 
			// btncancel
			// 
			this.btncancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btncancel.BackgroundImage = global::ZalvaRo.Properties.Resources.cancel_button;
			this.btncancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btncancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btncancel.FlatAppearance.BorderSize = 0;
			this.btncancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btncancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btncancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btncancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btncancel.ForeColor = System.Drawing.Color.White;
			this.btncancel.Location = new System.Drawing.Point(449, 514);
			this.btncancel.Name = "btncancel";
			this.btncancel.Size = new System.Drawing.Size(145, 35);
			this.btncancel.TabIndex = 15;
			this.btncancel.Text = "Cancel";
			this.btncancel.UseVisualStyleBackColor = false;
			this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
			// 
			// lblaccount_information
			// 
			this.lblaccount_information.AutoSize = true;
			this.lblaccount_information.BackColor = System.Drawing.Color.Transparent;
			this.lblaccount_information.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblaccount_information.Location = new System.Drawing.Point(17, 361);
			this.lblaccount_information.Name = "lblaccount_information";
			this.lblaccount_information.Size = new System.Drawing.Size(119, 14);
			this.lblaccount_information.TabIndex = 166;
			this.lblaccount_information.Text = "Account Information";
			// 
			// lblpassword_details
			// 
			this.lblpassword_details.AutoSize = true;
			this.lblpassword_details.BackColor = System.Drawing.Color.Transparent;
			this.lblpassword_details.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblpassword_details.Location = new System.Drawing.Point(16, 122);
			this.lblpassword_details.Name = "lblpassword_details";
			this.lblpassword_details.Size = new System.Drawing.Size(115, 14);
			this.lblpassword_details.TabIndex = 160;
			this.lblpassword_details.Text = "Change password?";
			// 
			// pcttelephone_status
			// 
			this.pcttelephone_status.BackColor = System.Drawing.Color.Transparent;
			this.pcttelephone_status.Location = new System.Drawing.Point(212, 495);
			this.pcttelephone_status.Name = "pcttelephone_status";
			this.pcttelephone_status.Size = new System.Drawing.Size(25, 31);
			this.pcttelephone_status.TabIndex = 153;
			this.pcttelephone_status.TabStop = false;
			// 
			// pctemail_status
			// 
			this.pctemail_status.BackColor = System.Drawing.Color.Transparent;
			this.pctemail_status.Location = new System.Drawing.Point(212, 447);
			this.pctemail_status.Name = "pctemail_status";
			this.pctemail_status.Size = new System.Drawing.Size(25, 31);
			this.pctemail_status.TabIndex = 152;
			this.pctemail_status.TabStop = false;
			// 
			// pctaccount_type_status
			// 
			this.pctaccount_type_status.BackColor = System.Drawing.Color.Transparent;
			this.pctaccount_type_status.Location = new System.Drawing.Point(212, 398);
			this.pctaccount_type_status.Name = "pctaccount_type_status";
			this.pctaccount_type_status.Size = new System.Drawing.Size(25, 31);
			this.pctaccount_type_status.TabIndex = 151;
			this.pctaccount_type_status.TabStop = false;
			// 
			// txttelephone
			// 
			this.txttelephone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txttelephone.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txttelephone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txttelephone.Location = new System.Drawing.Point(24, 507);
			this.txttelephone.Name = "txttelephone";
			this.txttelephone.Size = new System.Drawing.Size(174, 13);
			this.txttelephone.TabIndex = 6;
			this.txttelephone.Leave += new System.EventHandler(this.validate_telephone_number);
			// 
			// lbltelephone
			// 
			this.lbltelephone.AutoSize = true;
			this.lbltelephone.BackColor = System.Drawing.Color.Transparent;
			this.lbltelephone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbltelephone.Location = new System.Drawing.Point(17, 484);
			this.lbltelephone.Name = "lbltelephone";
			this.lbltelephone.Size = new System.Drawing.Size(103, 14);
			this.lbltelephone.TabIndex = 149;
			this.lbltelephone.Text = "Telephone Number *";
			// 
			// txtemail_address
			// 
			this.txtemail_address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtemail_address.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtemail_address.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtemail_address.Location = new System.Drawing.Point(24, 456);
			this.txtemail_address.Name = "txtemail_address";
			this.txtemail_address.Size = new System.Drawing.Size(174, 13);
			this.txtemail_address.TabIndex = 5;
			this.txtemail_address.Leave += new System.EventHandler(this.validate_email_address);
			// 
			// lblemail_address
			// 
			this.lblemail_address.AutoSize = true;
			this.lblemail_address.BackColor = System.Drawing.Color.Transparent;
			this.lblemail_address.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblemail_address.Location = new System.Drawing.Point(17, 434);
			this.lblemail_address.Name = "lblemail_address";
			this.lblemail_address.Size = new System.Drawing.Size(82, 14);
			this.lblemail_address.TabIndex = 148;
			this.lblemail_address.Text = "Email Address *";
			// 
			// cmbaccount_type
			// 
			this.cmbaccount_type.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.cmbaccount_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbaccount_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbaccount_type.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbaccount_type.FormattingEnabled = true;
			this.cmbaccount_type.Location = new System.Drawing.Point(23, 402);
			this.cmbaccount_type.Name = "cmbaccount_type";
			this.cmbaccount_type.Size = new System.Drawing.Size(174, 22);
			this.cmbaccount_type.TabIndex = 4;
			this.cmbaccount_type.Leave += new System.EventHandler(this.validate_account_type);
			// 
			// lblaccount_type
			// 
			this.lblaccount_type.AutoSize = true;
			this.lblaccount_type.BackColor = System.Drawing.Color.Transparent;
			this.lblaccount_type.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblaccount_type.Location = new System.Drawing.Point(17, 384);
			this.lblaccount_type.Name = "lblaccount_type";
			this.lblaccount_type.Size = new System.Drawing.Size(81, 14);
			this.lblaccount_type.TabIndex = 147;
			this.lblaccount_type.Text = "Account Type *";
			// 
			// pctaccount_typebg
			// 
			this.pctaccount_typebg.Image = ((System.Drawing.Image)(resources.GetObject("pctaccount_typebg.Image")));
			this.pctaccount_typebg.Location = new System.Drawing.Point(17, 400);
			this.pctaccount_typebg.Name = "pctaccount_typebg";
			this.pctaccount_typebg.Size = new System.Drawing.Size(187, 25);
			this.pctaccount_typebg.TabIndex = 156;
			this.pctaccount_typebg.TabStop = false;
			// 
			// pctemail_addressbg
			// 
			this.pctemail_addressbg.Image = ((System.Drawing.Image)(resources.GetObject("pctemail_addressbg.Image")));
			this.pctemail_addressbg.Location = new System.Drawing.Point(17, 450);
			this.pctemail_addressbg.Name = "pctemail_addressbg";
			this.pctemail_addressbg.Size = new System.Drawing.Size(187, 25);
			this.pctemail_addressbg.TabIndex = 157;
			this.pctemail_addressbg.TabStop = false;
			// 
			// pcttelephone_numberbg
			// 
			this.pcttelephone_numberbg.Image = ((System.Drawing.Image)(resources.GetObject("pcttelephone_numberbg.Image")));
			this.pcttelephone_numberbg.Location = new System.Drawing.Point(17, 501);
			this.pcttelephone_numberbg.Name = "pcttelephone_numberbg";
			this.pcttelephone_numberbg.Size = new System.Drawing.Size(187, 25);
			this.pcttelephone_numberbg.TabIndex = 158;
			this.pcttelephone_numberbg.TabStop = false;
			// 
			// pctpostcode_status
			// 
			this.pctpostcode_status.BackColor = System.Drawing.Color.Transparent;
			this.pctpostcode_status.Location = new System.Drawing.Point(598, 464);
			this.pctpostcode_status.Name = "pctpostcode_status";
			this.pctpostcode_status.Size = new System.Drawing.Size(25, 31);
			this.pctpostcode_status.TabIndex = 80;
			this.pctpostcode_status.TabStop = false;
			// 
			// pctpostcodebg
			// 
			this.pctpostcodebg.Image = ((System.Drawing.Image)(resources.GetObject("pctpostcodebg.Image")));
			this.pctpostcodebg.Location = new System.Drawing.Point(403, 466);
			this.pctpostcodebg.Name = "pctpostcodebg";
			this.pctpostcodebg.Size = new System.Drawing.Size(187, 25);
			this.pctpostcodebg.TabIndex = 81;
			this.pctpostcodebg.TabStop = false;
			// 
			// pctcountry_status
			// 
			this.pctcountry_status.BackColor = System.Drawing.Color.Transparent;
			this.pctcountry_status.Location = new System.Drawing.Point(598, 417);
			this.pctcountry_status.Name = "pctcountry_status";
			this.pctcountry_status.Size = new System.Drawing.Size(25, 31);
			this.pctcountry_status.TabIndex = 70;
			this.pctcountry_status.TabStop = false;
			// 
			// pctcountrybg
			// 
			this.pctcountrybg.Image = ((System.Drawing.Image)(resources.GetObject("pctcountrybg.Image")));
			this.pctcountrybg.Location = new System.Drawing.Point(403, 419);
			this.pctcountrybg.Name = "pctcountrybg";
			this.pctcountrybg.Size = new System.Drawing.Size(187, 25);
			this.pctcountrybg.TabIndex = 71;
			this.pctcountrybg.TabStop = false;
			// 
			// pctcounty_status
			// 
			this.pctcounty_status.BackColor = System.Drawing.Color.Transparent;
			this.pctcounty_status.Location = new System.Drawing.Point(598, 370);
			this.pctcounty_status.Name = "pctcounty_status";
			this.pctcounty_status.Size = new System.Drawing.Size(25, 31);
			this.pctcounty_status.TabIndex = 66;
			this.pctcounty_status.TabStop = false;
			// 
			// lblcounty
			// 
			this.lblcounty.AutoSize = true;
			this.lblcounty.BackColor = System.Drawing.Color.Transparent;
			this.lblcounty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcounty.Location = new System.Drawing.Point(403, 353);
			this.lblcounty.Name = "lblcounty";
			this.lblcounty.Size = new System.Drawing.Size(41, 14);
			this.lblcounty.TabIndex = 65;
			this.lblcounty.Text = "County";
			// 
			// pctcountybg
			// 
			this.pctcountybg.Image = ((System.Drawing.Image)(resources.GetObject("pctcountybg.Image")));
			this.pctcountybg.Location = new System.Drawing.Point(403, 372);
			this.pctcountybg.Name = "pctcountybg";
			this.pctcountybg.Size = new System.Drawing.Size(187, 25);
			this.pctcountybg.TabIndex = 67;
			this.pctcountybg.TabStop = false;
			// 
			// txttown
			// 
			this.txttown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txttown.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txttown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txttown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txttown.Location = new System.Drawing.Point(410, 331);
			this.txttown.Name = "txttown";
			this.txttown.Size = new System.Drawing.Size(173, 13);
			this.txttown.TabIndex = 11;
			this.txttown.Leave += new System.EventHandler(this.validate_town);
			// 
			// pcttown_status
			// 
			this.pcttown_status.BackColor = System.Drawing.Color.Transparent;
			this.pcttown_status.Location = new System.Drawing.Point(598, 323);
			this.pcttown_status.Name = "pcttown_status";
			this.pcttown_status.Size = new System.Drawing.Size(25, 31);
			this.pcttown_status.TabIndex = 62;
			this.pcttown_status.TabStop = false;
			// 
			// lbltown
			// 
			this.lbltown.AutoSize = true;
			this.lbltown.BackColor = System.Drawing.Color.Transparent;
			this.lbltown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbltown.Location = new System.Drawing.Point(403, 306);
			this.lbltown.Name = "lbltown";
			this.lbltown.Size = new System.Drawing.Size(68, 14);
			this.lbltown.TabIndex = 61;
			this.lbltown.Text = "Town / City *";
			// 
			// pcttownbg
			// 
			this.pcttownbg.Image = ((System.Drawing.Image)(resources.GetObject("pcttownbg.Image")));
			this.pcttownbg.Location = new System.Drawing.Point(403, 325);
			this.pcttownbg.Name = "pcttownbg";
			this.pcttownbg.Size = new System.Drawing.Size(187, 25);
			this.pcttownbg.TabIndex = 63;
			this.pcttownbg.TabStop = false;
			// 
			// txtaddress
			// 
			this.txtaddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtaddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtaddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtaddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtaddress.Location = new System.Drawing.Point(410, 225);
			this.txtaddress.Name = "txtaddress";
			this.txtaddress.Size = new System.Drawing.Size(173, 13);
			this.txtaddress.TabIndex = 10;
			this.txtaddress.Leave += new System.EventHandler(this.validate_address);
			// 
			// pctaddress_status
			// 
			this.pctaddress_status.BackColor = System.Drawing.Color.Transparent;
			this.pctaddress_status.Location = new System.Drawing.Point(598, 217);
			this.pctaddress_status.Name = "pctaddress_status";
			this.pctaddress_status.Size = new System.Drawing.Size(25, 31);
			this.pctaddress_status.TabIndex = 58;
			this.pctaddress_status.TabStop = false;
			// 
			// lbladdress
			// 
			this.lbladdress.AutoSize = true;
			this.lbladdress.BackColor = System.Drawing.Color.Transparent;
			this.lbladdress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbladdress.Location = new System.Drawing.Point(403, 200);
			this.lbladdress.Name = "lbladdress";
			this.lbladdress.Size = new System.Drawing.Size(56, 14);
			this.lbladdress.TabIndex = 57;
			this.lbladdress.Text = "Address *";
			// 
			// pctaddressbg
			// 
			this.pctaddressbg.Image = ((System.Drawing.Image)(resources.GetObject("pctaddressbg.Image")));
			this.pctaddressbg.Location = new System.Drawing.Point(403, 219);
			this.pctaddressbg.Name = "pctaddressbg";
			this.pctaddressbg.Size = new System.Drawing.Size(187, 25);
			this.pctaddressbg.TabIndex = 59;
			this.pctaddressbg.TabStop = false;
			// 
			// txtcompany_name
			// 
			this.txtcompany_name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtcompany_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtcompany_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtcompany_name.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtcompany_name.Location = new System.Drawing.Point(410, 178);
			this.txtcompany_name.Name = "txtcompany_name";
			this.txtcompany_name.Size = new System.Drawing.Size(173, 13);
			this.txtcompany_name.TabIndex = 9;
			this.txtcompany_name.Leave += new System.EventHandler(this.validate_company_name);
			// 
			// pctcompany_name_status
			// 
			this.pctcompany_name_status.BackColor = System.Drawing.Color.Transparent;
			this.pctcompany_name_status.Location = new System.Drawing.Point(598, 170);
			this.pctcompany_name_status.Name = "pctcompany_name_status";
			this.pctcompany_name_status.Size = new System.Drawing.Size(25, 31);
			this.pctcompany_name_status.TabIndex = 54;
			this.pctcompany_name_status.TabStop = false;
			// 
			// lblcompany_name
			// 
			this.lblcompany_name.AutoSize = true;
			this.lblcompany_name.BackColor = System.Drawing.Color.Transparent;
			this.lblcompany_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcompany_name.Location = new System.Drawing.Point(403, 153);
			this.lblcompany_name.Name = "lblcompany_name";
			this.lblcompany_name.Size = new System.Drawing.Size(89, 14);
			this.lblcompany_name.TabIndex = 53;
			this.lblcompany_name.Text = "Company Name *";
			// 
			// pctcompany_namebg
			// 
			this.pctcompany_namebg.Image = ((System.Drawing.Image)(resources.GetObject("pctcompany_namebg.Image")));
			this.pctcompany_namebg.Location = new System.Drawing.Point(403, 172);
			this.pctcompany_namebg.Name = "pctcompany_namebg";
			this.pctcompany_namebg.Size = new System.Drawing.Size(187, 25);
			this.pctcompany_namebg.TabIndex = 55;
			this.pctcompany_namebg.TabStop = false;
			// 
			// txtlast_name
			// 
			this.txtlast_name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtlast_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtlast_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtlast_name.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtlast_name.Location = new System.Drawing.Point(410, 131);
			this.txtlast_name.Name = "txtlast_name";
			this.txtlast_name.Size = new System.Drawing.Size(173, 13);
			this.txtlast_name.TabIndex = 8;
			this.txtlast_name.Leave += new System.EventHandler(this.validate_last_name);
			// 
			// pctlast_name_status
			// 
			this.pctlast_name_status.BackColor = System.Drawing.Color.Transparent;
			this.pctlast_name_status.Location = new System.Drawing.Point(598, 123);
			this.pctlast_name_status.Name = "pctlast_name_status";
			this.pctlast_name_status.Size = new System.Drawing.Size(25, 31);
			this.pctlast_name_status.TabIndex = 50;
			this.pctlast_name_status.TabStop = false;
			// 
			// lbllast_name
			// 
			this.lbllast_name.AutoSize = true;
			this.lbllast_name.BackColor = System.Drawing.Color.Transparent;
			this.lbllast_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbllast_name.Location = new System.Drawing.Point(403, 106);
			this.lbllast_name.Name = "lbllast_name";
			this.lbllast_name.Size = new System.Drawing.Size(65, 14);
			this.lbllast_name.TabIndex = 49;
			this.lbllast_name.Text = "Last Name *";
			// 
			// pctlast_namebg
			// 
			this.pctlast_namebg.Image = ((System.Drawing.Image)(resources.GetObject("pctlast_namebg.Image")));
			this.pctlast_namebg.Location = new System.Drawing.Point(403, 125);
			this.pctlast_namebg.Name = "pctlast_namebg";
			this.pctlast_namebg.Size = new System.Drawing.Size(187, 25);
			this.pctlast_namebg.TabIndex = 51;
			this.pctlast_namebg.TabStop = false;
			// 
			// btnupdate
			// 
			this.btnupdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btnupdate.BackgroundImage = global::ZalvaRo.Properties.Resources.print_button;
			this.btnupdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnupdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btnupdate.FlatAppearance.BorderSize = 0;
			this.btnupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btnupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.btnupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnupdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnupdate.ForeColor = System.Drawing.Color.White;
			this.btnupdate.Location = new System.Drawing.Point(598, 514);
			this.btnupdate.Name = "btnupdate";
			this.btnupdate.Size = new System.Drawing.Size(145, 35);
			this.btnupdate.TabIndex = 16;
			this.btnupdate.Text = "Update";
			this.btnupdate.UseVisualStyleBackColor = false;
			this.btnupdate.Click += new System.EventHandler(this.btnupdate_Click);
			this.btnupdate.MouseEnter += new System.EventHandler(this.btnupdate_MouseEnter);
			this.btnupdate.MouseLeave += new System.EventHandler(this.btnupdate_MouseLeave);
			// 
			// txtfirst_name
			// 
			this.txtfirst_name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
			this.txtfirst_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtfirst_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtfirst_name.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtfirst_name.Location = new System.Drawing.Point(410, 84);
			this.txtfirst_name.Name = "txtfirst_name";
			this.txtfirst_name.Size = new System.Drawing.Size(173, 13);
			this.txtfirst_name.TabIndex = 7;
			this.txtfirst_name.Leave += new System.EventHandler(this.validate_first_name);
			// 
			// pctfirst_name_status
			// 
			this.pctfirst_name_status.BackColor = System.Drawing.Color.Transparent;
			this.pctfirst_name_status.Location = new System.Drawing.Point(598, 76);
			this.pctfirst_name_status.Name = "pctfirst_name_status";
			this.pctfirst_name_status.Size = new System.Drawing.Size(25, 31);
			this.pctfirst_name_status.TabIndex = 33;
			this.pctfirst_name_status.TabStop = false;
			// 
			// lblfirst_name
			// 
			this.lblfirst_name.AutoSize = true;
			this.lblfirst_name.BackColor = System.Drawing.Color.Transparent;
			this.lblfirst_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblfirst_name.Location = new System.Drawing.Point(403, 59);
			this.lblfirst_name.Name = "lblfirst_name";
			this.lblfirst_name.Size = new System.Drawing.Size(64, 14);
			this.lblfirst_name.TabIndex = 7;
			this.lblfirst_name.Text = "First name *";
			// 
			// lblupddate_account2
			// 
			this.lblupddate_account2.AutoSize = true;
			this.lblupddate_account2.BackColor = System.Drawing.Color.Transparent;
			this.lblupddate_account2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblupddate_account2.Location = new System.Drawing.Point(287, 11);
			this.lblupddate_account2.Name = "lblupddate_account2";
			this.lblupddate_account2.Size = new System.Drawing.Size(171, 24);
			this.lblupddate_account2.TabIndex = 3;
			this.lblupddate_account2.Text = "Update Account";
			// 
			// pctfirst_namebg
			// 
			this.pctfirst_namebg.Image = ((System.Drawing.Image)(resources.GetObject("pctfirst_namebg.Image")));
			this.pctfirst_namebg.Location = new System.Drawing.Point(403, 78);
			this.pctfirst_namebg.Name = "pctfirst_namebg";
			this.pctfirst_namebg.Size = new System.Drawing.Size(187, 25);
			this.pctfirst_namebg.TabIndex = 38;
			this.pctfirst_namebg.TabStop = false;
			// 
			// amend_account
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(752, 558);
			this.Controls.Add(this.pnl_payment_info);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "amend_account";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.amend_account_Load);
			this.pnl_payment_info.ResumeLayout(false);
			this.pnl_payment_info.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctaddress3bg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaddress2bg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctusername_bg)).EndInit();
			this.pnlchange_password.ResumeLayout(false);
			this.pnlchange_password.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctexisting_password_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctexisting_passwordbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctnew_password_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctconfirm_new_password_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctnew_passwordbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctconfirm_new_passwordbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttelephone_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctemail_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaccount_type_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaccount_typebg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctemail_addressbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttelephone_numberbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctpostcode_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctpostcodebg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcountry_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcountrybg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcounty_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcountybg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttown_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcttownbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaddress_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctaddressbg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcompany_name_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctcompany_namebg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctlast_name_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctlast_namebg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctfirst_name_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctfirst_namebg)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
