// The start. "<pdf>": a PDF from the printer (a spool copy); "/a": pick a PDF to open; "-r <pdf>":
// reopen after RestartApp; "/i" and "/u": install and uninstall, handled by the constructor.
using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace ZalvaRo
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // Mono hands an event handler's exception to ThreadException whatever the mode (with no
            // handler it ends the run); thrown on, it reaches Main as the mode has it on .NET.
            Application.ThreadException += (sender, e) => ExceptionDispatchInfo.Capture(e.Exception).Throw();

            // init 1: show the preview; 2: open another PDF; 0: end.
            int init = args.Length > 0 && args[0] == "/a" ? 2 : 1;
            bool bPDFPrinted = !(args.Length > 0 && args[0] == "-r");
            while (init != 0)
            {
                if (init == 2)
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Title = "Open PDF in " + buildDetails.APP_NAME + " print client";
                    dialog.Filter = "PDF files (*.pdf)|*.pdf";
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    args = new string[] { dialog.FileName };
                    bPDFPrinted = false;
                    init = 1;
                }

                Print_preview form = null;
                try
                {
                    form = new Print_preview(args, ref init, bPDFPrinted);
                    if (init == 1)
                    {
                        // Not Application.Run(form): under Mono its loop ends once the nested Close()
                        // in Print_Preview_Closing destroys the window, which cancels the fail-log
                        // offer of Print_preview_FormClosed and leaves the loop running with no window.
                        form.FormClosed += delegate { Application.ExitThread(); };
                        form.Show();
                        Application.Run();
                        init = 0;
                    }
                }
                catch (RestartApp e)
                {
                    args = new string[] { "-r", e.pdfName };
                    bPDFPrinted = false;
                    init = 1;
                }
                catch (BadPDFException e)
                {
                    new MyMessageBox().Show("There was a problem splitting this document.\n\n" + e.Message, "Splitting Exception",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x1000, null);
                    // The working copy and its previews are left in the tmp folder.
                    DirectoryInfo tmp = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + buildDetails.APP_NAME + "\\tmp\\");
                    foreach (FileInfo fi in tmp.Exists ? tmp.GetFiles() : new FileInfo[0])
                    {
                        try
                        {
                            fi.Delete();
                        }
                        catch
                        {
                        }
                    }
                    init = 0;
                }
                finally
                {
                    if (form != null)
                    {
                        form.Dispose();
                    }
                }
            }
        }
    }
}
