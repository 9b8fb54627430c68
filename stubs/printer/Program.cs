// Stands in for the virtual PDF printer's installer (printer.exe), which cannot be had. It
// "installs" the printer it is asked for by recording it in printers.txt beside itself: a
// "[printer name]" line, then the time and every option given ("/Name=value" or "/SWITCH"), one a
// line.
using System;
using System.IO;
using System.Reflection;

namespace printer
{
    class Program
    {
        static int Main(string[] args)
        {
            string printerName = "";
            foreach (string a in args)
            {
                if (a.StartsWith("/PrinterName=", StringComparison.OrdinalIgnoreCase))
                {
                    printerName = a.Substring("/PrinterName=".Length);
                }
            }

            // The client starts this with a backslash path; they are this system's separators.
            string exe = Assembly.GetEntryAssembly().Location.Replace('\\', Path.DirectorySeparatorChar);
            string file = Path.Combine(Path.GetDirectoryName(exe), "printers.txt");
            using (StreamWriter w = File.AppendText(file))
            {
                w.WriteLine("[" + printerName + "]");
                w.WriteLine("Installed=" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                foreach (string a in args)
                {
                    w.WriteLine(a.TrimStart('/'));
                }
                w.WriteLine();
            }
            return 0;
        }
    }
}
