using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text;
using Xunit;

namespace ZalvaRo.Tests
{
    public class InstallTests
    {
        /// <summary>
        /// The folder of the assembly under test, where /i writes printers.txt.
        /// </summary>
        static readonly string programFolder = Path.GetDirectoryName(typeof(Print_preview).Assembly.Location);

        /// <summary>Starts the program with a switch, as Program does, with the user's data folder in a fresh temporary folder.</summary>
        static string RunSwitch(string option, Action<string> before = null)
        {
            string appData = TestPdf.TempFolder();
            Ui.Run(() =>
            {
                string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                // Restored in finally, so an assert that fails here cannot leave later tests
                // pointed at this temporary data folder.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
                try
                {
                    if (before != null) before(appData);
                    int init = 1;
                    new Print_preview(new[] { option }, ref init, true);
                    // A switch run ends with init at 0, so the program does not stay open with a
                    // window.
                    Assert.Equal(0, init);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
                }
            });
            return appData;
        }

        [Fact]
        public void InstallRecordsThePrinterWithThisProgramAsItsActionAppAndAddsTheSendToShortcut()
        {
            string printers = Path.Combine(programFolder, "printers.txt");
            // Deleting first ensures the lines read are the ones this run wrote; File.Delete does
            // not throw when the file is absent.
            File.Delete(printers);

            string appData = RunSwitch("/i");

            string[] record = File.ReadAllLines(printers);
            File.Delete(printers);
            Assert.Equal("[Altatec Rennovio Printer]", record[0]);
            // The path is built with a backslash whatever the platform's separator is.
            Assert.Contains("OEMActionApp=" + programFolder + "\\ZalvaRo.exe", record);
            Assert.Contains("RegisterKey=", record);
            Assert.True(File.Exists(Path.Combine(appData, "Microsoft", "Windows", "SendTo", "Rennovio Print Client.lnk")));
        }

        [Fact]
        public void UninstallRemovesWhatTheProgramLeftInItsDataFolder()
        {
            // A leftover PDF in rennovio\tmp is made before the switch runs, so the uninstall has
            // something to remove.
            string appData = RunSwitch("/u", dir => TestPdf.Make(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "rennovio", "tmp")).FullName, "left.pdf"), PageSize.A4, "left over"));

            Assert.False(Directory.Exists(Path.Combine(appData, "rennovio")));
        }

        [Fact]
        public void SubmitInSaveToFileModeSavesTheDocumentTaggedWithUserAndMachine()
        {
            string folder = TestPdf.TempFolder();
            string pdf = TestPdf.Make(Path.Combine(TestPdf.TempFolder(), "letter.pdf"), PageSize.A4, "Mrs Ann Smith\n1 High Street", "side two");
            // Mono builds AppSettings afresh at each read from the configuration it keeps, and once a
            // web service proxy is made it reads them through System.Web's: a configuration of the
            // program's own kind stands in while the setting is changed there.
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // Kept and put back in finally, so later tests never see this saveToPath.
            object kept = field.GetValue(null);
            object system = Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true);
            field.SetValue(null, system);
            Assert.Equal("", ConfigurationManager.AppSettings["saveToPath"]);
            // The "cfg" field holds the Configuration that AppSettings is built from, so changing
            // the element here changes what the program reads.
            KeyValueConfigurationElement saveToPath = ((Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system)).AppSettings.Settings["saveToPath"];
            saveToPath.Value = folder;
            try
            {
                Ui.Run(() =>
                {
                    Print_preview form = Ui.Open(pdf);
                    Button print = Ui.Find<Button>(form, "btnPrint");
                    // With saveToPath set, the print button reads Submit and the account and
                    // colour controls are hidden.
                    Assert.Equal("Submit", print.Text);
                    Assert.False(Ui.Find<Control>(form, "btnMyAccount").Visible || Ui.Find<Control>(form, "rdoColour").Visible);

                    print.PerformClick();

                    Assert.StartsWith("Done!: Your document has been saved to " + folder, Ui.Boxes[0]);
                    Assert.True(form.IsDisposed);
                });
            }
            finally
            {
                field.SetValue(null, kept);
            }
            string saved = Directory.GetFiles(folder)[0];
            // The saved name ends with the user and machine names, so saves from different users
            // or machines do not collide.
            Assert.EndsWith("_" + Environment.UserName + "_" + Environment.MachineName + ".pdf", saved);
            Assert.Equal(2, TestPdf.PageCount(saved));
        }
    }
}
