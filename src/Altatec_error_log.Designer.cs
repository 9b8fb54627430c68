namespace ZalvaRo
{
    partial class Altatec_error_log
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
            this.lsterrors = new System.Windows.Forms.ListBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsterrors
            // 
            this.lsterrors.HorizontalScrollbar = true;
            this.lsterrors.Location = new System.Drawing.Point(12, 12);
            this.lsterrors.Name = "lsterrors";
            this.lsterrors.Size = new System.Drawing.Size(560, 303);
            this.lsterrors.TabIndex = 0;
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnclose.Location = new System.Drawing.Point(497, 325);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(75, 23);
            this.btnclose.TabIndex = 1;
            this.btnclose.Text = "Close";
            // 
            // Altatec_error_log
            // 
            this.AcceptButton = this.btnclose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(584, 360);
            this.Controls.Add(this.lsterrors);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Altatec_error_log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Altatec Error Log";
            this.Load += new System.EventHandler(this.Altatec_error_log_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lsterrors;
        private System.Windows.Forms.Button btnclose;
    }
}
