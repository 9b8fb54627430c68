// Thrown after new proxy settings; Program.Main starts the preview again with "-r pdfName".
using System;

namespace ZalvaRo
{
    public class RestartApp : Exception
    {
        public readonly string pdfName;

        public RestartApp(string pdfName)
            : base("Restart with " + pdfName)
        {
            this.pdfName = pdfName;
        }
    }
}
