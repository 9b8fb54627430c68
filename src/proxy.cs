using System;
using System.Windows.Forms;

namespace ZalvaRo
{
    /// <summary>
    /// Proxy settings dialog: entries 0-4 of the saved settings (address, port, user name,
    /// password, domain). Save closes it with DialogResult.Yes, cancel with DialogResult.No.
    /// </summary>
    public partial class proxy : Form
    {
        /// <summary>
        /// bStartup: opened from the start-up connection prompt, where cancelling closes the
        /// print client, so the cancel button says so.
        /// </summary>
        public proxy(bool bStartup)
        {
            InitializeComponent();
            if (bStartup)
            {
                btncancel.Text = "Close Client";
            }
        }

        public void setSettings(string[] settings)
        {
            txthost.Text = settings[0];
            txtport.Text = settings[1];
            txtuser.Text = settings[2];
            txtpassword.Text = settings[3];
            txtdomain.Text = settings[4];
        }

        public string[] getSettings()
        {
            return new string[] { txthost.Text, txtport.Text, txtuser.Text, txtpassword.Text, txtdomain.Text };
        }
    }
}
