using System;
using System.IO;
using System.Linq;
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
            if (server != null)
            {
                server.Stop();
                Directory.Delete(DataDir, true);
            }
        }
    }

    [CollectionDefinition("rennovio server")]
    public class RennovioServerCollection : ICollectionFixture<RennovioServerFixture>
    {
    }

    [Collection("rennovio server")]
    public class WebServiceTests : IDisposable
    {
        static readonly string[] NoProxy = { "", "", "", "", "" };
        readonly RennovioServerFixture server;
        readonly rennovio_api_wrapper rennovio = new rennovio_api_wrapper(NoProxy);
        readonly rennovio_extra_wrapper rennovioExtra = new rennovio_extra_wrapper(NoProxy);
        readonly string user = "test" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly string files;

        public WebServiceTests(RennovioServerFixture server)
        {
            this.server = server;
            files = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), user)).FullName;
        }

        public void Dispose()
        {
            Directory.Delete(files, true);
        }

        bool CreateAccount()
        {
            return rennovioExtra.createAccount(user, "secret", "Ann", "Lee", "01234 567890", "ann@example.com", "", "1 High Street", "", "",
                "Bedford", 1, "MK40 1AA", 1, 2, "Web search");
        }

        string Pdf(string name, int pages)
        {
            string path = Path.Combine(files, name);
            File.WriteAllText(path, "%PDF-1.4\n" + string.Concat(Enumerable.Range(3, pages).Select(i => i + " 0 obj <</Type /Page /Parent 2 0 R>> endobj\n")) + "%%EOF\n");
            return path;
        }

        string Outbox(string letter)
        {
            return Path.Combine(server.DataDir, "outbox", user, letter);
        }

        [Fact]
        public void GetSessionOptions_ReadsTheServerSettings()
        {
            Assert.True(rennovio.GetSessionOptions());
            Assert.False(rennovio.GetTwoDayServiceOnly());
            Assert.True(rennovio.MonochromeSupport());
            Assert.Equal("1.0.0", rennovio.getLatestVersionNumber());
            Assert.Equal(12, rennovio.getMaxSides());
            Assert.Equal("15:00,18:00", rennovio.GetCutOffTimes());
        }

        [Fact]
        public void Login_WithWrongPassword_FailsWithServerMessage()
        {
            Assert.True(CreateAccount());
            Assert.False(rennovio.Login(user, "wrong"));
            Assert.Equal("Invalid username or password.", rennovio.GetErrorMessage());
        }

        [Fact]
        public void Background_UploadsListsAndDeletes()
        {
            Assert.True(CreateAccount());
            Assert.True(rennovio.Login(user, "secret"));
            Assert.True(rennovio.UpdateBackground(Pdf("a.pdf", 1)));
            Assert.True(rennovio.UpdateBackground(Pdf("b.pdf", 1)));
            string names;
            Assert.True(rennovio.ListBackgrounds(out names));
            Assert.Equal("a.pdf?b.pdf", names);
            Assert.True(rennovio.DeleteBackground("a.pdf"));
            Assert.True(rennovio.ListBackgrounds(out names));
            Assert.Equal("b.pdf", names);
        }

        [Fact]
        public void ProcessPrintReadyPDF_StoresLetterInOutboxAndDebitsCredit()
        {
            Assert.True(CreateAccount());
            Assert.True(rennovio.Login(user, "secret"));
            RennovioServer.Store.TopUp(server.DataDir, user, 5m);
            string letter = Pdf("letter.pdf", 2);

            Assert.True(rennovio.ProcessPrintReadyPDF(letter, "pdmono=1", true));

            Assert.Equal(File.ReadAllBytes(letter), File.ReadAllBytes(Path.Combine(Outbox("0001"), "letter.pdf")));
            string[] options = File.ReadAllLines(Path.Combine(Outbox("0001"), "options.txt"));
            Assert.Contains("class=second", options);
            Assert.Contains("monochrome=yes", options);
            Assert.Contains("sides=2", options);
            decimal cost = decimal.Parse(options.Single(o => o.StartsWith("cost=")).Substring(5)) / 100;
            Assert.Equal("success", rennovio.getcreditbalance());
            Assert.Equal(5m - cost, rennovio.creditbalance);
        }

        [Fact]
        public void ProcessPrintReadyPDF_WithoutCredit_PointsToMyAccountButton()
        {
            Assert.True(CreateAccount());
            Assert.True(rennovio.Login(user, "secret"));

            Assert.False(rennovio.ProcessPrintReadyPDF(Pdf("letter.pdf", 1), "pdmono=0", false));

            Assert.Equal("You have insufficient credit to post this mail item.\r\n\r\nPlease add funds to your account via the 'My Account' button.", rennovio.GetErrorMessage());
            Assert.False(Directory.Exists(Outbox("0001")));
        }

        [Fact]
        public void ProcessPrintReadyPDF_RefusesFileOver8MBBeforeCallingTheServer()
        {
            string big = Path.Combine(files, "big.pdf");
            File.WriteAllBytes(big, new byte[9000000]);

            // not logged in: had the server been called, it would have answered that
            Assert.False(rennovio.ProcessPrintReadyPDF(big, "pdmono=0", false));
            Assert.Equal("File '" + big + "' is too big for the API method ProcessPrintReadyPDF", rennovio.GetErrorMessage());
        }

        [Fact]
        public void CreatedAccount_AuthenticatesPlusWithItsFields()
        {
            Assert.True(CreateAccount());

            Assert.True(rennovioExtra.authenticatePlus(user, "secret"));

            Assert.True(rennovioExtra.userID > 0);
            Assert.Equal("Ann", rennovioExtra.firstName);
            Assert.Equal("ann@example.com", rennovioExtra.emailAddress);
            Assert.Equal("Bedford", rennovioExtra.townCity);
            Assert.Equal("MK40 1AA", rennovioExtra.postcode);
            Assert.Equal(1, rennovioExtra.county);
            Assert.Equal(2, rennovioExtra.billingMethod);
        }
    }
}
