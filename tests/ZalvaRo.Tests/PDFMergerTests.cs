using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace ZalvaRo.Tests
{
    public class PDFMergerTests
    {
        [Fact]
        public void CreateAndReplaceMergesIntoTheOriginalNameAndAFailedMergeLeavesItsFilesAsTheyWere()
        {
            string dir = TestPdf.TempFolder();
            string letter = TestPdf.Make(Path.Combine(dir, "letter.pdf"), PageSize.A4, "one");
            string attachment = TestPdf.Make(Path.Combine(dir, "leaflet.pdf"), PageSize.A4, "a", "b");

            // The fourth argument names the attachment, and the merged result takes over the
            // letter's own file name.
            string merged = new PDFMerger().CreateAndReplace(letter, attachment, false, attachment);

            Assert.Equal(letter, merged);
            Assert.Equal(3, TestPdf.PageCount(letter));
            // No temporary files are left behind, only the letter and the leaflet.
            Assert.Equal(2, Directory.GetFiles(dir).Length);

            // pages that only the owner may copy: the merge and the new-sheet padding both fail
            string locked = Path.Combine(dir, "locked.pdf");
            using (FileStream output = new FileStream(locked, FileMode.Create))
            {
                PdfEncryptor.Encrypt(new PdfReader(TestPdf.Make(Path.Combine(TestPdf.TempFolder(), "plain.pdf"), PageSize.A4, "x")), output, null, new byte[] { 1 }, 0, false);
            }
            // An empty string signals a failed merge, and the letter keeps its three pages.
            Assert.Equal("", new PDFMerger().CreateAndReplace(letter, locked, false, locked));
            Assert.Equal(3, TestPdf.PageCount(letter));
            Assert.Equal("", new PDFMerger().CreateNewMerged(locked, attachment, true, attachment));
            Assert.Equal(1, TestPdf.PageCount(locked));
            // The third file is locked.pdf, because plain.pdf was made in another folder.
            Assert.Equal(3, Directory.GetFiles(dir).Length);
        }

        [Fact]
        public void OverlayRefusesALetterheadOfMoreThanOneSide()
        {
            string dir = TestPdf.TempFolder();
            Directory.CreateDirectory(Path.Combine(dir, "letterhead"));
            string letter = TestPdf.Make(Path.Combine(dir, "letter.pdf"), PageSize.A4, "one");
            string twoSides = TestPdf.Make(Path.Combine(dir, "head2.pdf"), PageSize.A4, "Letterhead", "back");

            // The error is returned as a message string rather than thrown.
            string refused = new PDFMerger().addPDFoverlay(twoSides, letter);
            Assert.StartsWith("Error: This letterhead comprises of more than 1 side", refused);
        }
    }
}
