/*
 * Runs the first step of an account sign-up: a borderless form that collects a username, password,
 * account type, email, telephone, a how-heard-about answer and two consent tick boxes. Leaving
 * each input sets a tick or cross image beside it, while the Next Step click repeats the same
 * checks in form order and stops at the first failure with a warning and focus on that field. When
 * every required check passes and the terms box is ticked, the values are copied onto the open
 * main form, this form hides, and a second-stage form is built with the chosen account type and
 * placed inside the main form's panel. The regular expressions appear both in the Leave handlers
 * and in the click handler, so a rule changed in one place must be changed in both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalvaRo
{
    /// <summary>
    /// Holds no collected data itself apart from strAccountType; accepted values are written
    /// straight onto the main form's properties in the click handler.
    /// </summary>
    public class stage1 : Form
    {
        /// <summary>
        /// Passed as the options argument of every MyBox.Show call in this class.
        /// </summary>
        private const MessageBoxOptions SystemModal = (MessageBoxOptions)0x1000;

        internal Panel pnlaccount_info;
        internal Button btnnext_step;
        private CheckBox rdbtnspecial_offers;
        private CheckBox rdbtnread_terms;
        private PictureBox pctheard_other_status;
        private PictureBox pctheard_from_status;
        private PictureBox pctpassword_status;
        internal TextBox txtusername;
        private PictureBox pcttelephone_status;
        private PictureBox pctemail_status;
        private PictureBox pctaccount_type_status;
        private PictureBox pctconfirm_password_status;
        private PictureBox pctusernamestatus;
        internal TextBox txtheard_other;
        internal Label lblterms_conditions_desc;
        internal Label lblterms_conditions;
        internal Label lblheard_other;
        internal ComboBox cmbheard_about_list;
        internal Label lblchoose_from_list;
        internal Label lblheardaboutdescr;
        internal Label lblheardabout;
        internal Label lblemail_valid;
        internal TextBox txttelephone;
        internal Label lbltelephone;
        internal TextBox txtemail_address;
        internal Label lblemail_address;
        internal ComboBox cmbaccount_type;
        internal Label lblaccount_type;
        internal Label lblconfirm_password;
        internal TextBox txtconfirm_password;
        internal Label lblpassword;
        internal TextBox txtpassword;
        internal Label lblchoose_password;
        internal Label lblusername_length;
        internal Label lblusername;
        internal Label lblchoose_username;
        internal Label lblaccount_details;
        internal Label lblcreate_account;
        private PictureBox pctusername_bg;
        private PictureBox pctpassword_bg;
        private PictureBox pctconfirm_passwordbg;
        private PictureBox pctaccount_typebg;
        private PictureBox pctemail_addressbg;
        private PictureBox pcttelephone_numberbg;
        private PictureBox pictureBox1;
        private PictureBox pctother_bg;
        private Button btn_read_terms;
        private Panel panel1;

        /// <summary>
        /// Account type text captured in the click handler once the selection is accepted, then
        /// handed to the stage2 constructor; it stays empty until that check passes.
        /// </summary>
        private string strAccountType = "";
        /// <summary>
        /// One dialog helper instance reused for every validation and terms warning raised from
        /// this form.
        /// </summary>
        private MyMessageBox MyBox = new MyMessageBox();
        private IContainer components = null;

        public stage1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The exact strings added here are compared literally in the click and validation
        /// handlers, so renaming an item means changing those comparisons too.
        /// </summary>
        private void stage1_Load(object sender, EventArgs e)
        {
            cmbaccount_type.Items.Add("Person (single individual)");
            cmbaccount_type.Items.Add("Small/medium company");

            cmbheard_about_list.Items.Add("Google");
            cmbheard_about_list.Items.Add("Other search engine");
            cmbheard_about_list.Items.Add("Magazine");
            cmbheard_about_list.Items.Add("Recommendation");
            cmbheard_about_list.Items.Add("I am an existing Northwind customer");
            cmbheard_about_list.Items.Add("Telesales call");
            cmbheard_about_list.Items.Add("Direct Mail");
            cmbheard_about_list.Items.Add("Online Banner");
            cmbheard_about_list.Items.Add("Association");
            cmbheard_about_list.Items.Add("Social Media");
            // Selecting this last item is what enables the free-text box in check_for_other_chosen
            // and makes the click handler store the typed text as the heard-about answer.
            cmbheard_about_list.Items.Add("Other - Please specify below");
        }

        /// <summary>
        /// Checks username, password, confirmation, account type, email and telephone in that
        /// order, and at the first failure marks that field with a cross, warns, focuses it and
        /// returns, so later fields keep whatever icon they had.
        /// </summary>
        private void btnnext_step_Click(object sender, EventArgs e)
        {
            //test username
            string username = txtusername.Text;
            System.Text.RegularExpressions.Regex username_reg = new System.Text.RegularExpressions.Regex(@"^[\w]{6,20}$");

            // Needs six to twenty word characters (letters, digits, underscore) and nothing else.
            // For example, "john_99" passes and "john" fails.
            if (username_reg.IsMatch(username))
            {
                pctusernamestatus.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctusernamestatus.Image = Properties.Resources.not_confirmed;
                MyBox.Show("Please enter a valid username.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtusername.Focus();
                return;
            }

            string password = txtpassword.Text;
            // Lookaheads require at least eight characters, a digit, a lowercase and an uppercase
            // letter anywhere in the text; if they hold at any position they also hold from the
            // start. For example, Passw0rd passes, password1 fails for lack of an uppercase letter
            // and Pass1 fails on length.
            System.Text.RegularExpressions.Regex password_reg = new System.Text.RegularExpressions.Regex(@"^.*(?=.{8,})(?=.*\d)(?=.*[a-z])(?=.*[A-Z]).*$");
            if (password_reg.IsMatch(password))
            {
                pctpassword_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctpassword_status.Image = Properties.Resources.not_confirmed;
                MyBox.Show("Please enter a valid password.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtpassword.Focus();
                return;
            }

            string confirm_password = txtconfirm_password.Text;
            // Exact, case-sensitive comparison, reached only after the password has passed, so a
            // match means the confirmation meets the same rules.
            if (password == confirm_password)
            {
                pctconfirm_password_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctconfirm_password_status.Image = Properties.Resources.not_confirmed;
                MyBox.Show("Password entries do not match, please check and try again.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtconfirm_password.Focus();
                return;
            }

            string account_type = "";
            // Nothing is selected until the user picks an item, since the list is DropDownList
            // style and no index is set; both the null case and an unexpected item end with the
            // same warning.
            if (cmbaccount_type.SelectedItem != null)
            {
                account_type = cmbaccount_type.SelectedItem.ToString();
                if (account_type == "Person (single individual)" || account_type == "Small/medium company")
                {
                    // For a DropDownList combo the Text equals the selected item's text, so this
                    // stores the same string as account_type.
                    strAccountType = cmbaccount_type.Text;
                    pctaccount_type_status.Image = Properties.Resources.confirmed;
                }
                else
                {
                    pctaccount_type_status.Image = Properties.Resources.not_confirmed;
                    MyBox.Show("Please select an account type.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                    cmbaccount_type.Focus();
                    return;
                }
            }
            else
            {
                pctaccount_type_status.Image = Properties.Resources.not_confirmed;
                MyBox.Show("Please select an account type.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                cmbaccount_type.Focus();
                return;
            }

            string email = txtemail_address.Text;
            // Case-insensitive: dot-separated runs of letters, digits, underscore, plus or hyphen,
            // then @, then dot-separated labels of letters, digits or hyphens ending in a label of
            // two or more letters. A domain with no dot, such as user@localhost, fails because
            // that final part is required.
            System.Text.RegularExpressions.Regex email_reg = new System.Text.RegularExpressions.Regex(@"(?i)^[a-z0-9_\+-]+(\.[a-z0-9_\+-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*\.([a-z]{2,})$");
            if (email_reg.IsMatch(email))
            {
                pctemail_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctemail_status.Image = Properties.Resources.not_confirmed;
                MyBox.Show("Please enter a valid email address.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                txtemail_address.Focus();
                return;
            }

            string telephone = txttelephone.Text;
            // Any non-empty text is accepted; digits and format are not checked, so a single space
            // counts as entered.
            if (telephone != "")
            {
                pcttelephone_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pcttelephone_status.Image = Properties.Resources.not_confirmed;
                MyBox.Show("Please enter a contact telephone number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
                txttelephone.Focus();
                return;
            }

            // The heard-about fields are optional: a missing answer leaves the icon unchanged
            // instead of showing a cross.
            if (cmbheard_about_list.SelectedItem != null)
            {
                pctheard_from_status.Image = Properties.Resources.confirmed;
            }
            if (txtheard_other.TextLength > 0)
            {
                pctheard_other_status.Image = Properties.Resources.confirmed;
            }

            // Last gate; when unticked the user is warned but no field is focused and nothing is
            // stored.
            if (rdbtnread_terms.Checked == false)
            {
                MyBox.Show("Please read and agree to the QuickPost Terms and Conditions \r\nand Service Specification.", "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, SystemModal, this);
            }
            else
            {
                // Finds the main form by its Name among the open forms; it must already be open
                // under that name, otherwise the cast yields null and the first assignment throws.
                Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
                #region store required values from stage1
                main.subusername = username;
                main.subpassword = password;
                // SelectedItem is non-null here because the account-type check above returned
                // otherwise.
                main.subaccounttype = cmbaccount_type.SelectedItem.ToString();
                main.subemailaddress = email;
                main.subtelephone = telephone;
                if (cmbheard_about_list.SelectedItem != null)
                {
                    main.subheardabout = cmbheard_about_list.SelectedItem.ToString();
                }
                else
                {
                    main.subheardabout = "";
                }
                // With Other chosen, the typed text replaces the list entry; subheardaboutother
                // gets the box text either way, which is empty unless Other is the current choice
                // because check_for_other_chosen clears it.
                if (main.subheardabout == "Other - Please specify below")
                {
                    main.subheardabout = txtheard_other.Text;
                }
                main.subheardaboutother = txtheard_other.Text;
                main.subtermsandconditions = true;
                // Only ever set to true here; when unticked, the main form's existing value is
                // left as it was.
                if (rdbtnspecial_offers.Checked)
                {
                    main.subspecialoffers = true;
                }
                #endregion
                // Hides this stage rather than closing it, so its controls and values stay in
                // memory.
                this.Visible = false;

                main.picture_stage2();
                // TopLevel must be false before the form is added to the panel's Controls, because
                // Windows Forms rejects a top-level form as a child control.
                stage2 stageTwo = new stage2(strAccountType);
                stageTwo.TopLevel = false;
                stageTwo.Visible = true;
                main.pnlmain.Controls.Add(stageTwo);
                stageTwo.BringToFront();
                stageTwo.pnl_payment_info.Visible = true;
                stageTwo.txtfirst_name.Focus();
            }
        }

        /// <summary>
        /// Same username rule as the click handler, but only swaps the icon, with no message or
        /// focus change.
        /// </summary>
        private void validate_username_entry(object sender, EventArgs e)
        {
            string username = txtusername.Text;
            System.Text.RegularExpressions.Regex username_reg = new System.Text.RegularExpressions.Regex(@"^[\w]{6,20}$");

            if (username_reg.IsMatch(username))
            {
                pctusernamestatus.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctusernamestatus.Image = Properties.Resources.not_confirmed;
            } 
        }

        /// <summary>
        /// Same password rule as the click handler, icon only.
        /// </summary>
        private void validate_password(object sender, EventArgs e)
        {
            string password = txtpassword.Text;
            System.Text.RegularExpressions.Regex password_reg = new System.Text.RegularExpressions.Regex(@"^.*(?=.{8,})(?=.*\d)(?=.*[a-z])(?=.*[A-Z]).*$");
            if (password_reg.IsMatch(password))
            {
                pctpassword_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctpassword_status.Image = Properties.Resources.not_confirmed;
            } 
        }

        /// <summary>
        /// Compares against the current password text, so editing the password later does not
        /// refresh this icon until this box is left again or Next Step is clicked.
        /// </summary>
        private void validate_confirm_password(object sender, EventArgs e)
        {
            if (txtpassword.Text == txtconfirm_password.Text)
            {
                pctconfirm_password_status.Image = Properties.Resources.confirmed;
            }   
            else
            {
                pctconfirm_password_status.Image = Properties.Resources.not_confirmed;
            }         
        }

        /// <summary>
        /// Mirrors the click handler's account-type check, icon only.
        /// </summary>
        private void validate_account_type(object sender, EventArgs e)
        {
            if (cmbaccount_type.SelectedItem != null)
            {
                string selbox = cmbaccount_type.SelectedItem.ToString();

                if (selbox == "Person (single individual)" || selbox == "Small/medium company")
                {
                    pctaccount_type_status.Image = Properties.Resources.confirmed;
                }
                else
                {
                    pctaccount_type_status.Image = Properties.Resources.not_confirmed;
                }
            }
            else
            {
                pctaccount_type_status.Image = Properties.Resources.not_confirmed;
            }
        }

        /// <summary>
        /// Same email pattern as the click handler, icon only.
        /// </summary>
        private void validate_email_address(object sender, EventArgs e)
        {
            string email = txtemail_address.Text;
            System.Text.RegularExpressions.Regex email_reg = new System.Text.RegularExpressions.Regex(@"(?i)^[a-z0-9_\+-]+(\.[a-z0-9_\+-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*\.([a-z]{2,})$");
            if (email_reg.IsMatch(email))
            {
                pctemail_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pctemail_status.Image = Properties.Resources.not_confirmed;
            }    
        }

        /// <summary>
        /// Icon only; any non-empty text gets a tick.
        /// </summary>
        private void validate_telephone_number(object sender, EventArgs e)
        {
            string telephone = txttelephone.Text;
            if (telephone != "")
            {
                pcttelephone_status.Image = Properties.Resources.confirmed;
            }
            else
            {
                pcttelephone_status.Image = Properties.Resources.not_confirmed;
            }
        }

        /// <summary>
        /// Only ever sets a tick, so leaving with no choice keeps any earlier icon.
        /// </summary>
        private void validate_heard_about(object sender, EventArgs e)
        {
            if (cmbheard_about_list.SelectedItem != null)
            {
                pctheard_from_status.Image = Properties.Resources.confirmed;
            }
        }

        /// <summary>
        /// Only ever sets a tick; an empty box keeps any earlier icon.
        /// </summary>
        private void validate_heard_about_other(object sender, EventArgs e)
        {
            if (txtheard_other.TextLength > 0)
            {
                pctheard_other_status.Image = Properties.Resources.confirmed;
            }

        }

        /// <summary>
        /// Runs on every selection change: Other enables and focuses the free-text box, while any
        /// other item disables it, clears its text and removes its icon so no stale answer reaches
        /// the click handler.
        /// </summary>
        private void check_for_other_chosen(object sender, EventArgs e)
        {
            if (cmbheard_about_list.SelectedItem != null)
            {
                if (cmbheard_about_list.SelectedItem.ToString() == "Other - Please specify below")
                {
                    txtheard_other.Enabled = true;
                    txtheard_other.Focus();
                }
                else
                {
                    txtheard_other.Enabled = false;
                    txtheard_other.Text = "";
                    pctheard_other_status.Image = null;
                }
            }
        }

        /// <summary>
        /// Hands the document link to the operating system's shell, which opens it in its default
        /// handler.
        /// </summary>
        private void btn_read_terms_Click(object sender, EventArgs e)
        {
            //open browser for terms
            System.Diagnostics.Process.Start("https://www.quickpost.example/media/docs/terms_and_conditions.pdf");
        }

        /// <summary>
        /// Hover hints: entering the username, password or account-type control shows its rule in
        /// the main form's status area, and leaving sends an empty message. Each handler looks the
        /// main form up by name, so the same open-form requirement applies.
        /// </summary>
        private void txtusername_MouseEnter(object sender, EventArgs e)
        {
            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            main.set_status_message("Enter your chosen username. Must be between 6 and 20 characters long", false);
        }

        private void txtusername_MouseLeave(object sender, EventArgs e)
        {
            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            main.set_status_message("", true);
        }

        private void txtpassword_MouseEnter(object sender, EventArgs e)
        {
            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            main.set_status_message("Enter your chosen password. Must be at least 8 characters long, contain both uppercase and lowercase letters and at least 1 numeric character", false);
        }

        private void txtpassword_MouseLeave(object sender, EventArgs e)
        {
            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            main.set_status_message("", true);
        }

        private void cmbaccount_type_MouseEnter(object sender, EventArgs e)
        {
            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            main.set_status_message("Select the type of payment account you would like", false);
        }

        private void cmbaccount_type_MouseLeave(object sender, EventArgs e)
        {
            Main_Form main = (Main_Form)Application.OpenForms["Main_Form"];
            main.set_status_message("", true);
        }

        /// <summary>
        /// Releases the designer container when one exists, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: every control sits on one panel sized to the form, each status
        /// picture sits just right of its field, and TabIndex 1 to 11 runs down the left column,
        /// then the right, ending on Next Step. Controls added earlier are drawn in front, so the
        /// background images added last stay behind the borderless text boxes they frame.
        /// Validation handlers are wired to Leave events, and the heard-about list also to
        /// SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(stage1));
            this.pnlaccount_info = new Panel();
            this.panel1 = new Panel();
            this.btn_read_terms = new Button();
            this.btnnext_step = new Button();
            this.rdbtnspecial_offers = new CheckBox();
            this.rdbtnread_terms = new CheckBox();
            this.pctheard_other_status = new PictureBox();
            this.pctheard_from_status = new PictureBox();
            this.pctpassword_status = new PictureBox();
            this.txtusername = new TextBox();
            this.pcttelephone_status = new PictureBox();
            this.pctemail_status = new PictureBox();
            this.pctaccount_type_status = new PictureBox();
            this.pctconfirm_password_status = new PictureBox();
            this.pctusernamestatus = new PictureBox();
            this.txtheard_other = new TextBox();
            this.lblterms_conditions_desc = new Label();
            this.lblterms_conditions = new Label();
            this.lblheard_other = new Label();
            this.cmbheard_about_list = new ComboBox();
            this.lblchoose_from_list = new Label();
            this.lblheardaboutdescr = new Label();
            this.lblheardabout = new Label();
            this.lblemail_valid = new Label();
            this.txttelephone = new TextBox();
            this.lbltelephone = new Label();
            this.txtemail_address = new TextBox();
            this.lblemail_address = new Label();
            this.cmbaccount_type = new ComboBox();
            this.lblaccount_type = new Label();
            this.lblconfirm_password = new Label();
            this.txtconfirm_password = new TextBox();
            this.lblpassword = new Label();
            this.txtpassword = new TextBox();
            this.lblchoose_password = new Label();
            this.lblusername_length = new Label();
            this.lblusername = new Label();
            this.lblchoose_username = new Label();
            this.lblaccount_details = new Label();
            this.lblcreate_account = new Label();
            this.pctusername_bg = new PictureBox();
            this.pctpassword_bg = new PictureBox();
            this.pctconfirm_passwordbg = new PictureBox();
            this.pctaccount_typebg = new PictureBox();
            this.pctemail_addressbg = new PictureBox();
            this.pcttelephone_numberbg = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.pctother_bg = new PictureBox();
            this.pnlaccount_info.SuspendLayout();
            ((ISupportInitialize)(this.pctheard_other_status)).BeginInit();
            ((ISupportInitialize)(this.pctheard_from_status)).BeginInit();
            ((ISupportInitialize)(this.pctpassword_status)).BeginInit();
            ((ISupportInitialize)(this.pcttelephone_status)).BeginInit();
            ((ISupportInitialize)(this.pctemail_status)).BeginInit();
            ((ISupportInitialize)(this.pctaccount_type_status)).BeginInit();
            ((ISupportInitialize)(this.pctconfirm_password_status)).BeginInit();
            ((ISupportInitialize)(this.pctusernamestatus)).BeginInit();
            ((ISupportInitialize)(this.pctusername_bg)).BeginInit();
            ((ISupportInitialize)(this.pctpassword_bg)).BeginInit();
            ((ISupportInitialize)(this.pctconfirm_passwordbg)).BeginInit();
            ((ISupportInitialize)(this.pctaccount_typebg)).BeginInit();
            ((ISupportInitialize)(this.pctemail_addressbg)).BeginInit();
            ((ISupportInitialize)(this.pcttelephone_numberbg)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pctother_bg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlaccount_info
            // 
            this.pnlaccount_info.BackColor = Color.FromArgb(253, 253, 253);
            this.pnlaccount_info.Controls.Add(this.panel1);
            this.pnlaccount_info.Controls.Add(this.btn_read_terms);
            this.pnlaccount_info.Controls.Add(this.btnnext_step);
            this.pnlaccount_info.Controls.Add(this.rdbtnspecial_offers);
            this.pnlaccount_info.Controls.Add(this.rdbtnread_terms);
            this.pnlaccount_info.Controls.Add(this.pctheard_other_status);
            this.pnlaccount_info.Controls.Add(this.pctheard_from_status);
            this.pnlaccount_info.Controls.Add(this.pctpassword_status);
            this.pnlaccount_info.Controls.Add(this.txtusername);
            this.pnlaccount_info.Controls.Add(this.pcttelephone_status);
            this.pnlaccount_info.Controls.Add(this.pctemail_status);
            this.pnlaccount_info.Controls.Add(this.pctaccount_type_status);
            this.pnlaccount_info.Controls.Add(this.pctconfirm_password_status);
            this.pnlaccount_info.Controls.Add(this.pctusernamestatus);
            this.pnlaccount_info.Controls.Add(this.txtheard_other);
            this.pnlaccount_info.Controls.Add(this.lblterms_conditions_desc);
            this.pnlaccount_info.Controls.Add(this.lblterms_conditions);
            this.pnlaccount_info.Controls.Add(this.lblheard_other);
            this.pnlaccount_info.Controls.Add(this.cmbheard_about_list);
            this.pnlaccount_info.Controls.Add(this.lblchoose_from_list);
            this.pnlaccount_info.Controls.Add(this.lblheardaboutdescr);
            this.pnlaccount_info.Controls.Add(this.lblheardabout);
            this.pnlaccount_info.Controls.Add(this.lblemail_valid);
            this.pnlaccount_info.Controls.Add(this.txttelephone);
            this.pnlaccount_info.Controls.Add(this.lbltelephone);
            this.pnlaccount_info.Controls.Add(this.txtemail_address);
            this.pnlaccount_info.Controls.Add(this.lblemail_address);
            this.pnlaccount_info.Controls.Add(this.cmbaccount_type);
            this.pnlaccount_info.Controls.Add(this.lblaccount_type);
            this.pnlaccount_info.Controls.Add(this.lblconfirm_password);
            this.pnlaccount_info.Controls.Add(this.txtconfirm_password);
            this.pnlaccount_info.Controls.Add(this.lblpassword);
            this.pnlaccount_info.Controls.Add(this.txtpassword);
            this.pnlaccount_info.Controls.Add(this.lblchoose_password);
            this.pnlaccount_info.Controls.Add(this.lblusername_length);
            this.pnlaccount_info.Controls.Add(this.lblusername);
            this.pnlaccount_info.Controls.Add(this.lblchoose_username);
            this.pnlaccount_info.Controls.Add(this.lblaccount_details);
            this.pnlaccount_info.Controls.Add(this.lblcreate_account);
            this.pnlaccount_info.Controls.Add(this.pctusername_bg);
            this.pnlaccount_info.Controls.Add(this.pctpassword_bg);
            this.pnlaccount_info.Controls.Add(this.pctconfirm_passwordbg);
            this.pnlaccount_info.Controls.Add(this.pctaccount_typebg);
            this.pnlaccount_info.Controls.Add(this.pctemail_addressbg);
            this.pnlaccount_info.Controls.Add(this.pcttelephone_numberbg);
            this.pnlaccount_info.Controls.Add(this.pictureBox1);
            this.pnlaccount_info.Controls.Add(this.pctother_bg);
            this.pnlaccount_info.Location = new Point(0, -1);
            this.pnlaccount_info.Name = "pnlaccount_info";
            this.pnlaccount_info.Size = new Size(752, 558);
            this.pnlaccount_info.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Silver;
            this.panel1.Location = new Point(367, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1, 496);
            this.panel1.TabIndex = 138;
            // 
            // btn_read_terms
            // 
            this.btn_read_terms.Location = new Point(413, 433);
            this.btn_read_terms.Name = "btn_read_terms";
            this.btn_read_terms.Size = new Size(145, 20);
            this.btn_read_terms.TabIndex = 49;
            this.btn_read_terms.Text = "View Terms and Conditions";
            this.btn_read_terms.UseVisualStyleBackColor = true;
            this.btn_read_terms.Click += new EventHandler(this.btn_read_terms_Click);
            // 
            // btnnext_step
            // 
            this.btnnext_step.BackColor = Color.FromArgb(253, 253, 253);
            this.btnnext_step.BackgroundImage = Properties.Resources.print_button;
            this.btnnext_step.BackgroundImageLayout = ImageLayout.None;
            this.btnnext_step.FlatAppearance.BorderColor = Color.FromArgb(253, 253, 253);
            this.btnnext_step.FlatAppearance.BorderSize = 0;
            this.btnnext_step.FlatAppearance.MouseDownBackColor = Color.FromArgb(253, 253, 253);
            this.btnnext_step.FlatAppearance.MouseOverBackColor = Color.FromArgb(253, 253, 253);
            this.btnnext_step.FlatStyle = FlatStyle.Flat;
            this.btnnext_step.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnnext_step.ForeColor = Color.White;
            this.btnnext_step.Location = new Point(598, 514);
            this.btnnext_step.Name = "btnnext_step";
            this.btnnext_step.Size = new Size(145, 35);
            this.btnnext_step.TabIndex = 11;
            this.btnnext_step.Text = "Next Step";
            this.btnnext_step.UseVisualStyleBackColor = false;
            this.btnnext_step.Click += new EventHandler(this.btnnext_step_Click);
            // 
            // rdbtnspecial_offers
            // 
            this.rdbtnspecial_offers.AutoSize = true;
            this.rdbtnspecial_offers.BackColor = Color.Transparent;
            this.rdbtnspecial_offers.Location = new Point(391, 465);
            this.rdbtnspecial_offers.Name = "rdbtnspecial_offers";
            this.rdbtnspecial_offers.Size = new Size(296, 30);
            this.rdbtnspecial_offers.TabIndex = 10;
            this.rdbtnspecial_offers.Text = "Tick this box to receive news and special offers from QuickPost\r\nand The Northwind Group of companies";
            this.rdbtnspecial_offers.UseVisualStyleBackColor = false;
            // 
            // rdbtnread_terms
            // 
            this.rdbtnread_terms.AutoSize = true;
            this.rdbtnread_terms.BackColor = Color.Transparent;
            this.rdbtnread_terms.Location = new Point(391, 402);
            this.rdbtnread_terms.Name = "rdbtnread_terms";
            this.rdbtnread_terms.Size = new Size(296, 30);
            this.rdbtnread_terms.TabIndex = 9;
            this.rdbtnread_terms.Text = "* I have read and agree to the QuickPost Terms and Conditions\r\n  and Service Specification.";
            this.rdbtnread_terms.UseVisualStyleBackColor = false;
            // 
            // pctheard_other_status
            // 
            this.pctheard_other_status.BackColor = Color.Transparent;
            this.pctheard_other_status.Location = new Point(584, 203);
            this.pctheard_other_status.Name = "pctheard_other_status";
            this.pctheard_other_status.Size = new Size(25, 31);
            this.pctheard_other_status.TabIndex = 48;
            this.pctheard_other_status.TabStop = false;
            // 
            // pctheard_from_status
            // 
            this.pctheard_from_status.BackColor = Color.Transparent;
            this.pctheard_from_status.Location = new Point(584, 122);
            this.pctheard_from_status.Name = "pctheard_from_status";
            this.pctheard_from_status.Size = new Size(25, 31);
            this.pctheard_from_status.TabIndex = 47;
            this.pctheard_from_status.TabStop = false;
            // 
            // pctpassword_status
            // 
            this.pctpassword_status.BackColor = Color.Transparent;
            this.pctpassword_status.Location = new Point(211, 300);
            this.pctpassword_status.Name = "pctpassword_status";
            this.pctpassword_status.Size = new Size(25, 31);
            this.pctpassword_status.TabIndex = 46;
            this.pctpassword_status.TabStop = false;
            // 
            // txtusername
            // 
            this.txtusername.BackColor = Color.FromArgb(253, 253, 253);
            this.txtusername.BorderStyle = BorderStyle.None;
            this.txtusername.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtusername.Location = new Point(23, 178);
            this.txtusername.Name = "txtusername";
            this.txtusername.Size = new Size(173, 13);
            this.txtusername.TabIndex = 1;
            this.txtusername.Leave += new EventHandler(this.validate_username_entry);
            this.txtusername.MouseEnter += new EventHandler(this.txtusername_MouseEnter);
            this.txtusername.MouseLeave += new EventHandler(this.txtusername_MouseLeave);
            // 
            // pcttelephone_status
            // 
            this.pcttelephone_status.BackColor = Color.Transparent;
            this.pcttelephone_status.Location = new Point(211, 509);
            this.pcttelephone_status.Name = "pcttelephone_status";
            this.pcttelephone_status.Size = new Size(25, 31);
            this.pcttelephone_status.TabIndex = 37;
            this.pcttelephone_status.TabStop = false;
            // 
            // pctemail_status
            // 
            this.pctemail_status.BackColor = Color.Transparent;
            this.pctemail_status.Location = new Point(211, 446);
            this.pctemail_status.Name = "pctemail_status";
            this.pctemail_status.Size = new Size(25, 31);
            this.pctemail_status.TabIndex = 36;
            this.pctemail_status.TabStop = false;
            // 
            // pctaccount_type_status
            // 
            this.pctaccount_type_status.BackColor = Color.Transparent;
            this.pctaccount_type_status.Location = new Point(211, 397);
            this.pctaccount_type_status.Name = "pctaccount_type_status";
            this.pctaccount_type_status.Size = new Size(25, 31);
            this.pctaccount_type_status.TabIndex = 35;
            this.pctaccount_type_status.TabStop = false;
            // 
            // pctconfirm_password_status
            // 
            this.pctconfirm_password_status.BackColor = Color.Transparent;
            this.pctconfirm_password_status.Location = new Point(211, 347);
            this.pctconfirm_password_status.Name = "pctconfirm_password_status";
            this.pctconfirm_password_status.Size = new Size(25, 31);
            this.pctconfirm_password_status.TabIndex = 34;
            this.pctconfirm_password_status.TabStop = false;
            // 
            // pctusernamestatus
            // 
            this.pctusernamestatus.BackColor = Color.Transparent;
            this.pctusernamestatus.Location = new Point(211, 170);
            this.pctusernamestatus.Name = "pctusernamestatus";
            this.pctusernamestatus.Size = new Size(25, 31);
            this.pctusernamestatus.TabIndex = 33;
            this.pctusernamestatus.TabStop = false;
            // 
            // txtheard_other
            // 
            this.txtheard_other.BackColor = Color.FromArgb(253, 253, 253);
            this.txtheard_other.BorderStyle = BorderStyle.None;
            this.txtheard_other.Enabled = false;
            this.txtheard_other.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtheard_other.Location = new Point(395, 198);
            this.txtheard_other.Multiline = true;
            this.txtheard_other.Name = "txtheard_other";
            this.txtheard_other.Size = new Size(175, 43);
            this.txtheard_other.TabIndex = 8;
            this.txtheard_other.Leave += new EventHandler(this.validate_heard_about_other);
            // 
            // lblterms_conditions_desc
            // 
            this.lblterms_conditions_desc.AutoSize = true;
            this.lblterms_conditions_desc.BackColor = Color.Transparent;
            this.lblterms_conditions_desc.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblterms_conditions_desc.Location = new Point(386, 304);
            this.lblterms_conditions_desc.Name = "lblterms_conditions_desc";
            this.lblterms_conditions_desc.Size = new Size(349, 70);
            this.lblterms_conditions_desc.TabIndex = 33;
            this.lblterms_conditions_desc.Text = resources.GetString("lblterms_conditions_desc.Text");
            // 
            // lblterms_conditions
            // 
            this.lblterms_conditions.AutoSize = true;
            this.lblterms_conditions.BackColor = Color.Transparent;
            this.lblterms_conditions.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblterms_conditions.Location = new Point(386, 280);
            this.lblterms_conditions.Name = "lblterms_conditions";
            this.lblterms_conditions.Size = new Size(129, 14);
            this.lblterms_conditions.TabIndex = 32;
            this.lblterms_conditions.Text = "Terms and Conditions";
            // 
            // lblheard_other
            // 
            this.lblheard_other.AutoSize = true;
            this.lblheard_other.BackColor = Color.Transparent;
            this.lblheard_other.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblheard_other.Location = new Point(389, 177);
            this.lblheard_other.Name = "lblheard_other";
            this.lblheard_other.Size = new Size(34, 14);
            this.lblheard_other.TabIndex = 31;
            this.lblheard_other.Text = "Other";
            // 
            // cmbheard_about_list
            // 
            this.cmbheard_about_list.BackColor = Color.FromArgb(253, 253, 253);
            this.cmbheard_about_list.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbheard_about_list.FlatStyle = FlatStyle.Flat;
            this.cmbheard_about_list.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbheard_about_list.FormattingEnabled = true;
            this.cmbheard_about_list.Location = new Point(395, 128);
            this.cmbheard_about_list.Name = "cmbheard_about_list";
            this.cmbheard_about_list.Size = new Size(175, 22);
            this.cmbheard_about_list.TabIndex = 7;
            this.cmbheard_about_list.SelectedIndexChanged += new EventHandler(this.check_for_other_chosen);
            this.cmbheard_about_list.Leave += new EventHandler(this.validate_heard_about);
            // 
            // lblchoose_from_list
            // 
            this.lblchoose_from_list.AutoSize = true;
            this.lblchoose_from_list.BackColor = Color.Transparent;
            this.lblchoose_from_list.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblchoose_from_list.Location = new Point(389, 110);
            this.lblchoose_from_list.Name = "lblchoose_from_list";
            this.lblchoose_from_list.Size = new Size(106, 14);
            this.lblchoose_from_list.TabIndex = 30;
            this.lblchoose_from_list.Text = "Choose from the list:";
            // 
            // lblheardaboutdescr
            // 
            this.lblheardaboutdescr.AutoSize = true;
            this.lblheardaboutdescr.BackColor = Color.Transparent;
            this.lblheardaboutdescr.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblheardaboutdescr.Location = new Point(386, 79);
            this.lblheardaboutdescr.Name = "lblheardaboutdescr";
            this.lblheardaboutdescr.Size = new Size(253, 14);
            this.lblheardaboutdescr.TabIndex = 29;
            this.lblheardaboutdescr.Text = "Please indicate how / where you heard about QuickPost.";
            // 
            // lblheardabout
            // 
            this.lblheardabout.AutoSize = true;
            this.lblheardabout.BackColor = Color.Transparent;
            this.lblheardabout.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblheardabout.Location = new Point(386, 58);
            this.lblheardabout.Name = "lblheardabout";
            this.lblheardabout.Size = new Size(172, 14);
            this.lblheardabout.TabIndex = 28;
            this.lblheardabout.Text = "How did you hear about QuickPost?";
            // 
            // lblemail_valid
            // 
            this.lblemail_valid.AutoSize = true;
            this.lblemail_valid.BackColor = Color.Transparent;
            this.lblemail_valid.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblemail_valid.ForeColor = Color.Gray;
            this.lblemail_valid.Location = new Point(67, 479);
            this.lblemail_valid.Name = "lblemail_valid";
            this.lblemail_valid.Size = new Size(84, 11);
            this.lblemail_valid.TabIndex = 21;
            this.lblemail_valid.Text = "Needs to be valid";
            // 
            // txttelephone
            // 
            this.txttelephone.BackColor = Color.FromArgb(253, 253, 253);
            this.txttelephone.BorderStyle = BorderStyle.None;
            this.txttelephone.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txttelephone.Location = new Point(23, 521);
            this.txttelephone.Name = "txttelephone";
            this.txttelephone.Size = new Size(174, 13);
            this.txttelephone.TabIndex = 6;
            this.txttelephone.Leave += new EventHandler(this.validate_telephone_number);
            // 
            // lbltelephone
            // 
            this.lbltelephone.AutoSize = true;
            this.lbltelephone.BackColor = Color.Transparent;
            this.lbltelephone.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbltelephone.Location = new Point(16, 498);
            this.lbltelephone.Name = "lbltelephone";
            this.lbltelephone.Size = new Size(103, 14);
            this.lbltelephone.TabIndex = 27;
            this.lbltelephone.Text = "Telephone Number *";
            // 
            // txtemail_address
            // 
            this.txtemail_address.BackColor = Color.FromArgb(253, 253, 253);
            this.txtemail_address.BorderStyle = BorderStyle.None;
            this.txtemail_address.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtemail_address.Location = new Point(23, 455);
            this.txtemail_address.Name = "txtemail_address";
            this.txtemail_address.Size = new Size(174, 13);
            this.txtemail_address.TabIndex = 5;
            this.txtemail_address.Leave += new EventHandler(this.validate_email_address);
            // 
            // lblemail_address
            // 
            this.lblemail_address.AutoSize = true;
            this.lblemail_address.BackColor = Color.Transparent;
            this.lblemail_address.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblemail_address.Location = new Point(16, 433);
            this.lblemail_address.Name = "lblemail_address";
            this.lblemail_address.Size = new Size(82, 14);
            this.lblemail_address.TabIndex = 26;
            this.lblemail_address.Text = "Email Address *";
            // 
            // cmbaccount_type
            // 
            this.cmbaccount_type.BackColor = Color.FromArgb(253, 253, 253);
            this.cmbaccount_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbaccount_type.FlatStyle = FlatStyle.Flat;
            this.cmbaccount_type.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbaccount_type.FormattingEnabled = true;
            this.cmbaccount_type.Location = new Point(22, 401);
            this.cmbaccount_type.Name = "cmbaccount_type";
            this.cmbaccount_type.Size = new Size(174, 22);
            this.cmbaccount_type.TabIndex = 4;
            this.cmbaccount_type.Leave += new EventHandler(this.validate_account_type);
            this.cmbaccount_type.MouseEnter += new EventHandler(this.cmbaccount_type_MouseEnter);
            this.cmbaccount_type.MouseLeave += new EventHandler(this.cmbaccount_type_MouseLeave);
            // 
            // lblaccount_type
            // 
            this.lblaccount_type.AutoSize = true;
            this.lblaccount_type.BackColor = Color.Transparent;
            this.lblaccount_type.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblaccount_type.Location = new Point(16, 383);
            this.lblaccount_type.Name = "lblaccount_type";
            this.lblaccount_type.Size = new Size(81, 14);
            this.lblaccount_type.TabIndex = 25;
            this.lblaccount_type.Text = "Account Type *";
            // 
            // lblconfirm_password
            // 
            this.lblconfirm_password.AutoSize = true;
            this.lblconfirm_password.BackColor = Color.Transparent;
            this.lblconfirm_password.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblconfirm_password.Location = new Point(16, 335);
            this.lblconfirm_password.Name = "lblconfirm_password";
            this.lblconfirm_password.Size = new Size(104, 14);
            this.lblconfirm_password.TabIndex = 24;
            this.lblconfirm_password.Text = "Confirm Password *";
            // 
            // txtconfirm_password
            // 
            this.txtconfirm_password.BackColor = Color.FromArgb(253, 253, 253);
            this.txtconfirm_password.BorderStyle = BorderStyle.None;
            this.txtconfirm_password.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtconfirm_password.Location = new Point(23, 356);
            this.txtconfirm_password.Name = "txtconfirm_password";
            this.txtconfirm_password.PasswordChar = '*';
            this.txtconfirm_password.Size = new Size(174, 13);
            this.txtconfirm_password.TabIndex = 3;
            this.txtconfirm_password.Leave += new EventHandler(this.validate_confirm_password);
            // 
            // lblpassword
            // 
            this.lblpassword.AutoSize = true;
            this.lblpassword.BackColor = Color.Transparent;
            this.lblpassword.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblpassword.Location = new Point(16, 288);
            this.lblpassword.Name = "lblpassword";
            this.lblpassword.Size = new Size(64, 14);
            this.lblpassword.TabIndex = 23;
            this.lblpassword.Text = "Password *";
            // 
            // txtpassword
            // 
            this.txtpassword.BackColor = Color.FromArgb(253, 253, 253);
            this.txtpassword.BorderStyle = BorderStyle.None;
            this.txtpassword.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtpassword.Location = new Point(23, 309);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.Size = new Size(173, 13);
            this.txtpassword.TabIndex = 2;
            this.txtpassword.Leave += new EventHandler(this.validate_password);
            this.txtpassword.MouseEnter += new EventHandler(this.txtpassword_MouseEnter);
            this.txtpassword.MouseLeave += new EventHandler(this.txtpassword_MouseLeave);
            // 
            // lblchoose_password
            // 
            this.lblchoose_password.AutoSize = true;
            this.lblchoose_password.BackColor = Color.Transparent;
            this.lblchoose_password.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblchoose_password.Location = new Point(16, 219);
            this.lblchoose_password.Name = "lblchoose_password";
            this.lblchoose_password.Size = new Size(352, 56);
            this.lblchoose_password.TabIndex = 22;
            this.lblchoose_password.Text = resources.GetString("lblchoose_password.Text");
            // 
            // lblusername_length
            // 
            this.lblusername_length.AutoSize = true;
            this.lblusername_length.BackColor = Color.Transparent;
            this.lblusername_length.Font = new Font("Arial", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblusername_length.ForeColor = Color.Gray;
            this.lblusername_length.Location = new Point(40, 199);
            this.lblusername_length.Name = "lblusername_length";
            this.lblusername_length.Size = new Size(138, 11);
            this.lblusername_length.TabIndex = 8;
            this.lblusername_length.Text = "Between 6-20 characters long";
            // 
            // lblusername
            // 
            this.lblusername.AutoSize = true;
            this.lblusername.BackColor = Color.Transparent;
            this.lblusername.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblusername.Location = new Point(16, 153);
            this.lblusername.Name = "lblusername";
            this.lblusername.Size = new Size(63, 14);
            this.lblusername.TabIndex = 7;
            this.lblusername.Text = "Username *";
            // 
            // lblchoose_username
            // 
            this.lblchoose_username.AutoSize = true;
            this.lblchoose_username.BackColor = Color.Transparent;
            this.lblchoose_username.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblchoose_username.Location = new Point(16, 79);
            this.lblchoose_username.Name = "lblchoose_username";
            this.lblchoose_username.Size = new Size(347, 56);
            this.lblchoose_username.TabIndex = 21;
            this.lblchoose_username.Text = resources.GetString("lblchoose_username.Text");
            // 
            // lblaccount_details
            // 
            this.lblaccount_details.AutoSize = true;
            this.lblaccount_details.BackColor = Color.Transparent;
            this.lblaccount_details.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblaccount_details.Location = new Point(16, 58);
            this.lblaccount_details.Name = "lblaccount_details";
            this.lblaccount_details.Size = new Size(92, 14);
            this.lblaccount_details.TabIndex = 4;
            this.lblaccount_details.Text = "Account details";
            // 
            // lblcreate_account
            // 
            this.lblcreate_account.AutoSize = true;
            this.lblcreate_account.BackColor = Color.Transparent;
            this.lblcreate_account.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcreate_account.Location = new Point(281, 11);
            this.lblcreate_account.Name = "lblcreate_account";
            this.lblcreate_account.Size = new Size(197, 24);
            this.lblcreate_account.TabIndex = 3;
            this.lblcreate_account.Text = "Create an Account";
            // 
            // pctusername_bg
            // 
            this.pctusername_bg.Image = ((Image)(resources.GetObject("pctusername_bg.Image")));
            this.pctusername_bg.Location = new Point(16, 172);
            this.pctusername_bg.Name = "pctusername_bg";
            this.pctusername_bg.Size = new Size(187, 25);
            this.pctusername_bg.TabIndex = 38;
            this.pctusername_bg.TabStop = false;
            // 
            // pctpassword_bg
            // 
            this.pctpassword_bg.Image = ((Image)(resources.GetObject("pctpassword_bg.Image")));
            this.pctpassword_bg.Location = new Point(16, 303);
            this.pctpassword_bg.Name = "pctpassword_bg";
            this.pctpassword_bg.Size = new Size(187, 25);
            this.pctpassword_bg.TabIndex = 39;
            this.pctpassword_bg.TabStop = false;
            // 
            // pctconfirm_passwordbg
            // 
            this.pctconfirm_passwordbg.Image = ((Image)(resources.GetObject("pctconfirm_passwordbg.Image")));
            this.pctconfirm_passwordbg.Location = new Point(16, 350);
            this.pctconfirm_passwordbg.Name = "pctconfirm_passwordbg";
            this.pctconfirm_passwordbg.Size = new Size(187, 25);
            this.pctconfirm_passwordbg.TabIndex = 40;
            this.pctconfirm_passwordbg.TabStop = false;
            // 
            // pctaccount_typebg
            // 
            this.pctaccount_typebg.Image = ((Image)(resources.GetObject("pctaccount_typebg.Image")));
            this.pctaccount_typebg.Location = new Point(16, 399);
            this.pctaccount_typebg.Name = "pctaccount_typebg";
            this.pctaccount_typebg.Size = new Size(187, 25);
            this.pctaccount_typebg.TabIndex = 41;
            this.pctaccount_typebg.TabStop = false;
            // 
            // pctemail_addressbg
            // 
            this.pctemail_addressbg.Image = ((Image)(resources.GetObject("pctemail_addressbg.Image")));
            this.pctemail_addressbg.Location = new Point(16, 449);
            this.pctemail_addressbg.Name = "pctemail_addressbg";
            this.pctemail_addressbg.Size = new Size(187, 25);
            this.pctemail_addressbg.TabIndex = 42;
            this.pctemail_addressbg.TabStop = false;
            // 
            // pcttelephone_numberbg
            // 
            this.pcttelephone_numberbg.Image = ((Image)(resources.GetObject("pcttelephone_numberbg.Image")));
            this.pcttelephone_numberbg.Location = new Point(16, 515);
            this.pcttelephone_numberbg.Name = "pcttelephone_numberbg";
            this.pcttelephone_numberbg.Size = new Size(187, 25);
            this.pcttelephone_numberbg.TabIndex = 43;
            this.pcttelephone_numberbg.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(389, 126);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(187, 25);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // pctother_bg
            // 
            this.pctother_bg.Image = ((Image)(resources.GetObject("pctother_bg.Image")));
            this.pctother_bg.Location = new Point(389, 194);
            this.pctother_bg.Name = "pctother_bg";
            this.pctother_bg.Size = new Size(187, 50);
            this.pctother_bg.TabIndex = 45;
            this.pctother_bg.TabStop = false;
            // 
            // stage1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 558);
            this.Controls.Add(this.pnlaccount_info);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "stage1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.stage1_Load);
            this.pnlaccount_info.ResumeLayout(false);
            this.pnlaccount_info.PerformLayout();
            ((ISupportInitialize)(this.pctheard_other_status)).EndInit();
            ((ISupportInitialize)(this.pctheard_from_status)).EndInit();
            ((ISupportInitialize)(this.pctpassword_status)).EndInit();
            ((ISupportInitialize)(this.pcttelephone_status)).EndInit();
            ((ISupportInitialize)(this.pctemail_status)).EndInit();
            ((ISupportInitialize)(this.pctaccount_type_status)).EndInit();
            ((ISupportInitialize)(this.pctconfirm_password_status)).EndInit();
            ((ISupportInitialize)(this.pctusernamestatus)).EndInit();
            ((ISupportInitialize)(this.pctusername_bg)).EndInit();
            ((ISupportInitialize)(this.pctpassword_bg)).EndInit();
            ((ISupportInitialize)(this.pctconfirm_passwordbg)).EndInit();
            ((ISupportInitialize)(this.pctaccount_typebg)).EndInit();
            ((ISupportInitialize)(this.pctemail_addressbg)).EndInit();
            ((ISupportInitialize)(this.pcttelephone_numberbg)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pctother_bg)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
