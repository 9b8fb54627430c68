using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvaRo
{
    /// <summary>
    /// Window of the account wizard ("stage1": new account, stage1 then stage2 then stage3) and of
    /// My Account ("stage3"). The stages sit in pnlmain; stage1 and stage2 store what the user
    /// entered in the sub* fields, which stage3 sends to createAccount.
    /// </summary>
    public partial class Main_Form : Form
    {
        public string subusername = "";
        public string subpassword = "";
        public string subaccounttype = "";
        public string subemailaddress = "";
        public string subtelephone = "";
        public string subheardabout = "";
        public string subheardaboutother = "";
        public bool subtermsandconditions = false;
        public bool subspecialoffers = false;
        public string subfirstname = "";
        public string sublastname = "";
        public string subcompanyname = "";
        public string subaddress = "";
        public string subaddress2 = "";
        public string subaddress3 = "";
        public string subtown = "";
        public int subcounty = 0;
        public int subcountry = 0;
        public string subpostcode = "";
        public int subbillingMethod = 0;

        private string strStage;

        public Main_Form(string stage)
        {
            InitializeComponent();
            strStage = stage;
        }

        /// <summary>
        /// The first stage is added on Load, when this form is already listed in
        /// Application.OpenForms, where the stages look it up.
        /// </summary>
        private void Main_Form_Load(object sender, EventArgs e)
        {
            Form frm;
            if (strStage == "stage3")
            {
                Text = "My Account";
                picture_stage3();
                stage3 settings = new stage3();
                settings.bMyAccount = true;
                frm = settings;
            }
            else
            {
                frm = new stage1();
            }
            frm.TopLevel = false;
            frm.Visible = true;
            pnlmain.Controls.Add(frm);
            frm.BringToFront();
        }

        /// <summary>
        /// Mono places a form by its StartPosition even when it is not top level; a stage sits at
        /// the top left of pnlmain.
        /// </summary>
        private void pnlmain_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.Location = Point.Empty;
        }

        public void picture_stage2()
        {
            show_stage(lblstage2);
        }

        public void picture_stage3()
        {
            show_stage(lblstage3);
        }

        private void show_stage(Label current)
        {
            foreach (Label lbl in new Label[] { lblstage1, lblstage2, lblstage3 })
            {
                lbl.ForeColor = (lbl == current) ? Color.Black : Color.Gray;
            }
        }

        public void set_status_message(string message, bool clear)
        {
            lblstatus.Text = clear ? "" : message;
        }
    }
}
