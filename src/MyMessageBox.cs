// Message boxes for the forms. MessageBox.Show rejects the system modal bit (0x1000) the callers
// pass, so such a box is shown top-most over a hidden top-most owner instead.
using System.Windows.Forms;

namespace ZalvaRo
{
    public class MyMessageBox
    {
        private const MessageBoxOptions SystemModal = (MessageBoxOptions)0x1000;

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxOptions options, IWin32Window owner)
        {
            using (Form topMost = new Form())
            {
                topMost.TopMost = true;
                return MessageBox.Show((options & SystemModal) != 0 || owner == null ? topMost : owner, text, caption,
                    buttons, icon, defaultButton, options & ~SystemModal);
            }
        }
    }
}
