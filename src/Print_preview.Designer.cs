namespace ZalvaRo
{
    partial class Print_preview
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_holding = new System.Windows.Forms.Panel();
            this.pctemis_logo = new System.Windows.Forms.PictureBox();
            this.pctUkmaillogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pctPreview = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.zoomBar = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.pnl_secruity = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pctsecruitybg2 = new System.Windows.Forms.PictureBox();
            this.lbldeliverychoice = new System.Windows.Forms.Label();
            this.lblmail_type_choice = new System.Windows.Forms.Label();
            this.lblcolour_choice = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblLoggedIn = new System.Windows.Forms.Label();
            this.btncredit_login = new System.Windows.Forms.Button();
            this.lblbalance_value = new System.Windows.Forms.Label();
            this.pct_lock = new System.Windows.Forms.PictureBox();
            this.btndelivery_options = new System.Windows.Forms.Button();
            this.pnldelivery_options = new System.Windows.Forms.Panel();
            this.rdoSecond = new System.Windows.Forms.RadioButton();
            this.rdoFirst = new System.Windows.Forms.RadioButton();
            this.btnmail_type = new System.Windows.Forms.Button();
            this.pnlmail_type = new System.Windows.Forms.Panel();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.lstSplit = new System.Windows.Forms.ListView();
            this.clmLettters = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clmState = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pnlSideCount = new System.Windows.Forms.Panel();
            this.txtSideCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlKeyword = new System.Windows.Forms.Panel();
            this.btnDraw = new System.Windows.Forms.Button();
            this.txtSpliCoords = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSplitKeyword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSplitReset = new System.Windows.Forms.Button();
            this.cmbKeywordCoords = new System.Windows.Forms.ComboBox();
            this.rdoMulti = new System.Windows.Forms.RadioButton();
            this.rdoSingle = new System.Windows.Forms.RadioButton();
            this.btncolour_management = new System.Windows.Forms.Button();
            this.pnl_colour_management = new System.Windows.Forms.Panel();
            this.rdoMonochrome = new System.Windows.Forms.RadioButton();
            this.rdoColour = new System.Windows.Forms.RadioButton();
            this.btn_attach_file = new System.Windows.Forms.Button();
            this.pnl_attach_file = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAttNewSheet = new System.Windows.Forms.CheckBox();
            this.btnAttDown = new System.Windows.Forms.Button();
            this.btnAttUp = new System.Windows.Forms.Button();
            this.btnAttRem = new System.Windows.Forms.Button();
            this.btnAttAdd = new System.Windows.Forms.Button();
            this.lstAttach = new System.Windows.Forms.ListView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnapply_letterhead = new System.Windows.Forms.Button();
            this.pnl_apply_letterhead = new System.Windows.Forms.Panel();
            this.btnCancelUploadLH = new System.Windows.Forms.Button();
            this.btnbrowse_new_background = new System.Windows.Forms.Button();
            this.txtupload_new_background = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnload_backgrounds = new System.Windows.Forms.Button();
            this.cmbstored_backgrounds = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnMyAccount = new System.Windows.Forms.Button();
            this.btnProxy = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkLinkToAltatec = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtTimeTillTwoDayPost = new System.Windows.Forms.TextBox();
            this.lbl2ndCutoff = new System.Windows.Forms.Label();
            this.txtTimeTillNextDayPost = new System.Windows.Forms.TextBox();
            this.lbl1stCutoff = new System.Windows.Forms.Label();
            this.lblTimeTillPost = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblhidden_button_click_delivery_options = new System.Windows.Forms.Label();
            this.lblhidden_button_click_mail_type = new System.Windows.Forms.Label();
            this.lblhidden_button_click_colour_management = new System.Windows.Forms.Label();
            this.lblhidden_button_click_attach_file = new System.Windows.Forms.Label();
            this.lblhidden_button_click_apply_letterhead = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tmrUI = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.timerFileXml = new System.Windows.Forms.Timer(this.components);
            this.timerdelivery_option_panel = new System.Windows.Forms.Timer(this.components);
            this.timermail_type_panel = new System.Windows.Forms.Timer(this.components);
            this.timercolour_management_panel = new System.Windows.Forms.Timer(this.components);
            this.timerattach_file_panel = new System.Windows.Forms.Timer(this.components);
            this.timerapply_letterhead_panel = new System.Windows.Forms.Timer(this.components);
            this.pnl_holding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctemis_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctUkmaillogo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomBar)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.pnl_secruity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctsecruitybg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct_lock)).BeginInit();
            this.pnldelivery_options.SuspendLayout();
            this.pnlmail_type.SuspendLayout();
            this.pnlSplit.SuspendLayout();
            this.pnlSideCount.SuspendLayout();
            this.pnlKeyword.SuspendLayout();
            this.pnl_colour_management.SuspendLayout();
            this.pnl_attach_file.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_apply_letterhead.SuspendLayout();
            this.panel9.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_holding
            // 
            this.pnl_holding.Controls.Add(this.pctemis_logo);
            this.pnl_holding.Controls.Add(this.pctUkmaillogo);
            this.pnl_holding.Location = new System.Drawing.Point(4, 4);
            this.pnl_holding.Name = "pnl_holding";
            this.pnl_holding.Size = new System.Drawing.Size(772, 54);
            this.pnl_holding.TabIndex = 0;
            this.pnl_holding.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_holding_Paint);
            // 
            // pctemis_logo
            // 
            this.pctemis_logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctemis_logo.Location = new System.Drawing.Point(604, 6);
            this.pctemis_logo.Name = "pctemis_logo";
            this.pctemis_logo.Size = new System.Drawing.Size(160, 42);
            this.pctemis_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctemis_logo.TabIndex = 1;
            this.pctemis_logo.TabStop = false;
            this.pctemis_logo.Click += new System.EventHandler(this.pctemis_logo_Click);
            this.pctemis_logo.MouseEnter += new System.EventHandler(this.pctemis_logo_MouseEnter);
            this.pctemis_logo.MouseLeave += new System.EventHandler(this.pctemis_logo_MouseLeave);
            // 
            // pctUkmaillogo
            // 
            this.pctUkmaillogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctUkmaillogo.Location = new System.Drawing.Point(8, 6);
            this.pctUkmaillogo.Name = "pctUkmaillogo";
            this.pctUkmaillogo.Size = new System.Drawing.Size(160, 42);
            this.pctUkmaillogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctUkmaillogo.TabIndex = 0;
            this.pctUkmaillogo.TabStop = false;
            this.pctUkmaillogo.Click += new System.EventHandler(this.pctUkmaillogo_Click);
            this.pctUkmaillogo.MouseEnter += new System.EventHandler(this.pctUkmaillogo_MouseEnter);
            this.pctUkmaillogo.MouseLeave += new System.EventHandler(this.pctUkmaillogo_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pctPreview);
            this.panel1.Location = new System.Drawing.Point(4, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 440);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pctPreview
            // 
            this.pctPreview.Enabled = false;
            this.pctPreview.Location = new System.Drawing.Point(0, 0);
            this.pctPreview.Name = "pctPreview";
            this.pctPreview.Size = new System.Drawing.Size(242, 216);
            this.pctPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctPreview.TabIndex = 0;
            this.pctPreview.TabStop = false;
            this.pctPreview.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pctPreview_LoadCompleted);
            this.pctPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pctPreview_Paint);
            this.pctPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pctPreview_MouseDown);
            this.pctPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctPreview_MouseUp);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(4, 512);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 26);
            this.button1.TabIndex = 2;
            this.button1.Text = "|<";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(40, 512);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 26);
            this.button2.TabIndex = 3;
            this.button2.Text = "<";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(76, 512);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(34, 26);
            this.button3.TabIndex = 4;
            this.button3.Text = ">";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.Enabled = false;
            this.button4.Location = new System.Drawing.Point(112, 512);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(34, 26);
            this.button4.TabIndex = 5;
            this.button4.Text = ">|";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // zoomBar
            // 
            this.zoomBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zoomBar.Enabled = false;
            this.zoomBar.LargeChange = 1;
            this.zoomBar.Location = new System.Drawing.Point(152, 508);
            this.zoomBar.Name = "zoomBar";
            this.zoomBar.Size = new System.Drawing.Size(200, 45);
            this.zoomBar.TabIndex = 6;
            this.zoomBar.ValueChanged += new System.EventHandler(this.zoomBar_Scroll);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(420, 518);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Side: 1/1";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.AutoScroll = true;
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.pnl_secruity);
            this.panelButtons.Controls.Add(this.pctsecruitybg2);
            this.panelButtons.Controls.Add(this.lbldeliverychoice);
            this.panelButtons.Controls.Add(this.lblmail_type_choice);
            this.panelButtons.Controls.Add(this.lblcolour_choice);
            this.panelButtons.Controls.Add(this.txtUser);
            this.panelButtons.Controls.Add(this.txtPass);
            this.panelButtons.Controls.Add(this.btnLogin);
            this.panelButtons.Controls.Add(this.lblLoggedIn);
            this.panelButtons.Controls.Add(this.btncredit_login);
            this.panelButtons.Controls.Add(this.lblbalance_value);
            this.panelButtons.Controls.Add(this.pct_lock);
            this.panelButtons.Controls.Add(this.btndelivery_options);
            this.panelButtons.Controls.Add(this.pnldelivery_options);
            this.panelButtons.Controls.Add(this.btnmail_type);
            this.panelButtons.Controls.Add(this.pnlmail_type);
            this.panelButtons.Controls.Add(this.btncolour_management);
            this.panelButtons.Controls.Add(this.pnl_colour_management);
            this.panelButtons.Controls.Add(this.btn_attach_file);
            this.panelButtons.Controls.Add(this.pnl_attach_file);
            this.panelButtons.Controls.Add(this.btnapply_letterhead);
            this.panelButtons.Controls.Add(this.pnl_apply_letterhead);
            this.panelButtons.Controls.Add(this.btnMyAccount);
            this.panelButtons.Controls.Add(this.btnProxy);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Location = new System.Drawing.Point(480, 64);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(296, 440);
            this.panelButtons.TabIndex = 8;
            // 
            // pnl_secruity
            // 
            this.pnl_secruity.BackColor = System.Drawing.Color.White;
            this.pnl_secruity.Controls.Add(this.label1);
            this.pnl_secruity.Location = new System.Drawing.Point(66, 58);
            this.pnl_secruity.Name = "pnl_secruity";
            this.pnl_secruity.Size = new System.Drawing.Size(206, 60);
            this.pnl_secruity.TabIndex = 0;
            this.pnl_secruity.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 52);
            this.label1.TabIndex = 0;
            this.label1.Text = "Your user name and password are only sent to the rennovio web service.";
            // 
            // pctsecruitybg2
            // 
            this.pctsecruitybg2.BackColor = System.Drawing.Color.Silver;
            this.pctsecruitybg2.Location = new System.Drawing.Point(64, 56);
            this.pctsecruitybg2.Name = "pctsecruitybg2";
            this.pctsecruitybg2.Size = new System.Drawing.Size(210, 64);
            this.pctsecruitybg2.TabIndex = 1;
            this.pctsecruitybg2.TabStop = false;
            this.pctsecruitybg2.Visible = false;
            // 
            // lbldeliverychoice
            // 
            this.lbldeliverychoice.AutoSize = true;
            this.lbldeliverychoice.BackColor = System.Drawing.Color.White;
            this.lbldeliverychoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbldeliverychoice.ForeColor = System.Drawing.Color.Gray;
            this.lbldeliverychoice.Location = new System.Drawing.Point(134, 68);
            this.lbldeliverychoice.Name = "lbldeliverychoice";
            this.lbldeliverychoice.Size = new System.Drawing.Size(54, 13);
            this.lbldeliverychoice.TabIndex = 2;
            this.lbldeliverychoice.Text = "Next-Day";
            this.lbldeliverychoice.Click += new System.EventHandler(this.lbldeliverychoice_Click);
            // 
            // lblmail_type_choice
            // 
            this.lblmail_type_choice.AutoSize = true;
            this.lblmail_type_choice.BackColor = System.Drawing.Color.White;
            this.lblmail_type_choice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblmail_type_choice.ForeColor = System.Drawing.Color.Gray;
            this.lblmail_type_choice.Location = new System.Drawing.Point(134, 96);
            this.lblmail_type_choice.Name = "lblmail_type_choice";
            this.lblmail_type_choice.Size = new System.Drawing.Size(71, 13);
            this.lblmail_type_choice.TabIndex = 3;
            this.lblmail_type_choice.Text = "Single Letter";
            this.lblmail_type_choice.Click += new System.EventHandler(this.lblmail_type_choice_Click);
            // 
            // lblcolour_choice
            // 
            this.lblcolour_choice.AutoSize = true;
            this.lblcolour_choice.BackColor = System.Drawing.Color.White;
            this.lblcolour_choice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblcolour_choice.ForeColor = System.Drawing.Color.Gray;
            this.lblcolour_choice.Location = new System.Drawing.Point(134, 124);
            this.lblcolour_choice.Name = "lblcolour_choice";
            this.lblcolour_choice.Size = new System.Drawing.Size(37, 13);
            this.lblcolour_choice.TabIndex = 4;
            this.lblcolour_choice.Text = "Colour";
            this.lblcolour_choice.Click += new System.EventHandler(this.lblcolour_choice_Click);
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(4, 6);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(132, 20);
            this.txtUser.TabIndex = 5;
            this.txtUser.Text = "Username";
            this.txtUser.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtUser_MouseClick);
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(142, 6);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(132, 20);
            this.txtPass.TabIndex = 6;
            this.txtPass.Text = "Password";
            this.txtPass.Enter += new System.EventHandler(this.txtPass_Enter);
            this.txtPass.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtPass_MouseClick);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(4, 32);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 23);
            this.btnLogin.TabIndex = 7;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblLoggedIn
            // 
            this.lblLoggedIn.AutoSize = true;
            this.lblLoggedIn.Location = new System.Drawing.Point(4, 37);
            this.lblLoggedIn.Name = "lblLoggedIn";
            this.lblLoggedIn.Size = new System.Drawing.Size(54, 13);
            this.lblLoggedIn.TabIndex = 8;
            this.lblLoggedIn.Text = "Logged in";
            this.lblLoggedIn.Visible = false;
            // 
            // btncredit_login
            // 
            this.btncredit_login.Location = new System.Drawing.Point(142, 32);
            this.btncredit_login.Name = "btncredit_login";
            this.btncredit_login.Size = new System.Drawing.Size(104, 23);
            this.btncredit_login.TabIndex = 9;
            this.btncredit_login.Text = "Show Balance";
            this.btncredit_login.UseVisualStyleBackColor = true;
            this.btncredit_login.Click += new System.EventHandler(this.btncredit_login_Click);
            this.btncredit_login.MouseEnter += new System.EventHandler(this.btncredit_login_MouseEnter);
            // 
            // lblbalance_value
            // 
            this.lblbalance_value.AutoSize = true;
            this.lblbalance_value.Location = new System.Drawing.Point(142, 37);
            this.lblbalance_value.Name = "lblbalance_value";
            this.lblbalance_value.Size = new System.Drawing.Size(0, 13);
            this.lblbalance_value.TabIndex = 10;
            this.lblbalance_value.Visible = false;
            // 
            // pct_lock
            // 
            this.pct_lock.Location = new System.Drawing.Point(252, 33);
            this.pct_lock.Name = "pct_lock";
            this.pct_lock.Size = new System.Drawing.Size(20, 20);
            this.pct_lock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pct_lock.TabIndex = 11;
            this.pct_lock.TabStop = false;
            this.pct_lock.MouseEnter += new System.EventHandler(this.pct_lock_MouseEnter);
            this.pct_lock.MouseLeave += new System.EventHandler(this.pct_lock_MouseLeave);
            // 
            // btndelivery_options
            // 
            this.btndelivery_options.BackColor = System.Drawing.Color.White;
            this.btndelivery_options.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btndelivery_options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelivery_options.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btndelivery_options.Location = new System.Drawing.Point(1, 62);
            this.btndelivery_options.Name = "btndelivery_options";
            this.btndelivery_options.Size = new System.Drawing.Size(275, 26);
            this.btndelivery_options.TabIndex = 12;
            this.btndelivery_options.Text = "Delivery Options";
            this.btndelivery_options.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btndelivery_options.UseVisualStyleBackColor = false;
            this.btndelivery_options.Click += new System.EventHandler(this.btndelivery_options_Click);
            this.btndelivery_options.MouseEnter += new System.EventHandler(this.btndelivery_options_MouseEnter);
            // 
            // pnldelivery_options
            // 
            this.pnldelivery_options.Controls.Add(this.rdoSecond);
            this.pnldelivery_options.Controls.Add(this.rdoFirst);
            this.pnldelivery_options.Location = new System.Drawing.Point(1, 88);
            this.pnldelivery_options.Name = "pnldelivery_options";
            this.pnldelivery_options.Size = new System.Drawing.Size(275, 0);
            this.pnldelivery_options.TabIndex = 13;
            this.pnldelivery_options.Visible = false;
            this.pnldelivery_options.SizeChanged += new System.EventHandler(this.CollapsedPanel_SizeChanged);
            // 
            // rdoSecond
            // 
            this.rdoSecond.AutoSize = true;
            this.rdoSecond.Enabled = false;
            this.rdoSecond.Location = new System.Drawing.Point(8, 32);
            this.rdoSecond.Name = "rdoSecond";
            this.rdoSecond.Size = new System.Drawing.Size(140, 17);
            this.rdoSecond.TabIndex = 1;
            this.rdoSecond.Text = "Two-Day (Second Class)";
            this.rdoSecond.UseVisualStyleBackColor = true;
            this.rdoSecond.CheckedChanged += new System.EventHandler(this.rdoSecond_CheckedChanged);
            // 
            // rdoFirst
            // 
            this.rdoFirst.AutoSize = true;
            this.rdoFirst.Checked = true;
            this.rdoFirst.Enabled = false;
            this.rdoFirst.Location = new System.Drawing.Point(8, 8);
            this.rdoFirst.Name = "rdoFirst";
            this.rdoFirst.Size = new System.Drawing.Size(134, 17);
            this.rdoFirst.TabIndex = 0;
            this.rdoFirst.TabStop = true;
            this.rdoFirst.Text = "Next-Day (First Class)";
            this.rdoFirst.UseVisualStyleBackColor = true;
            // 
            // btnmail_type
            // 
            this.btnmail_type.BackColor = System.Drawing.Color.White;
            this.btnmail_type.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnmail_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmail_type.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnmail_type.Location = new System.Drawing.Point(1, 90);
            this.btnmail_type.Name = "btnmail_type";
            this.btnmail_type.Size = new System.Drawing.Size(275, 26);
            this.btnmail_type.TabIndex = 14;
            this.btnmail_type.Text = "Mail Type";
            this.btnmail_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnmail_type.UseVisualStyleBackColor = false;
            this.btnmail_type.Click += new System.EventHandler(this.btnmail_type_Click);
            this.btnmail_type.MouseEnter += new System.EventHandler(this.btnmail_type_MouseEnter);
            // 
            // pnlmail_type
            // 
            this.pnlmail_type.Controls.Add(this.pnlSplit);
            this.pnlmail_type.Controls.Add(this.pnlSideCount);
            this.pnlmail_type.Controls.Add(this.pnlKeyword);
            this.pnlmail_type.Controls.Add(this.btnSplitReset);
            this.pnlmail_type.Controls.Add(this.cmbKeywordCoords);
            this.pnlmail_type.Controls.Add(this.rdoMulti);
            this.pnlmail_type.Controls.Add(this.rdoSingle);
            this.pnlmail_type.Location = new System.Drawing.Point(1, 116);
            this.pnlmail_type.Name = "pnlmail_type";
            this.pnlmail_type.Size = new System.Drawing.Size(275, 0);
            this.pnlmail_type.TabIndex = 15;
            this.pnlmail_type.Visible = false;
            this.pnlmail_type.SizeChanged += new System.EventHandler(this.CollapsedPanel_SizeChanged);
            // 
            // pnlSplit
            // 
            this.pnlSplit.Controls.Add(this.lstSplit);
            this.pnlSplit.Location = new System.Drawing.Point(8, 88);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(264, 80);
            this.pnlSplit.TabIndex = 6;
            this.pnlSplit.Visible = false;
            // 
            // lstSplit
            // 
            this.lstSplit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmLettters,
            this.clmState});
            this.lstSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSplit.FullRowSelect = true;
            this.lstSplit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstSplit.HideSelection = false;
            this.lstSplit.Location = new System.Drawing.Point(0, 0);
            this.lstSplit.MultiSelect = false;
            this.lstSplit.Name = "lstSplit";
            this.lstSplit.Size = new System.Drawing.Size(264, 80);
            this.lstSplit.TabIndex = 0;
            this.lstSplit.UseCompatibleStateImageBehavior = false;
            this.lstSplit.View = System.Windows.Forms.View.Details;
            this.lstSplit.SelectedIndexChanged += new System.EventHandler(this.lstSplit_SelectedIndexChanged);
            // 
            // clmLettters
            // 
            this.clmLettters.Text = "Letter";
            this.clmLettters.Width = 76;
            // 
            // clmState
            // 
            this.clmState.Text = "State";
            this.clmState.Width = 160;
            // 
            // pnlSideCount
            // 
            this.pnlSideCount.Controls.Add(this.txtSideCount);
            this.pnlSideCount.Controls.Add(this.label4);
            this.pnlSideCount.Location = new System.Drawing.Point(8, 88);
            this.pnlSideCount.Name = "pnlSideCount";
            this.pnlSideCount.Size = new System.Drawing.Size(264, 56);
            this.pnlSideCount.TabIndex = 5;
            this.pnlSideCount.Visible = false;
            // 
            // txtSideCount
            // 
            this.txtSideCount.Location = new System.Drawing.Point(100, 1);
            this.txtSideCount.Name = "txtSideCount";
            this.txtSideCount.Size = new System.Drawing.Size(60, 20);
            this.txtSideCount.TabIndex = 1;
            this.txtSideCount.TextChanged += new System.EventHandler(this.txtSideCount_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sides per letter:";
            // 
            // pnlKeyword
            // 
            this.pnlKeyword.Controls.Add(this.btnDraw);
            this.pnlKeyword.Controls.Add(this.txtSpliCoords);
            this.pnlKeyword.Controls.Add(this.label3);
            this.pnlKeyword.Controls.Add(this.txtSplitKeyword);
            this.pnlKeyword.Controls.Add(this.label2);
            this.pnlKeyword.Location = new System.Drawing.Point(8, 88);
            this.pnlKeyword.Name = "pnlKeyword";
            this.pnlKeyword.Size = new System.Drawing.Size(264, 56);
            this.pnlKeyword.TabIndex = 4;
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(192, 26);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(72, 23);
            this.btnDraw.TabIndex = 4;
            this.btnDraw.Text = "Draw Area";
            this.btnDraw.UseVisualStyleBackColor = true;
            this.btnDraw.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // txtSpliCoords
            // 
            this.txtSpliCoords.Location = new System.Drawing.Point(60, 27);
            this.txtSpliCoords.Name = "txtSpliCoords";
            this.txtSpliCoords.Size = new System.Drawing.Size(128, 20);
            this.txtSpliCoords.TabIndex = 3;
            this.txtSpliCoords.TextChanged += new System.EventHandler(this.txtSpliCoords_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Area:";
            // 
            // txtSplitKeyword
            // 
            this.txtSplitKeyword.Location = new System.Drawing.Point(60, 1);
            this.txtSplitKeyword.Name = "txtSplitKeyword";
            this.txtSplitKeyword.Size = new System.Drawing.Size(204, 20);
            this.txtSplitKeyword.TabIndex = 1;
            this.txtSplitKeyword.TextChanged += new System.EventHandler(this.txtSplitKeyword_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Keyword:";
            // 
            // btnSplitReset
            // 
            this.btnSplitReset.Enabled = false;
            this.btnSplitReset.Location = new System.Drawing.Point(196, 61);
            this.btnSplitReset.Name = "btnSplitReset";
            this.btnSplitReset.Size = new System.Drawing.Size(76, 23);
            this.btnSplitReset.TabIndex = 3;
            this.btnSplitReset.Text = "Split";
            this.btnSplitReset.UseVisualStyleBackColor = true;
            this.btnSplitReset.Click += new System.EventHandler(this.btnSplitReset_Click);
            // 
            // cmbKeywordCoords
            // 
            this.cmbKeywordCoords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordCoords.FormattingEnabled = true;
            this.cmbKeywordCoords.Items.AddRange(new object[] {
            "Keyword",
            "Side count"});
            this.cmbKeywordCoords.Location = new System.Drawing.Point(8, 62);
            this.cmbKeywordCoords.Name = "cmbKeywordCoords";
            this.cmbKeywordCoords.Size = new System.Drawing.Size(110, 21);
            this.cmbKeywordCoords.TabIndex = 2;
            this.cmbKeywordCoords.SelectedIndex = 0;
            this.cmbKeywordCoords.SelectedIndexChanged += new System.EventHandler(this.cmbKeywordCoords_SelectedIndexChanged);
            // 
            // rdoMulti
            // 
            this.rdoMulti.AutoSize = true;
            this.rdoMulti.Location = new System.Drawing.Point(8, 32);
            this.rdoMulti.Name = "rdoMulti";
            this.rdoMulti.Size = new System.Drawing.Size(155, 17);
            this.rdoMulti.TabIndex = 1;
            this.rdoMulti.Text = "Multi Letter (Mail Merge)";
            this.rdoMulti.UseVisualStyleBackColor = true;
            this.rdoMulti.CheckedChanged += new System.EventHandler(this.rdoMulti_CheckedChanged);
            this.rdoMulti.MouseEnter += new System.EventHandler(this.rdoMulti_MouseEnter);
            // 
            // rdoSingle
            // 
            this.rdoSingle.AutoSize = true;
            this.rdoSingle.Checked = true;
            this.rdoSingle.Location = new System.Drawing.Point(8, 8);
            this.rdoSingle.Name = "rdoSingle";
            this.rdoSingle.Size = new System.Drawing.Size(87, 17);
            this.rdoSingle.TabIndex = 0;
            this.rdoSingle.TabStop = true;
            this.rdoSingle.Text = "Single Letter";
            this.rdoSingle.UseVisualStyleBackColor = true;
            this.rdoSingle.CheckedChanged += new System.EventHandler(this.rdoSingle_CheckedChanged);
            this.rdoSingle.MouseEnter += new System.EventHandler(this.rdoSingle_MouseEnter);
            // 
            // btncolour_management
            // 
            this.btncolour_management.BackColor = System.Drawing.Color.White;
            this.btncolour_management.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btncolour_management.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncolour_management.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btncolour_management.Location = new System.Drawing.Point(1, 118);
            this.btncolour_management.Name = "btncolour_management";
            this.btncolour_management.Size = new System.Drawing.Size(275, 26);
            this.btncolour_management.TabIndex = 16;
            this.btncolour_management.Text = "Colour Management";
            this.btncolour_management.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btncolour_management.UseVisualStyleBackColor = false;
            this.btncolour_management.Click += new System.EventHandler(this.btncolour_management_Click);
            this.btncolour_management.MouseEnter += new System.EventHandler(this.btncolour_management_MouseEnter);
            // 
            // pnl_colour_management
            // 
            this.pnl_colour_management.Controls.Add(this.rdoMonochrome);
            this.pnl_colour_management.Controls.Add(this.rdoColour);
            this.pnl_colour_management.Location = new System.Drawing.Point(1, 144);
            this.pnl_colour_management.Name = "pnl_colour_management";
            this.pnl_colour_management.Size = new System.Drawing.Size(275, 0);
            this.pnl_colour_management.TabIndex = 17;
            this.pnl_colour_management.Visible = false;
            this.pnl_colour_management.SizeChanged += new System.EventHandler(this.CollapsedPanel_SizeChanged);
            // 
            // rdoMonochrome
            // 
            this.rdoMonochrome.AutoSize = true;
            this.rdoMonochrome.Enabled = false;
            this.rdoMonochrome.Location = new System.Drawing.Point(8, 32);
            this.rdoMonochrome.Name = "rdoMonochrome";
            this.rdoMonochrome.Size = new System.Drawing.Size(97, 17);
            this.rdoMonochrome.TabIndex = 1;
            this.rdoMonochrome.Text = "Black && White";
            this.rdoMonochrome.UseVisualStyleBackColor = true;
            this.rdoMonochrome.CheckedChanged += new System.EventHandler(this.rdoMonochrome_CheckedChanged);
            this.rdoMonochrome.MouseEnter += new System.EventHandler(this.rdoMonochrome_MouseEnter);
            // 
            // rdoColour
            // 
            this.rdoColour.AutoSize = true;
            this.rdoColour.Checked = true;
            this.rdoColour.Enabled = false;
            this.rdoColour.Location = new System.Drawing.Point(8, 8);
            this.rdoColour.Name = "rdoColour";
            this.rdoColour.Size = new System.Drawing.Size(55, 17);
            this.rdoColour.TabIndex = 0;
            this.rdoColour.TabStop = true;
            this.rdoColour.Text = "Colour";
            this.rdoColour.UseVisualStyleBackColor = true;
            this.rdoColour.CheckedChanged += new System.EventHandler(this.rdoColour_CheckedChanged);
            this.rdoColour.MouseEnter += new System.EventHandler(this.rdoColour_MouseEnter);
            // 
            // btn_attach_file
            // 
            this.btn_attach_file.BackColor = System.Drawing.Color.White;
            this.btn_attach_file.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_attach_file.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_attach_file.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_attach_file.Location = new System.Drawing.Point(1, 146);
            this.btn_attach_file.Name = "btn_attach_file";
            this.btn_attach_file.Size = new System.Drawing.Size(275, 26);
            this.btn_attach_file.TabIndex = 18;
            this.btn_attach_file.Text = "Attach File";
            this.btn_attach_file.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_attach_file.UseVisualStyleBackColor = false;
            this.btn_attach_file.Click += new System.EventHandler(this.btn_attach_file_Click);
            this.btn_attach_file.MouseEnter += new System.EventHandler(this.btn_attach_file_MouseEnter);
            // 
            // pnl_attach_file
            // 
            this.pnl_attach_file.Controls.Add(this.groupBox1);
            this.pnl_attach_file.Location = new System.Drawing.Point(1, 172);
            this.pnl_attach_file.Name = "pnl_attach_file";
            this.pnl_attach_file.Size = new System.Drawing.Size(275, 0);
            this.pnl_attach_file.TabIndex = 19;
            this.pnl_attach_file.Visible = false;
            this.pnl_attach_file.SizeChanged += new System.EventHandler(this.CollapsedPanel_SizeChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAttNewSheet);
            this.groupBox1.Controls.Add(this.btnAttDown);
            this.groupBox1.Controls.Add(this.btnAttUp);
            this.groupBox1.Controls.Add(this.btnAttRem);
            this.groupBox1.Controls.Add(this.btnAttAdd);
            this.groupBox1.Controls.Add(this.lstAttach);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 134);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attachments (PDF)";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // chkAttNewSheet
            // 
            this.chkAttNewSheet.AutoSize = true;
            this.chkAttNewSheet.Location = new System.Drawing.Point(6, 112);
            this.chkAttNewSheet.Name = "chkAttNewSheet";
            this.chkAttNewSheet.Size = new System.Drawing.Size(163, 17);
            this.chkAttNewSheet.TabIndex = 5;
            this.chkAttNewSheet.Text = "Start each on a new sheet";
            this.chkAttNewSheet.UseVisualStyleBackColor = true;
            // 
            // btnAttDown
            // 
            this.btnAttDown.Enabled = false;
            this.btnAttDown.Location = new System.Drawing.Point(198, 87);
            this.btnAttDown.Name = "btnAttDown";
            this.btnAttDown.Size = new System.Drawing.Size(64, 23);
            this.btnAttDown.TabIndex = 4;
            this.btnAttDown.Text = "Down";
            this.btnAttDown.UseVisualStyleBackColor = true;
            this.btnAttDown.Click += new System.EventHandler(this.btnAttDown_Click);
            // 
            // btnAttUp
            // 
            this.btnAttUp.Enabled = false;
            this.btnAttUp.Location = new System.Drawing.Point(198, 63);
            this.btnAttUp.Name = "btnAttUp";
            this.btnAttUp.Size = new System.Drawing.Size(64, 23);
            this.btnAttUp.TabIndex = 3;
            this.btnAttUp.Text = "Up";
            this.btnAttUp.UseVisualStyleBackColor = true;
            this.btnAttUp.Click += new System.EventHandler(this.btnAttUp_Click);
            // 
            // btnAttRem
            // 
            this.btnAttRem.Enabled = false;
            this.btnAttRem.Location = new System.Drawing.Point(198, 39);
            this.btnAttRem.Name = "btnAttRem";
            this.btnAttRem.Size = new System.Drawing.Size(64, 23);
            this.btnAttRem.TabIndex = 2;
            this.btnAttRem.Text = "Remove";
            this.btnAttRem.UseVisualStyleBackColor = true;
            this.btnAttRem.Click += new System.EventHandler(this.btnAttRem_Click);
            // 
            // btnAttAdd
            // 
            this.btnAttAdd.Location = new System.Drawing.Point(198, 15);
            this.btnAttAdd.Name = "btnAttAdd";
            this.btnAttAdd.Size = new System.Drawing.Size(64, 23);
            this.btnAttAdd.TabIndex = 1;
            this.btnAttAdd.Text = "Add";
            this.btnAttAdd.UseVisualStyleBackColor = true;
            this.btnAttAdd.Click += new System.EventHandler(this.btnAttAdd_Click);
            // 
            // lstAttach
            // 
            this.lstAttach.Enabled = false;
            this.lstAttach.HideSelection = false;
            this.lstAttach.Location = new System.Drawing.Point(6, 16);
            this.lstAttach.Name = "lstAttach";
            this.lstAttach.Size = new System.Drawing.Size(186, 92);
            this.lstAttach.SmallImageList = this.imgList;
            this.lstAttach.TabIndex = 0;
            this.lstAttach.UseCompatibleStateImageBehavior = false;
            this.lstAttach.View = System.Windows.Forms.View.List;
            this.lstAttach.SelectedIndexChanged += new System.EventHandler(this.lstAttach_SelectedIndexChanged);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.Add("pdf", new System.Drawing.Bitmap(16, 16));
            // 
            // btnapply_letterhead
            // 
            this.btnapply_letterhead.BackColor = System.Drawing.Color.White;
            this.btnapply_letterhead.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnapply_letterhead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnapply_letterhead.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnapply_letterhead.Location = new System.Drawing.Point(1, 174);
            this.btnapply_letterhead.Name = "btnapply_letterhead";
            this.btnapply_letterhead.Size = new System.Drawing.Size(275, 26);
            this.btnapply_letterhead.TabIndex = 20;
            this.btnapply_letterhead.Text = "Apply Letterhead";
            this.btnapply_letterhead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnapply_letterhead.UseVisualStyleBackColor = false;
            this.btnapply_letterhead.Click += new System.EventHandler(this.btnapply_letterhead_Click);
            this.btnapply_letterhead.MouseEnter += new System.EventHandler(this.btnapply_letterhead_MouseEnter);
            // 
            // pnl_apply_letterhead
            // 
            this.pnl_apply_letterhead.Controls.Add(this.btnCancelUploadLH);
            this.pnl_apply_letterhead.Controls.Add(this.btnbrowse_new_background);
            this.pnl_apply_letterhead.Controls.Add(this.txtupload_new_background);
            this.pnl_apply_letterhead.Controls.Add(this.label7);
            this.pnl_apply_letterhead.Controls.Add(this.btnload_backgrounds);
            this.pnl_apply_letterhead.Controls.Add(this.cmbstored_backgrounds);
            this.pnl_apply_letterhead.Controls.Add(this.label6);
            this.pnl_apply_letterhead.Location = new System.Drawing.Point(1, 200);
            this.pnl_apply_letterhead.Name = "pnl_apply_letterhead";
            this.pnl_apply_letterhead.Size = new System.Drawing.Size(275, 0);
            this.pnl_apply_letterhead.TabIndex = 21;
            this.pnl_apply_letterhead.Visible = false;
            this.pnl_apply_letterhead.SizeChanged += new System.EventHandler(this.CollapsedPanel_SizeChanged);
            // 
            // btnCancelUploadLH
            // 
            this.btnCancelUploadLH.Location = new System.Drawing.Point(90, 96);
            this.btnCancelUploadLH.Name = "btnCancelUploadLH";
            this.btnCancelUploadLH.Size = new System.Drawing.Size(80, 23);
            this.btnCancelUploadLH.TabIndex = 6;
            this.btnCancelUploadLH.Text = "Cancel";
            this.btnCancelUploadLH.UseVisualStyleBackColor = true;
            this.btnCancelUploadLH.Visible = false;
            this.btnCancelUploadLH.Click += new System.EventHandler(this.btnCancelUploadLH_Click);
            // 
            // btnbrowse_new_background
            // 
            this.btnbrowse_new_background.Location = new System.Drawing.Point(4, 96);
            this.btnbrowse_new_background.Name = "btnbrowse_new_background";
            this.btnbrowse_new_background.Size = new System.Drawing.Size(80, 23);
            this.btnbrowse_new_background.TabIndex = 5;
            this.btnbrowse_new_background.Text = "Browse";
            this.btnbrowse_new_background.UseVisualStyleBackColor = true;
            this.btnbrowse_new_background.Click += new System.EventHandler(this.btnbrowse_new_background_Click);
            // 
            // txtupload_new_background
            // 
            this.txtupload_new_background.Enabled = false;
            this.txtupload_new_background.Location = new System.Drawing.Point(4, 70);
            this.txtupload_new_background.Name = "txtupload_new_background";
            this.txtupload_new_background.Size = new System.Drawing.Size(268, 20);
            this.txtupload_new_background.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(219, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Upload a new letterhead (A4 portrait PDF):";
            // 
            // btnload_backgrounds
            // 
            this.btnload_backgrounds.Location = new System.Drawing.Point(200, 21);
            this.btnload_backgrounds.Name = "btnload_backgrounds";
            this.btnload_backgrounds.Size = new System.Drawing.Size(72, 23);
            this.btnload_backgrounds.TabIndex = 2;
            this.btnload_backgrounds.Text = "Load";
            this.btnload_backgrounds.UseVisualStyleBackColor = true;
            this.btnload_backgrounds.Click += new System.EventHandler(this.btnload_backgrounds_Click);
            // 
            // cmbstored_backgrounds
            // 
            this.cmbstored_backgrounds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbstored_backgrounds.Enabled = false;
            this.cmbstored_backgrounds.FormattingEnabled = true;
            this.cmbstored_backgrounds.Location = new System.Drawing.Point(4, 22);
            this.cmbstored_backgrounds.Name = "cmbstored_backgrounds";
            this.cmbstored_backgrounds.Size = new System.Drawing.Size(190, 21);
            this.cmbstored_backgrounds.TabIndex = 1;
            this.cmbstored_backgrounds.SelectedIndexChanged += new System.EventHandler(this.cmbstored_backgrounds_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Stored letterheads:";
            // 
            // btnMyAccount
            // 
            this.btnMyAccount.Location = new System.Drawing.Point(1, 202);
            this.btnMyAccount.Name = "btnMyAccount";
            this.btnMyAccount.Size = new System.Drawing.Size(275, 26);
            this.btnMyAccount.TabIndex = 22;
            this.btnMyAccount.Text = "My Account";
            this.btnMyAccount.UseVisualStyleBackColor = true;
            this.btnMyAccount.Click += new System.EventHandler(this.btnMyAccount_Click);
            // 
            // btnProxy
            // 
            this.btnProxy.Location = new System.Drawing.Point(1, 230);
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Size = new System.Drawing.Size(275, 26);
            this.btnProxy.TabIndex = 23;
            this.btnProxy.Text = "Proxy Settings";
            this.btnProxy.UseVisualStyleBackColor = true;
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            this.btnProxy.MouseEnter += new System.EventHandler(this.btnProxy_MouseEnter);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(1, 258);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(275, 26);
            this.btnHelp.TabIndex = 24;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click_1);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(480, 510);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(145, 36);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseEnter += new System.EventHandler(this.btnPrint_MouseEnter);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(631, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(145, 36);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkLinkToAltatec
            // 
            this.chkLinkToAltatec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLinkToAltatec.AutoSize = true;
            this.chkLinkToAltatec.Location = new System.Drawing.Point(500, 558);
            this.chkLinkToAltatec.Name = "chkLinkToAltatec";
            this.chkLinkToAltatec.Size = new System.Drawing.Size(226, 17);
            this.chkLinkToAltatec.TabIndex = 12;
            this.chkLinkToAltatec.Text = "Add a note to the Altatec patient record";
            this.chkLinkToAltatec.UseVisualStyleBackColor = true;
            this.chkLinkToAltatec.CheckedChanged += new System.EventHandler(this.chkLinkToAltatec_CheckedChanged);
            this.chkLinkToAltatec.MouseEnter += new System.EventHandler(this.chkLinkToAltatec_MouseEnter);
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel9.Controls.Add(this.txtTimeTillTwoDayPost);
            this.panel9.Controls.Add(this.lbl2ndCutoff);
            this.panel9.Controls.Add(this.txtTimeTillNextDayPost);
            this.panel9.Controls.Add(this.lbl1stCutoff);
            this.panel9.Controls.Add(this.lblTimeTillPost);
            this.panel9.Location = new System.Drawing.Point(4, 552);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(470, 28);
            this.panel9.TabIndex = 11;
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.panel9_Paint);
            // 
            // txtTimeTillTwoDayPost
            // 
            this.txtTimeTillTwoDayPost.Location = new System.Drawing.Point(412, 4);
            this.txtTimeTillTwoDayPost.Name = "txtTimeTillTwoDayPost";
            this.txtTimeTillTwoDayPost.ReadOnly = true;
            this.txtTimeTillTwoDayPost.Size = new System.Drawing.Size(56, 20);
            this.txtTimeTillTwoDayPost.TabIndex = 4;
            this.txtTimeTillTwoDayPost.TabStop = false;
            this.txtTimeTillTwoDayPost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl2ndCutoff
            // 
            this.lbl2ndCutoff.AutoSize = true;
            this.lbl2ndCutoff.Location = new System.Drawing.Point(360, 7);
            this.lbl2ndCutoff.Name = "lbl2ndCutoff";
            this.lbl2ndCutoff.Size = new System.Drawing.Size(52, 13);
            this.lbl2ndCutoff.TabIndex = 3;
            this.lbl2ndCutoff.Text = "Two-Day:";
            // 
            // txtTimeTillNextDayPost
            // 
            this.txtTimeTillNextDayPost.Location = new System.Drawing.Point(296, 4);
            this.txtTimeTillNextDayPost.Name = "txtTimeTillNextDayPost";
            this.txtTimeTillNextDayPost.ReadOnly = true;
            this.txtTimeTillNextDayPost.Size = new System.Drawing.Size(56, 20);
            this.txtTimeTillNextDayPost.TabIndex = 2;
            this.txtTimeTillNextDayPost.TabStop = false;
            this.txtTimeTillNextDayPost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl1stCutoff
            // 
            this.lbl1stCutoff.AutoSize = true;
            this.lbl1stCutoff.Location = new System.Drawing.Point(238, 7);
            this.lbl1stCutoff.Name = "lbl1stCutoff";
            this.lbl1stCutoff.Size = new System.Drawing.Size(54, 13);
            this.lbl1stCutoff.TabIndex = 1;
            this.lbl1stCutoff.Text = "Next-Day:";
            // 
            // lblTimeTillPost
            // 
            this.lblTimeTillPost.AutoSize = true;
            this.lblTimeTillPost.Location = new System.Drawing.Point(108, 7);
            this.lblTimeTillPost.Name = "lblTimeTillPost";
            this.lblTimeTillPost.Size = new System.Drawing.Size(118, 13);
            this.lblTimeTillPost.TabIndex = 0;
            this.lblTimeTillPost.Text = "Time left to post today:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 618);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(780, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusBar
            // 
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(109, 17);
            this.statusBar.Text = "No Document to load.";
            // 
            // lblhidden_button_click_delivery_options
            // 
            this.lblhidden_button_click_delivery_options.AutoSize = true;
            this.lblhidden_button_click_delivery_options.Location = new System.Drawing.Point(0, 0);
            this.lblhidden_button_click_delivery_options.Name = "lblhidden_button_click_delivery_options";
            this.lblhidden_button_click_delivery_options.Size = new System.Drawing.Size(0, 13);
            this.lblhidden_button_click_delivery_options.TabIndex = 14;
            this.lblhidden_button_click_delivery_options.Visible = false;
            // 
            // lblhidden_button_click_mail_type
            // 
            this.lblhidden_button_click_mail_type.AutoSize = true;
            this.lblhidden_button_click_mail_type.Location = new System.Drawing.Point(0, 0);
            this.lblhidden_button_click_mail_type.Name = "lblhidden_button_click_mail_type";
            this.lblhidden_button_click_mail_type.Size = new System.Drawing.Size(0, 13);
            this.lblhidden_button_click_mail_type.TabIndex = 15;
            this.lblhidden_button_click_mail_type.Visible = false;
            // 
            // lblhidden_button_click_colour_management
            // 
            this.lblhidden_button_click_colour_management.AutoSize = true;
            this.lblhidden_button_click_colour_management.Location = new System.Drawing.Point(0, 0);
            this.lblhidden_button_click_colour_management.Name = "lblhidden_button_click_colour_management";
            this.lblhidden_button_click_colour_management.Size = new System.Drawing.Size(0, 13);
            this.lblhidden_button_click_colour_management.TabIndex = 16;
            this.lblhidden_button_click_colour_management.Visible = false;
            // 
            // lblhidden_button_click_attach_file
            // 
            this.lblhidden_button_click_attach_file.AutoSize = true;
            this.lblhidden_button_click_attach_file.Location = new System.Drawing.Point(0, 0);
            this.lblhidden_button_click_attach_file.Name = "lblhidden_button_click_attach_file";
            this.lblhidden_button_click_attach_file.Size = new System.Drawing.Size(0, 13);
            this.lblhidden_button_click_attach_file.TabIndex = 17;
            this.lblhidden_button_click_attach_file.Visible = false;
            // 
            // lblhidden_button_click_apply_letterhead
            // 
            this.lblhidden_button_click_apply_letterhead.AutoSize = true;
            this.lblhidden_button_click_apply_letterhead.Location = new System.Drawing.Point(0, 0);
            this.lblhidden_button_click_apply_letterhead.Name = "lblhidden_button_click_apply_letterhead";
            this.lblhidden_button_click_apply_letterhead.Size = new System.Drawing.Size(0, 13);
            this.lblhidden_button_click_apply_letterhead.TabIndex = 18;
            this.lblhidden_button_click_apply_letterhead.Visible = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // tmrUI
            // 
            this.tmrUI.Tick += new System.EventHandler(this.tmrUI_Tick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // timerFileXml
            // 
            this.timerFileXml.Interval = 1000;
            this.timerFileXml.Tick += new System.EventHandler(this.timerFileXml_Tick);
            // 
            // timerdelivery_option_panel
            // 
            this.timerdelivery_option_panel.Interval = 50;
            this.timerdelivery_option_panel.Tick += new System.EventHandler(this.timerdelivery_option_panel_Tick);
            // 
            // timermail_type_panel
            // 
            this.timermail_type_panel.Interval = 50;
            this.timermail_type_panel.Tick += new System.EventHandler(this.timermail_type_panel_Tick);
            // 
            // timercolour_management_panel
            // 
            this.timercolour_management_panel.Interval = 50;
            this.timercolour_management_panel.Tick += new System.EventHandler(this.timercolour_management_panel_Tick);
            // 
            // timerattach_file_panel
            // 
            this.timerattach_file_panel.Interval = 50;
            this.timerattach_file_panel.Tick += new System.EventHandler(this.timerattach_file_panel_Tick);
            // 
            // timerapply_letterhead_panel
            // 
            this.timerapply_letterhead_panel.Interval = 50;
            this.timerapply_letterhead_panel.Tick += new System.EventHandler(this.timerapply_letterhead_panel_Tick);
            // 
            // Print_preview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(780, 640);
            this.Controls.Add(this.lblhidden_button_click_apply_letterhead);
            this.Controls.Add(this.lblhidden_button_click_attach_file);
            this.Controls.Add(this.lblhidden_button_click_colour_management);
            this.Controls.Add(this.lblhidden_button_click_mail_type);
            this.Controls.Add(this.lblhidden_button_click_delivery_options);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.chkLinkToAltatec);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.zoomBar);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_holding);
            this.MinimumSize = new System.Drawing.Size(796, 560);
            this.Name = "Print_preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "rennovio Print Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Print_Preview_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Print_preview_FormClosed);
            this.Load += new System.EventHandler(this.Print_preview_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.pnl_holding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctemis_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctUkmaillogo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomBar)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.pnl_secruity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctsecruitybg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct_lock)).EndInit();
            this.pnldelivery_options.ResumeLayout(false);
            this.pnldelivery_options.PerformLayout();
            this.pnlmail_type.ResumeLayout(false);
            this.pnlmail_type.PerformLayout();
            this.pnlSplit.ResumeLayout(false);
            this.pnlSideCount.ResumeLayout(false);
            this.pnlSideCount.PerformLayout();
            this.pnlKeyword.ResumeLayout(false);
            this.pnlKeyword.PerformLayout();
            this.pnl_colour_management.ResumeLayout(false);
            this.pnl_colour_management.PerformLayout();
            this.pnl_attach_file.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_apply_letterhead.ResumeLayout(false);
            this.pnl_apply_letterhead.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl_holding;
        private System.Windows.Forms.PictureBox pctemis_logo;
        private System.Windows.Forms.PictureBox pctUkmaillogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctPreview;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TrackBar zoomBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel pnl_secruity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pctsecruitybg2;
        private System.Windows.Forms.Label lbldeliverychoice;
        private System.Windows.Forms.Label lblmail_type_choice;
        private System.Windows.Forms.Label lblcolour_choice;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblLoggedIn;
        private System.Windows.Forms.Button btncredit_login;
        private System.Windows.Forms.Label lblbalance_value;
        private System.Windows.Forms.PictureBox pct_lock;
        private System.Windows.Forms.Button btndelivery_options;
        private System.Windows.Forms.Panel pnldelivery_options;
        private System.Windows.Forms.RadioButton rdoSecond;
        private System.Windows.Forms.RadioButton rdoFirst;
        private System.Windows.Forms.Button btnmail_type;
        private System.Windows.Forms.Panel pnlmail_type;
        private System.Windows.Forms.Panel pnlSplit;
        private System.Windows.Forms.ListView lstSplit;
        private System.Windows.Forms.ColumnHeader clmLettters;
        private System.Windows.Forms.ColumnHeader clmState;
        private System.Windows.Forms.Panel pnlSideCount;
        private System.Windows.Forms.TextBox txtSideCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlKeyword;
        private System.Windows.Forms.Button btnDraw;
        private System.Windows.Forms.TextBox txtSpliCoords;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSplitKeyword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSplitReset;
        private System.Windows.Forms.ComboBox cmbKeywordCoords;
        private System.Windows.Forms.RadioButton rdoMulti;
        private System.Windows.Forms.RadioButton rdoSingle;
        private System.Windows.Forms.Button btncolour_management;
        private System.Windows.Forms.Panel pnl_colour_management;
        private System.Windows.Forms.RadioButton rdoMonochrome;
        private System.Windows.Forms.RadioButton rdoColour;
        private System.Windows.Forms.Button btn_attach_file;
        private System.Windows.Forms.Panel pnl_attach_file;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAttNewSheet;
        private System.Windows.Forms.Button btnAttDown;
        private System.Windows.Forms.Button btnAttUp;
        private System.Windows.Forms.Button btnAttRem;
        private System.Windows.Forms.Button btnAttAdd;
        private System.Windows.Forms.ListView lstAttach;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnapply_letterhead;
        private System.Windows.Forms.Panel pnl_apply_letterhead;
        private System.Windows.Forms.Button btnCancelUploadLH;
        private System.Windows.Forms.Button btnbrowse_new_background;
        private System.Windows.Forms.TextBox txtupload_new_background;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnload_backgrounds;
        private System.Windows.Forms.ComboBox cmbstored_backgrounds;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnMyAccount;
        private System.Windows.Forms.Button btnProxy;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkLinkToAltatec;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox txtTimeTillTwoDayPost;
        private System.Windows.Forms.Label lbl2ndCutoff;
        private System.Windows.Forms.TextBox txtTimeTillNextDayPost;
        private System.Windows.Forms.Label lbl1stCutoff;
        private System.Windows.Forms.Label lblTimeTillPost;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusBar;
        private System.Windows.Forms.Label lblhidden_button_click_delivery_options;
        private System.Windows.Forms.Label lblhidden_button_click_mail_type;
        private System.Windows.Forms.Label lblhidden_button_click_colour_management;
        private System.Windows.Forms.Label lblhidden_button_click_attach_file;
        private System.Windows.Forms.Label lblhidden_button_click_apply_letterhead;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer tmrUI;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerClock;
        private System.Windows.Forms.Timer timerFileXml;
        private System.Windows.Forms.Timer timerdelivery_option_panel;
        private System.Windows.Forms.Timer timermail_type_panel;
        private System.Windows.Forms.Timer timercolour_management_panel;
        private System.Windows.Forms.Timer timerattach_file_panel;
        private System.Windows.Forms.Timer timerapply_letterhead_panel;
    }
}
