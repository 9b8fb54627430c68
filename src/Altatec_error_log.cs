using System;
using System.Windows.Forms;

namespace ZalvaRo
{
    /// <summary>
    /// Lists the Altatec errors of the run (altatec_failed_patientID of the open Print_preview).
    /// </summary>
    public partial class Altatec_error_log : Form
    {
        public Altatec_error_log()
        {
            InitializeComponent();
        }

        private void Altatec_error_log_Load(object sender, EventArgs e)
        {
            Print_preview pp = (Print_preview)Application.OpenForms["Print_preview"];
            lsterrors.Items.AddRange(pp.altatec_failed_patientID);
        }
    }
}
