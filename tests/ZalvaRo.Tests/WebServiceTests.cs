using System;
using System.IO;
using System.Net.Sockets;
using Xunit;

namespace ZalvaRo.Tests
{
    /// <summary>
    /// Starts the rennovio service replacement in-process on port 8731 with a fresh data folder,
    /// unless a server already listens there: then RENNOVIO_DATA must name that server's data folder.
    /// </summary>
    public class RennovioServerFixture : IDisposable
    {
        public readonly string DataDir;
        readonly RennovioServer.Server server;

        public RennovioServerFixture()
        {
            try
            {
                // If the connection succeeds, a server already listens. A SocketException means
                // none does.
                new TcpClient("127.0.0.1", 8731).Close();
                DataDir = Environment.GetEnvironmentVariable("RENNOVIO_DATA");
            }
            catch (SocketException)
            {
                DataDir = Path.Combine(Path.GetTempPath(), "rennovio-" + Guid.NewGuid().ToString("N"));
                server = new RennovioServer.Server();
                server.Start(8731, DataDir);
            }
        }

        public void Dispose()
        {
            // Only a data folder this fixture made is deleted; an outside server's folder is left
            // alone.
            if (server != null)
            {
                server.Stop();
                Directory.Delete(DataDir, true);
            }
        }
    }

    /// <summary>
    /// One server serves the whole collection. xUnit also runs a collection's tests one after
    /// another, which the shared UI thread and port rely on.
    /// </summary>
    [CollectionDefinition("rennovio server")]
    public class RennovioServerCollection : ICollectionFixture<RennovioServerFixture>
    {
    }

    [Collection("rennovio server")]
    public class WebServiceTests : IDisposable
    {
        readonly rennovio_api_wrapper rennovio = new rennovio_api_wrapper(new[] { "", "", "", "", "" });
        readonly string files = TestPdf.TempFolder();

        public void Dispose()
        {
            Directory.Delete(files, true);
        }

        [Fact]
        public void ProcessPrintReadyPDF_RefusesFileOver8MBBeforeCallingTheServer()
        {
            string big = Path.Combine(files, "big.pdf");
            // 9,000,000 bytes is over 8 MB whether that means 8,000,000 or 8,388,608.
            File.WriteAllBytes(big, new byte[9000000]);

            // not logged in: had the server been called, it would have answered that
            Assert.False(rennovio.ProcessPrintReadyPDF(big, "pdmono=0", false));
            Assert.Equal("File '" + big + "' is too big for the API method ProcessPrintReadyPDF", rennovio.GetErrorMessage());
        }

        [Fact]
        public void ListBackgroundsAnswersOnlyTheLoggedInAccountsLetterheads()
        {
            string[] users = { "bg" + Guid.NewGuid().ToString("N").Substring(0, 10), "bg" + Guid.NewGuid().ToString("N").Substring(0, 10) };
            foreach (string user in users)
            {
                new rennovio_extra_wrapper(new[] { "", "", "", "", "" }).createAccount(user, "secret", "Ann", "Lee", "1", "a@example.com", "", "1 Road", "", "", "York", 1, "YO1 7HH", 1, 2, "Web");
            }
            string names;
            rennovio.Login(users[0], "secret");
            rennovio.UpdateBackground(TestPdf.Make(Path.Combine(files, "head.pdf"), iTextSharp.text.PageSize.A4, "THE SURGERY"));
            Assert.True(rennovio.ListBackgrounds(out names));
            Assert.Equal("head.pdf", names);

            // The same wrapper, after a new Login, asks as the second account.
            rennovio.Login(users[1], "secret");
            Assert.True(rennovio.ListBackgrounds(out names));
            Assert.Equal("", names);
        }
    }
}
