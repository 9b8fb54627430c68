namespace ZalvaRo
{
    partial class stage3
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
            this.pnlsettings = new System.Windows.Forms.Panel();
            this.lblhost = new System.Windows.Forms.Label();
            this.txthost = new System.Windows.Forms.TextBox();
            this.lblport = new System.Windows.Forms.Label();
            this.txtport = new System.Windows.Forms.TextBox();
            this.lblproxyuser = new System.Windows.Forms.Label();
            this.txtproxyuser = new System.Windows.Forms.TextBox();
            this.lblproxypassword = new System.Windows.Forms.Label();
            this.txtproxypassword = new System.Windows.Forms.TextBox();
            this.lbldomain = new System.Windows.Forms.Label();
            this.txtdomain = new System.Windows.Forms.TextBox();
            this.lblusername2 = new System.Windows.Forms.Label();
            this.txtusername2 = new System.Windows.Forms.TextBox();
            this.lblpassword2 = new System.Windows.Forms.Label();
            this.txtpassword2 = new System.Windows.Forms.TextBox();
            this.lblletterhead = new System.Windows.Forms.Label();
            this.txtletterhead = new System.Windows.Forms.TextBox();
            this.lblpostage = new System.Windows.Forms.Label();
            this.cmbpostage = new System.Windows.Forms.ComboBox();
            this.lblcolour = new System.Windows.Forms.Label();
            this.cmbcolour = new System.Windows.Forms.ComboBox();
            this.lblmailtype = new System.Windows.Forms.Label();
            this.cmbmailtype = new System.Windows.Forms.ComboBox();
            this.lblfolder = new System.Windows.Forms.Label();
            this.txtfolder = new System.Windows.Forms.TextBox();
            this.lblaltatechost = new System.Windows.Forms.Label();
            this.txtaltatechost = new System.Windows.Forms.TextBox();
            this.lblaltatecport = new System.Windows.Forms.Label();
            this.txtaltatecport = new System.Windows.Forms.TextBox();
            this.lblaltatecuser = new System.Windows.Forms.Label();
            this.txtaltatecuser = new System.Windows.Forms.TextBox();
            this.lblaltatecpassword = new System.Windows.Forms.Label();
            this.txtaltatecpassword = new System.Windows.Forms.TextBox();
            this.lblaltatecdomain = new System.Windows.Forms.Label();
            this.txtaltatecdomain = new System.Windows.Forms.TextBox();
            this.chksavelogin = new System.Windows.Forms.CheckBox();
            this.chkaddself = new System.Windows.Forms.CheckBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.pnlsettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlsettings
            // 
            this.pnlsettings.Controls.Add(this.lblhost);
            this.pnlsettings.Controls.Add(this.txthost);
            this.pnlsettings.Controls.Add(this.lblport);
            this.pnlsettings.Controls.Add(this.txtport);
            this.pnlsettings.Controls.Add(this.lblproxyuser);
            this.pnlsettings.Controls.Add(this.txtproxyuser);
            this.pnlsettings.Controls.Add(this.lblproxypassword);
            this.pnlsettings.Controls.Add(this.txtproxypassword);
            this.pnlsettings.Controls.Add(this.lbldomain);
            this.pnlsettings.Controls.Add(this.txtdomain);
            this.pnlsettings.Controls.Add(this.lblusername2);
            this.pnlsettings.Controls.Add(this.txtusername2);
            this.pnlsettings.Controls.Add(this.lblpassword2);
            this.pnlsettings.Controls.Add(this.txtpassword2);
            this.pnlsettings.Controls.Add(this.lblletterhead);
            this.pnlsettings.Controls.Add(this.txtletterhead);
            this.pnlsettings.Controls.Add(this.lblpostage);
            this.pnlsettings.Controls.Add(this.cmbpostage);
            this.pnlsettings.Controls.Add(this.lblcolour);
            this.pnlsettings.Controls.Add(this.cmbcolour);
            this.pnlsettings.Controls.Add(this.lblmailtype);
            this.pnlsettings.Controls.Add(this.cmbmailtype);
            this.pnlsettings.Controls.Add(this.lblfolder);
            this.pnlsettings.Controls.Add(this.txtfolder);
            this.pnlsettings.Controls.Add(this.lblaltatechost);
            this.pnlsettings.Controls.Add(this.txtaltatechost);
            this.pnlsettings.Controls.Add(this.lblaltatecport);
            this.pnlsettings.Controls.Add(this.txtaltatecport);
            this.pnlsettings.Controls.Add(this.lblaltatecuser);
            this.pnlsettings.Controls.Add(this.txtaltatecuser);
            this.pnlsettings.Controls.Add(this.lblaltatecpassword);
            this.pnlsettings.Controls.Add(this.txtaltatecpassword);
            this.pnlsettings.Controls.Add(this.lblaltatecdomain);
            this.pnlsettings.Controls.Add(this.txtaltatecdomain);
            this.pnlsettings.Controls.Add(this.chksavelogin);
            this.pnlsettings.Controls.Add(this.chkaddself);
            this.pnlsettings.Controls.Add(this.btnsave);
            this.pnlsettings.Location = new System.Drawing.Point(0, 0);
            this.pnlsettings.Name = "pnlsettings";
            this.pnlsettings.Size = new System.Drawing.Size(752, 558);
            this.pnlsettings.TabIndex = 0;
            // 
            // lblhost
            // 
            this.lblhost.AutoSize = true;
            this.lblhost.Location = new System.Drawing.Point(20, 53);
            this.lblhost.Name = "lblhost";
            this.lblhost.Text = "Proxy Address";
            // 
            // txthost
            // 
            this.txthost.Location = new System.Drawing.Point(150, 50);
            this.txthost.Name = "txthost";
            this.txthost.Size = new System.Drawing.Size(200, 20);
            this.txthost.TabIndex = 0;
            // 
            // lblport
            // 
            this.lblport.AutoSize = true;
            this.lblport.Location = new System.Drawing.Point(20, 79);
            this.lblport.Name = "lblport";
            this.lblport.Text = "Proxy Port";
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(150, 76);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(200, 20);
            this.txtport.TabIndex = 1;
            // 
            // lblproxyuser
            // 
            this.lblproxyuser.AutoSize = true;
            this.lblproxyuser.Location = new System.Drawing.Point(20, 105);
            this.lblproxyuser.Name = "lblproxyuser";
            this.lblproxyuser.Text = "Proxy Username";
            // 
            // txtproxyuser
            // 
            this.txtproxyuser.Location = new System.Drawing.Point(150, 102);
            this.txtproxyuser.Name = "txtproxyuser";
            this.txtproxyuser.Size = new System.Drawing.Size(200, 20);
            this.txtproxyuser.TabIndex = 2;
            // 
            // lblproxypassword
            // 
            this.lblproxypassword.AutoSize = true;
            this.lblproxypassword.Location = new System.Drawing.Point(20, 131);
            this.lblproxypassword.Name = "lblproxypassword";
            this.lblproxypassword.Text = "Proxy Password";
            // 
            // txtproxypassword
            // 
            this.txtproxypassword.Location = new System.Drawing.Point(150, 128);
            this.txtproxypassword.Name = "txtproxypassword";
            this.txtproxypassword.PasswordChar = '*';
            this.txtproxypassword.Size = new System.Drawing.Size(200, 20);
            this.txtproxypassword.TabIndex = 3;
            // 
            // lbldomain
            // 
            this.lbldomain.AutoSize = true;
            this.lbldomain.Location = new System.Drawing.Point(20, 157);
            this.lbldomain.Name = "lbldomain";
            this.lbldomain.Text = "Proxy Domain";
            // 
            // txtdomain
            // 
            this.txtdomain.Location = new System.Drawing.Point(150, 154);
            this.txtdomain.Name = "txtdomain";
            this.txtdomain.Size = new System.Drawing.Size(200, 20);
            this.txtdomain.TabIndex = 4;
            // 
            // lblusername2
            // 
            this.lblusername2.AutoSize = true;
            this.lblusername2.Location = new System.Drawing.Point(20, 233);
            this.lblusername2.Name = "lblusername2";
            this.lblusername2.Text = "Username";
            // 
            // txtusername2
            // 
            this.txtusername2.Location = new System.Drawing.Point(150, 230);
            this.txtusername2.Name = "txtusername2";
            this.txtusername2.Size = new System.Drawing.Size(200, 20);
            this.txtusername2.TabIndex = 5;
            // 
            // lblpassword2
            // 
            this.lblpassword2.AutoSize = true;
            this.lblpassword2.Location = new System.Drawing.Point(20, 259);
            this.lblpassword2.Name = "lblpassword2";
            this.lblpassword2.Text = "Password";
            // 
            // txtpassword2
            // 
            this.txtpassword2.Location = new System.Drawing.Point(150, 256);
            this.txtpassword2.Name = "txtpassword2";
            this.txtpassword2.PasswordChar = '*';
            this.txtpassword2.Size = new System.Drawing.Size(200, 20);
            this.txtpassword2.TabIndex = 6;
            // 
            // lblletterhead
            // 
            this.lblletterhead.AutoSize = true;
            this.lblletterhead.Location = new System.Drawing.Point(390, 53);
            this.lblletterhead.Name = "lblletterhead";
            this.lblletterhead.Text = "Default Letterhead";
            // 
            // txtletterhead
            // 
            this.txtletterhead.Location = new System.Drawing.Point(520, 50);
            this.txtletterhead.Name = "txtletterhead";
            this.txtletterhead.Size = new System.Drawing.Size(200, 20);
            this.txtletterhead.TabIndex = 7;
            // 
            // lblpostage
            // 
            this.lblpostage.AutoSize = true;
            this.lblpostage.Location = new System.Drawing.Point(390, 79);
            this.lblpostage.Name = "lblpostage";
            this.lblpostage.Text = "Default Postage";
            // 
            // cmbpostage
            // 
            this.cmbpostage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbpostage.Items.AddRange(new object[] { "standard", "first" });
            this.cmbpostage.Location = new System.Drawing.Point(520, 76);
            this.cmbpostage.Name = "cmbpostage";
            this.cmbpostage.Size = new System.Drawing.Size(200, 20);
            this.cmbpostage.TabIndex = 8;
            // 
            // lblcolour
            // 
            this.lblcolour.AutoSize = true;
            this.lblcolour.Location = new System.Drawing.Point(390, 105);
            this.lblcolour.Name = "lblcolour";
            this.lblcolour.Text = "Default Colour";
            // 
            // cmbcolour
            // 
            this.cmbcolour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbcolour.Items.AddRange(new object[] { "mono", "colour" });
            this.cmbcolour.Location = new System.Drawing.Point(520, 102);
            this.cmbcolour.Name = "cmbcolour";
            this.cmbcolour.Size = new System.Drawing.Size(200, 20);
            this.cmbcolour.TabIndex = 9;
            // 
            // lblmailtype
            // 
            this.lblmailtype.AutoSize = true;
            this.lblmailtype.Location = new System.Drawing.Point(390, 131);
            this.lblmailtype.Name = "lblmailtype";
            this.lblmailtype.Text = "Default Mail Type";
            // 
            // cmbmailtype
            // 
            this.cmbmailtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbmailtype.Items.AddRange(new object[] { "single", "duplex" });
            this.cmbmailtype.Location = new System.Drawing.Point(520, 128);
            this.cmbmailtype.Name = "cmbmailtype";
            this.cmbmailtype.Size = new System.Drawing.Size(200, 20);
            this.cmbmailtype.TabIndex = 10;
            // 
            // lblfolder
            // 
            this.lblfolder.AutoSize = true;
            this.lblfolder.Location = new System.Drawing.Point(390, 157);
            this.lblfolder.Name = "lblfolder";
            this.lblfolder.Text = "Background Folder";
            // 
            // txtfolder
            // 
            this.txtfolder.Location = new System.Drawing.Point(520, 154);
            this.txtfolder.Name = "txtfolder";
            this.txtfolder.Size = new System.Drawing.Size(200, 20);
            this.txtfolder.TabIndex = 11;
            // 
            // lblaltatechost
            // 
            this.lblaltatechost.AutoSize = true;
            this.lblaltatechost.Location = new System.Drawing.Point(390, 233);
            this.lblaltatechost.Name = "lblaltatechost";
            this.lblaltatechost.Text = "Altatec Host";
            // 
            // txtaltatechost
            // 
            this.txtaltatechost.Location = new System.Drawing.Point(520, 230);
            this.txtaltatechost.Name = "txtaltatechost";
            this.txtaltatechost.Size = new System.Drawing.Size(200, 20);
            this.txtaltatechost.TabIndex = 12;
            // 
            // lblaltatecport
            // 
            this.lblaltatecport.AutoSize = true;
            this.lblaltatecport.Location = new System.Drawing.Point(390, 259);
            this.lblaltatecport.Name = "lblaltatecport";
            this.lblaltatecport.Text = "Altatec Port";
            // 
            // txtaltatecport
            // 
            this.txtaltatecport.Location = new System.Drawing.Point(520, 256);
            this.txtaltatecport.Name = "txtaltatecport";
            this.txtaltatecport.Size = new System.Drawing.Size(200, 20);
            this.txtaltatecport.TabIndex = 13;
            // 
            // lblaltatecuser
            // 
            this.lblaltatecuser.AutoSize = true;
            this.lblaltatecuser.Location = new System.Drawing.Point(390, 285);
            this.lblaltatecuser.Name = "lblaltatecuser";
            this.lblaltatecuser.Text = "Altatec Username";
            // 
            // txtaltatecuser
            // 
            this.txtaltatecuser.Location = new System.Drawing.Point(520, 282);
            this.txtaltatecuser.Name = "txtaltatecuser";
            this.txtaltatecuser.Size = new System.Drawing.Size(200, 20);
            this.txtaltatecuser.TabIndex = 14;
            // 
            // lblaltatecpassword
            // 
            this.lblaltatecpassword.AutoSize = true;
            this.lblaltatecpassword.Location = new System.Drawing.Point(390, 311);
            this.lblaltatecpassword.Name = "lblaltatecpassword";
            this.lblaltatecpassword.Text = "Altatec Password";
            // 
            // txtaltatecpassword
            // 
            this.txtaltatecpassword.Location = new System.Drawing.Point(520, 308);
            this.txtaltatecpassword.Name = "txtaltatecpassword";
            this.txtaltatecpassword.PasswordChar = '*';
            this.txtaltatecpassword.Size = new System.Drawing.Size(200, 20);
            this.txtaltatecpassword.TabIndex = 15;
            // 
            // lblaltatecdomain
            // 
            this.lblaltatecdomain.AutoSize = true;
            this.lblaltatecdomain.Location = new System.Drawing.Point(390, 337);
            this.lblaltatecdomain.Name = "lblaltatecdomain";
            this.lblaltatecdomain.Text = "Altatec Domain";
            // 
            // txtaltatecdomain
            // 
            this.txtaltatecdomain.Location = new System.Drawing.Point(520, 334);
            this.txtaltatecdomain.Name = "txtaltatecdomain";
            this.txtaltatecdomain.Size = new System.Drawing.Size(200, 20);
            this.txtaltatecdomain.TabIndex = 16;
            // 
            // chksavelogin
            // 
            this.chksavelogin.AutoSize = true;
            this.chksavelogin.Location = new System.Drawing.Point(150, 282);
            this.chksavelogin.Name = "chksavelogin";
            this.chksavelogin.TabIndex = 17;
            this.chksavelogin.Text = "Save my username and password";
            // 
            // chkaddself
            // 
            this.chkaddself.AutoSize = true;
            this.chkaddself.Location = new System.Drawing.Point(520, 360);
            this.chkaddself.Name = "chkaddself";
            this.chkaddself.TabIndex = 18;
            this.chkaddself.Text = "Send a copy of each letter to myself";
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(620, 510);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(110, 25);
            this.btnsave.TabIndex = 19;
            this.btnsave.Text = "Create Account";
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // stage3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 558);
            this.Controls.Add(this.pnlsettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "stage3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.stage3_Load);
            this.pnlsettings.ResumeLayout(false);
            this.pnlsettings.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel pnlsettings;
        private System.Windows.Forms.Label lblhost;
        internal System.Windows.Forms.TextBox txthost;
        private System.Windows.Forms.Label lblport;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.Label lblproxyuser;
        private System.Windows.Forms.TextBox txtproxyuser;
        private System.Windows.Forms.Label lblproxypassword;
        private System.Windows.Forms.TextBox txtproxypassword;
        private System.Windows.Forms.Label lbldomain;
        private System.Windows.Forms.TextBox txtdomain;
        private System.Windows.Forms.Label lblusername2;
        private System.Windows.Forms.TextBox txtusername2;
        private System.Windows.Forms.Label lblpassword2;
        internal System.Windows.Forms.TextBox txtpassword2;
        private System.Windows.Forms.Label lblletterhead;
        private System.Windows.Forms.TextBox txtletterhead;
        private System.Windows.Forms.Label lblpostage;
        private System.Windows.Forms.ComboBox cmbpostage;
        private System.Windows.Forms.Label lblcolour;
        private System.Windows.Forms.ComboBox cmbcolour;
        private System.Windows.Forms.Label lblmailtype;
        private System.Windows.Forms.ComboBox cmbmailtype;
        private System.Windows.Forms.Label lblfolder;
        private System.Windows.Forms.TextBox txtfolder;
        private System.Windows.Forms.Label lblaltatechost;
        private System.Windows.Forms.TextBox txtaltatechost;
        private System.Windows.Forms.Label lblaltatecport;
        private System.Windows.Forms.TextBox txtaltatecport;
        private System.Windows.Forms.Label lblaltatecuser;
        private System.Windows.Forms.TextBox txtaltatecuser;
        private System.Windows.Forms.Label lblaltatecpassword;
        private System.Windows.Forms.TextBox txtaltatecpassword;
        private System.Windows.Forms.Label lblaltatecdomain;
        private System.Windows.Forms.TextBox txtaltatecdomain;
        private System.Windows.Forms.CheckBox chksavelogin;
        private System.Windows.Forms.CheckBox chkaddself;
        private System.Windows.Forms.Button btnsave;
    }
}
