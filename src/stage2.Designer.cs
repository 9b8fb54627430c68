namespace ZalvaRo
{
    partial class stage2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(stage2));
            this.pnl_payment_info = new System.Windows.Forms.Panel();
            this.cmbCounty = new System.Windows.Forms.ComboBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtpostcode = new System.Windows.Forms.TextBox();
            this.pctpostcode_status = new System.Windows.Forms.PictureBox();
            this.lblpostcode = new System.Windows.Forms.Label();
            this.pctpostcodebg = new System.Windows.Forms.PictureBox();
            this.lblpayment_description = new System.Windows.Forms.Label();
            this.pctcountry_status = new System.Windows.Forms.PictureBox();
            this.lblcountry = new System.Windows.Forms.Label();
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
            this.btnnext_step2 = new System.Windows.Forms.Button();
            this.pctpayment_method_status = new System.Windows.Forms.PictureBox();
            this.txtfirst_name = new System.Windows.Forms.TextBox();
            this.pctfirst_name_status = new System.Windows.Forms.PictureBox();
            this.cmbpayment_method = new System.Windows.Forms.ComboBox();
            this.lblpayment_method = new System.Windows.Forms.Label();
            this.lblpayment_options = new System.Windows.Forms.Label();
            this.lblfirst_name = new System.Windows.Forms.Label();
            this.lblpayment_details = new System.Windows.Forms.Label();
            this.lblcreate_an_account2 = new System.Windows.Forms.Label();
            this.pctfirst_namebg = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.txtaddress2 = new System.Windows.Forms.TextBox();
            this.pctaddress2bg = new System.Windows.Forms.PictureBox();
            this.txtaddress3 = new System.Windows.Forms.TextBox();
            this.pctaddress3bg = new System.Windows.Forms.PictureBox();
            this.pnl_payment_info.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.pctpayment_method_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctfirst_name_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctfirst_namebg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctaddress2bg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctaddress3bg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_payment_info
            // 
            this.pnl_payment_info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.pnl_payment_info.Controls.Add(this.txtaddress3);
            this.pnl_payment_info.Controls.Add(this.pctaddress3bg);
            this.pnl_payment_info.Controls.Add(this.txtaddress2);
            this.pnl_payment_info.Controls.Add(this.pctaddress2bg);
            this.pnl_payment_info.Controls.Add(this.cmbCounty);
            this.pnl_payment_info.Controls.Add(this.cmbCountry);
            this.pnl_payment_info.Controls.Add(this.panel1);
            this.pnl_payment_info.Controls.Add(this.txtpostcode);
            this.pnl_payment_info.Controls.Add(this.pctpostcode_status);
            this.pnl_payment_info.Controls.Add(this.lblpostcode);
            this.pnl_payment_info.Controls.Add(this.pctpostcodebg);
            this.pnl_payment_info.Controls.Add(this.lblpayment_description);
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
            this.pnl_payment_info.Controls.Add(this.btnnext_step2);
            this.pnl_payment_info.Controls.Add(this.pctpayment_method_status);
            this.pnl_payment_info.Controls.Add(this.txtfirst_name);
            this.pnl_payment_info.Controls.Add(this.pctfirst_name_status);
            this.pnl_payment_info.Controls.Add(this.cmbpayment_method);
            this.pnl_payment_info.Controls.Add(this.lblpayment_method);
            this.pnl_payment_info.Controls.Add(this.lblpayment_options);
            this.pnl_payment_info.Controls.Add(this.lblfirst_name);
            this.pnl_payment_info.Controls.Add(this.lblpayment_details);
            this.pnl_payment_info.Controls.Add(this.lblcreate_an_account2);
            this.pnl_payment_info.Controls.Add(this.pctfirst_namebg);
            this.pnl_payment_info.Controls.Add(this.pictureBox5);
            this.pnl_payment_info.Location = new System.Drawing.Point(0, -1);
            this.pnl_payment_info.Name = "pnl_payment_info";
            this.pnl_payment_info.Size = new System.Drawing.Size(752, 558);
            this.pnl_payment_info.TabIndex = 23;
            this.pnl_payment_info.Visible = false;
            // 
            // cmbCounty
            // 
            this.cmbCounty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.cmbCounty.DropDownHeight = 80;
            this.cmbCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCounty.FormattingEnabled = true;
            this.cmbCounty.IntegralHeight = false;
            this.cmbCounty.Location = new System.Drawing.Point(22, 403);
            this.cmbCounty.Name = "cmbCounty";
            this.cmbCounty.Size = new System.Drawing.Size(175, 21);
            this.cmbCounty.TabIndex = 8;
            this.cmbCounty.Leave += new System.EventHandler(this.validate_county);
            // 
            // cmbCountry
            // 
            this.cmbCountry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.cmbCountry.DropDownHeight = 80;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.IntegralHeight = false;
            this.cmbCountry.Location = new System.Drawing.Point(22, 450);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(175, 21);
            this.cmbCountry.TabIndex = 9;
            this.cmbCountry.SelectedIndexChanged += new System.EventHandler(this.cmbCountry_SelectedIndexChanged);
            this.cmbCountry.Leave += new System.EventHandler(this.validate_country);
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
            this.txtpostcode.Location = new System.Drawing.Point(23, 501);
            this.txtpostcode.Name = "txtpostcode";
            this.txtpostcode.Size = new System.Drawing.Size(173, 13);
            this.txtpostcode.TabIndex = 10;
            this.txtpostcode.Leave += new System.EventHandler(this.validate_postcode);
            // 
            // pctpostcode_status
            // 
            this.pctpostcode_status.BackColor = System.Drawing.Color.Transparent;
            this.pctpostcode_status.Location = new System.Drawing.Point(211, 493);
            this.pctpostcode_status.Name = "pctpostcode_status";
            this.pctpostcode_status.Size = new System.Drawing.Size(25, 31);
            this.pctpostcode_status.TabIndex = 80;
            this.pctpostcode_status.TabStop = false;
            // 
            // lblpostcode
            // 
            this.lblpostcode.AutoSize = true;
            this.lblpostcode.BackColor = System.Drawing.Color.Transparent;
            this.lblpostcode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpostcode.Location = new System.Drawing.Point(16, 476);
            this.lblpostcode.Name = "lblpostcode";
            this.lblpostcode.Size = new System.Drawing.Size(87, 14);
            this.lblpostcode.TabIndex = 79;
            this.lblpostcode.Text = "Post / Zip Code *";
            // 
            // pctpostcodebg
            // 
            this.pctpostcodebg.Image = ((System.Drawing.Image)(resources.GetObject("pctpostcodebg.Image")));
            this.pctpostcodebg.Location = new System.Drawing.Point(16, 495);
            this.pctpostcodebg.Name = "pctpostcodebg";
            this.pctpostcodebg.Size = new System.Drawing.Size(187, 25);
            this.pctpostcodebg.TabIndex = 81;
            this.pctpostcodebg.TabStop = false;
            // 
            // lblpayment_description
            // 
            this.lblpayment_description.AutoSize = true;
            this.lblpayment_description.BackColor = System.Drawing.Color.Transparent;
            this.lblpayment_description.Location = new System.Drawing.Point(386, 139);
            this.lblpayment_description.Name = "lblpayment_description";
            this.lblpayment_description.Size = new System.Drawing.Size(336, 91);
            this.lblpayment_description.TabIndex = 77;
            this.lblpayment_description.Text = resources.GetString("lblpayment_description.Text");
            // 
            // pctcountry_status
            // 
            this.pctcountry_status.BackColor = System.Drawing.Color.Transparent;
            this.pctcountry_status.Location = new System.Drawing.Point(211, 446);
            this.pctcountry_status.Name = "pctcountry_status";
            this.pctcountry_status.Size = new System.Drawing.Size(25, 31);
            this.pctcountry_status.TabIndex = 70;
            this.pctcountry_status.TabStop = false;
            // 
            // lblcountry
            // 
            this.lblcountry.AutoSize = true;
            this.lblcountry.BackColor = System.Drawing.Color.Transparent;
            this.lblcountry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcountry.Location = new System.Drawing.Point(16, 429);
            this.lblcountry.Name = "lblcountry";
            this.lblcountry.Size = new System.Drawing.Size(45, 14);
            this.lblcountry.TabIndex = 69;
            this.lblcountry.Text = "Country";
            // 
            // pctcountrybg
            // 
            this.pctcountrybg.Image = ((System.Drawing.Image)(resources.GetObject("pctcountrybg.Image")));
            this.pctcountrybg.Location = new System.Drawing.Point(16, 448);
            this.pctcountrybg.Name = "pctcountrybg";
            this.pctcountrybg.Size = new System.Drawing.Size(187, 25);
            this.pctcountrybg.TabIndex = 71;
            this.pctcountrybg.TabStop = false;
            // 
            // pctcounty_status
            // 
            this.pctcounty_status.BackColor = System.Drawing.Color.Transparent;
            this.pctcounty_status.Location = new System.Drawing.Point(211, 399);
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
            this.lblcounty.Location = new System.Drawing.Point(16, 382);
            this.lblcounty.Name = "lblcounty";
            this.lblcounty.Size = new System.Drawing.Size(41, 14);
            this.lblcounty.TabIndex = 65;
            this.lblcounty.Text = "County";
            // 
            // pctcountybg
            // 
            this.pctcountybg.Image = ((System.Drawing.Image)(resources.GetObject("pctcountybg.Image")));
            this.pctcountybg.Location = new System.Drawing.Point(16, 401);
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
            this.txttown.Location = new System.Drawing.Point(23, 360);
            this.txttown.Name = "txttown";
            this.txttown.Size = new System.Drawing.Size(173, 13);
            this.txttown.TabIndex = 7;
            this.txttown.Leave += new System.EventHandler(this.validate_town);
            // 
            // pcttown_status
            // 
            this.pcttown_status.BackColor = System.Drawing.Color.Transparent;
            this.pcttown_status.Location = new System.Drawing.Point(211, 352);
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
            this.lbltown.Location = new System.Drawing.Point(16, 335);
            this.lbltown.Name = "lbltown";
            this.lbltown.Size = new System.Drawing.Size(68, 14);
            this.lbltown.TabIndex = 61;
            this.lbltown.Text = "Town / City *";
            // 
            // pcttownbg
            // 
            this.pcttownbg.Image = ((System.Drawing.Image)(resources.GetObject("pcttownbg.Image")));
            this.pcttownbg.Location = new System.Drawing.Point(16, 354);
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
            this.txtaddress.Location = new System.Drawing.Point(23, 247);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new System.Drawing.Size(173, 13);
            this.txtaddress.TabIndex = 4;
            this.txtaddress.Leave += new System.EventHandler(this.validate_address);
            // 
            // pctaddress_status
            // 
            this.pctaddress_status.BackColor = System.Drawing.Color.Transparent;
            this.pctaddress_status.Location = new System.Drawing.Point(211, 239);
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
            this.lbladdress.Location = new System.Drawing.Point(16, 222);
            this.lbladdress.Name = "lbladdress";
            this.lbladdress.Size = new System.Drawing.Size(56, 14);
            this.lbladdress.TabIndex = 57;
            this.lbladdress.Text = "Address *";
            // 
            // pctaddressbg
            // 
            this.pctaddressbg.Image = ((System.Drawing.Image)(resources.GetObject("pctaddressbg.Image")));
            this.pctaddressbg.Location = new System.Drawing.Point(16, 241);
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
            this.txtcompany_name.Location = new System.Drawing.Point(23, 200);
            this.txtcompany_name.Name = "txtcompany_name";
            this.txtcompany_name.Size = new System.Drawing.Size(173, 13);
            this.txtcompany_name.TabIndex = 3;
            this.txtcompany_name.Leave += new System.EventHandler(this.validate_company_name);
            // 
            // pctcompany_name_status
            // 
            this.pctcompany_name_status.BackColor = System.Drawing.Color.Transparent;
            this.pctcompany_name_status.Location = new System.Drawing.Point(211, 192);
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
            this.lblcompany_name.Location = new System.Drawing.Point(16, 175);
            this.lblcompany_name.Name = "lblcompany_name";
            this.lblcompany_name.Size = new System.Drawing.Size(89, 14);
            this.lblcompany_name.TabIndex = 53;
            this.lblcompany_name.Text = "Company Name *";
            // 
            // pctcompany_namebg
            // 
            this.pctcompany_namebg.Image = ((System.Drawing.Image)(resources.GetObject("pctcompany_namebg.Image")));
            this.pctcompany_namebg.Location = new System.Drawing.Point(16, 194);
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
            this.txtlast_name.Location = new System.Drawing.Point(23, 153);
            this.txtlast_name.Name = "txtlast_name";
            this.txtlast_name.Size = new System.Drawing.Size(173, 13);
            this.txtlast_name.TabIndex = 2;
            this.txtlast_name.Leave += new System.EventHandler(this.verify_last_name);
            // 
            // pctlast_name_status
            // 
            this.pctlast_name_status.BackColor = System.Drawing.Color.Transparent;
            this.pctlast_name_status.Location = new System.Drawing.Point(211, 145);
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
            this.lbllast_name.Location = new System.Drawing.Point(16, 128);
            this.lbllast_name.Name = "lbllast_name";
            this.lbllast_name.Size = new System.Drawing.Size(65, 14);
            this.lbllast_name.TabIndex = 49;
            this.lbllast_name.Text = "Last Name *";
            // 
            // pctlast_namebg
            // 
            this.pctlast_namebg.Image = ((System.Drawing.Image)(resources.GetObject("pctlast_namebg.Image")));
            this.pctlast_namebg.Location = new System.Drawing.Point(16, 147);
            this.pctlast_namebg.Name = "pctlast_namebg";
            this.pctlast_namebg.Size = new System.Drawing.Size(187, 25);
            this.pctlast_namebg.TabIndex = 51;
            this.pctlast_namebg.TabStop = false;
            // 
            // btnnext_step2
            // 
            this.btnnext_step2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnnext_step2.BackgroundImage = global::ZalvaRo.Properties.Resources.print_button;
            this.btnnext_step2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnnext_step2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnnext_step2.FlatAppearance.BorderSize = 0;
            this.btnnext_step2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnnext_step2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.btnnext_step2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnext_step2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnnext_step2.ForeColor = System.Drawing.Color.White;
            this.btnnext_step2.Location = new System.Drawing.Point(598, 514);
            this.btnnext_step2.Name = "btnnext_step2";
            this.btnnext_step2.Size = new System.Drawing.Size(145, 35);
            this.btnnext_step2.TabIndex = 12;
            this.btnnext_step2.Text = "Next Step";
            this.btnnext_step2.UseVisualStyleBackColor = false;
            this.btnnext_step2.Click += new System.EventHandler(this.btnnext_step2_Click);
            // 
            // pctpayment_method_status
            // 
            this.pctpayment_method_status.BackColor = System.Drawing.Color.Transparent;
            this.pctpayment_method_status.Location = new System.Drawing.Point(584, 268);
            this.pctpayment_method_status.Name = "pctpayment_method_status";
            this.pctpayment_method_status.Size = new System.Drawing.Size(25, 31);
            this.pctpayment_method_status.TabIndex = 47;
            this.pctpayment_method_status.TabStop = false;
            // 
            // txtfirst_name
            // 
            this.txtfirst_name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.txtfirst_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtfirst_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfirst_name.Location = new System.Drawing.Point(23, 106);
            this.txtfirst_name.Name = "txtfirst_name";
            this.txtfirst_name.Size = new System.Drawing.Size(173, 13);
            this.txtfirst_name.TabIndex = 1;
            this.txtfirst_name.Leave += new System.EventHandler(this.validate_first_name);
            // 
            // pctfirst_name_status
            // 
            this.pctfirst_name_status.BackColor = System.Drawing.Color.Transparent;
            this.pctfirst_name_status.Location = new System.Drawing.Point(211, 98);
            this.pctfirst_name_status.Name = "pctfirst_name_status";
            this.pctfirst_name_status.Size = new System.Drawing.Size(25, 31);
            this.pctfirst_name_status.TabIndex = 33;
            this.pctfirst_name_status.TabStop = false;
            // 
            // cmbpayment_method
            // 
            this.cmbpayment_method.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.cmbpayment_method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbpayment_method.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbpayment_method.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbpayment_method.FormattingEnabled = true;
            this.cmbpayment_method.Location = new System.Drawing.Point(395, 274);
            this.cmbpayment_method.Name = "cmbpayment_method";
            this.cmbpayment_method.Size = new System.Drawing.Size(175, 22);
            this.cmbpayment_method.TabIndex = 11;
            this.cmbpayment_method.Leave += new System.EventHandler(this.validate_payment_method);
            this.cmbpayment_method.MouseEnter += new System.EventHandler(this.cmbpayment_method_MouseEnter);
            this.cmbpayment_method.MouseLeave += new System.EventHandler(this.cmbpayment_method_MouseLeave);
            // 
            // lblpayment_method
            // 
            this.lblpayment_method.AutoSize = true;
            this.lblpayment_method.BackColor = System.Drawing.Color.Transparent;
            this.lblpayment_method.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpayment_method.Location = new System.Drawing.Point(389, 256);
            this.lblpayment_method.Name = "lblpayment_method";
            this.lblpayment_method.Size = new System.Drawing.Size(108, 14);
            this.lblpayment_method.TabIndex = 30;
            this.lblpayment_method.Text = "Payment method *";
            // 
            // lblpayment_options
            // 
            this.lblpayment_options.AutoSize = true;
            this.lblpayment_options.BackColor = System.Drawing.Color.Transparent;
            this.lblpayment_options.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpayment_options.Location = new System.Drawing.Point(386, 58);
            this.lblpayment_options.Name = "lblpayment_options";
            this.lblpayment_options.Size = new System.Drawing.Size(269, 56);
            this.lblpayment_options.TabIndex = 28;
            this.lblpayment_options.Text = "Payment options\r\n\r\nThe rennovio system offers 2 methods of payment:\r\nPay As You Post and Top Up.";
            // 
            // lblfirst_name
            // 
            this.lblfirst_name.AutoSize = true;
            this.lblfirst_name.BackColor = System.Drawing.Color.Transparent;
            this.lblfirst_name.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfirst_name.Location = new System.Drawing.Point(16, 81);
            this.lblfirst_name.Name = "lblfirst_name";
            this.lblfirst_name.Size = new System.Drawing.Size(64, 14);
            this.lblfirst_name.TabIndex = 7;
            this.lblfirst_name.Text = "First name *";
            // 
            // lblpayment_details
            // 
            this.lblpayment_details.AutoSize = true;
            this.lblpayment_details.BackColor = System.Drawing.Color.Transparent;
            this.lblpayment_details.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpayment_details.Location = new System.Drawing.Point(16, 58);
            this.lblpayment_details.Name = "lblpayment_details";
            this.lblpayment_details.Size = new System.Drawing.Size(95, 14);
            this.lblpayment_details.TabIndex = 4;
            this.lblpayment_details.Text = "Payment details";
            // 
            // lblcreate_an_account2
            // 
            this.lblcreate_an_account2.AutoSize = true;
            this.lblcreate_an_account2.BackColor = System.Drawing.Color.Transparent;
            this.lblcreate_an_account2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcreate_an_account2.Location = new System.Drawing.Point(281, 11);
            this.lblcreate_an_account2.Name = "lblcreate_an_account2";
            this.lblcreate_an_account2.Size = new System.Drawing.Size(197, 24);
            this.lblcreate_an_account2.TabIndex = 3;
            this.lblcreate_an_account2.Text = "Create an Account";
            // 
            // pctfirst_namebg
            // 
            this.pctfirst_namebg.Image = ((System.Drawing.Image)(resources.GetObject("pctfirst_namebg.Image")));
            this.pctfirst_namebg.Location = new System.Drawing.Point(16, 100);
            this.pctfirst_namebg.Name = "pctfirst_namebg";
            this.pctfirst_namebg.Size = new System.Drawing.Size(187, 25);
            this.pctfirst_namebg.TabIndex = 38;
            this.pctfirst_namebg.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(389, 272);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(187, 25);
            this.pictureBox5.TabIndex = 44;
            this.pictureBox5.TabStop = false;
            // 
            // txtaddress2
            // 
            this.txtaddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.txtaddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtaddress2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtaddress2.Location = new System.Drawing.Point(23, 280);
            this.txtaddress2.Name = "txtaddress2";
            this.txtaddress2.Size = new System.Drawing.Size(173, 13);
            this.txtaddress2.TabIndex = 5;
            // 
            // pctaddress2bg
            // 
            this.pctaddress2bg.Image = ((System.Drawing.Image)(resources.GetObject("pctaddress2bg.Image")));
            this.pctaddress2bg.Location = new System.Drawing.Point(16, 274);
            this.pctaddress2bg.Name = "pctaddress2bg";
            this.pctaddress2bg.Size = new System.Drawing.Size(187, 25);
            this.pctaddress2bg.TabIndex = 142;
            this.pctaddress2bg.TabStop = false;
            // 
            // txtaddress3
            // 
            this.txtaddress3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.txtaddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtaddress3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtaddress3.Location = new System.Drawing.Point(23, 313);
            this.txtaddress3.Name = "txtaddress3";
            this.txtaddress3.Size = new System.Drawing.Size(173, 13);
            this.txtaddress3.TabIndex = 6;
            // 
            // pctaddress3bg
            // 
            this.pctaddress3bg.Image = ((System.Drawing.Image)(resources.GetObject("pctaddress3bg.Image")));
            this.pctaddress3bg.Location = new System.Drawing.Point(16, 307);
            this.pctaddress3bg.Name = "pctaddress3bg";
            this.pctaddress3bg.Size = new System.Drawing.Size(187, 25);
            this.pctaddress3bg.TabIndex = 144;
            this.pctaddress3bg.TabStop = false;
            // 
            // stage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 558);
            this.Controls.Add(this.pnl_payment_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "stage2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.stage2_Load);
            this.pnl_payment_info.ResumeLayout(false);
            this.pnl_payment_info.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.pctpayment_method_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctfirst_name_status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctfirst_namebg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctaddress2bg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctaddress3bg)).EndInit();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Panel pnl_payment_info;
        internal System.Windows.Forms.TextBox txtpostcode;
        private System.Windows.Forms.PictureBox pctpostcode_status;
        internal System.Windows.Forms.Label lblpostcode;
        private System.Windows.Forms.PictureBox pctpostcodebg;
        private System.Windows.Forms.Label lblpayment_description;
        private System.Windows.Forms.PictureBox pctcountry_status;
        internal System.Windows.Forms.Label lblcountry;
        private System.Windows.Forms.PictureBox pctcountrybg;
        private System.Windows.Forms.PictureBox pctcounty_status;
        internal System.Windows.Forms.Label lblcounty;
        private System.Windows.Forms.PictureBox pctcountybg;
        internal System.Windows.Forms.TextBox txttown;
        private System.Windows.Forms.PictureBox pcttown_status;
        internal System.Windows.Forms.Label lbltown;
        private System.Windows.Forms.PictureBox pcttownbg;
        internal System.Windows.Forms.TextBox txtaddress;
        private System.Windows.Forms.PictureBox pctaddress_status;
        internal System.Windows.Forms.Label lbladdress;
        private System.Windows.Forms.PictureBox pctaddressbg;
        internal System.Windows.Forms.TextBox txtcompany_name;
        private System.Windows.Forms.PictureBox pctcompany_name_status;
        internal System.Windows.Forms.Label lblcompany_name;
        private System.Windows.Forms.PictureBox pctcompany_namebg;
        internal System.Windows.Forms.TextBox txtlast_name;
        private System.Windows.Forms.PictureBox pctlast_name_status;
        internal System.Windows.Forms.Label lbllast_name;
        private System.Windows.Forms.PictureBox pctlast_namebg;
        internal System.Windows.Forms.Button btnnext_step2;
        private System.Windows.Forms.PictureBox pctpayment_method_status;
        internal System.Windows.Forms.TextBox txtfirst_name;
        private System.Windows.Forms.PictureBox pctfirst_name_status;
        internal System.Windows.Forms.ComboBox cmbpayment_method;
        internal System.Windows.Forms.Label lblpayment_method;
        internal System.Windows.Forms.Label lblpayment_options;
        internal System.Windows.Forms.Label lblfirst_name;
        internal System.Windows.Forms.Label lblpayment_details;
        internal System.Windows.Forms.Label lblcreate_an_account2;
        private System.Windows.Forms.PictureBox pctfirst_namebg;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbCounty;
        private System.Windows.Forms.ComboBox cmbCountry;
        internal System.Windows.Forms.TextBox txtaddress3;
        private System.Windows.Forms.PictureBox pctaddress3bg;
        internal System.Windows.Forms.TextBox txtaddress2;
        private System.Windows.Forms.PictureBox pctaddress2bg;
    }
}
