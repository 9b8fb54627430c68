namespace ZalvaRo
{
    partial class Main_Form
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
            this.lblstage1 = new System.Windows.Forms.Label();
            this.lblstage2 = new System.Windows.Forms.Label();
            this.lblstage3 = new System.Windows.Forms.Label();
            this.pnlmain = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblstage1
            // 
            this.lblstage1.AutoSize = true;
            this.lblstage1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstage1.ForeColor = System.Drawing.Color.Black;
            this.lblstage1.Location = new System.Drawing.Point(12, 8);
            this.lblstage1.Name = "lblstage1";
            this.lblstage1.Text = "1. Account Details";
            // 
            // lblstage2
            // 
            this.lblstage2.AutoSize = true;
            this.lblstage2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstage2.ForeColor = System.Drawing.Color.Gray;
            this.lblstage2.Location = new System.Drawing.Point(262, 8);
            this.lblstage2.Name = "lblstage2";
            this.lblstage2.Text = "2. Payment Details";
            // 
            // lblstage3
            // 
            this.lblstage3.AutoSize = true;
            this.lblstage3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblstage3.ForeColor = System.Drawing.Color.Gray;
            this.lblstage3.Location = new System.Drawing.Point(512, 8);
            this.lblstage3.Name = "lblstage3";
            this.lblstage3.Text = "3. Settings";
            // 
            // pnlmain
            // 
            this.pnlmain.Location = new System.Drawing.Point(0, 30);
            this.pnlmain.Name = "pnlmain";
            this.pnlmain.Size = new System.Drawing.Size(752, 558);
            this.pnlmain.TabIndex = 0;
            this.pnlmain.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlmain_ControlAdded);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblstatus });
            this.statusStrip1.Location = new System.Drawing.Point(0, 588);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(752, 22);
            // 
            // lblstatus
            // 
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(0, 17);
            // 
            // Main_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 610);
            this.Controls.Add(this.lblstage1);
            this.Controls.Add(this.lblstage2);
            this.Controls.Add(this.lblstage3);
            this.Controls.Add(this.pnlmain);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Account";
            this.Load += new System.EventHandler(this.Main_Form_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblstage1;
        private System.Windows.Forms.Label lblstage2;
        private System.Windows.Forms.Label lblstage3;
        internal System.Windows.Forms.Panel pnlmain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblstatus;
    }
}
