using System.IO;
using iTextSharp.text;
using Xunit;

namespace ZalvaRo.Tests
{
    public class PDFMergerTests
    {
        [Fact]
        public void NewSheetPadsAnOddLetterSoTheAttachmentStartsOnAFreshSheet()
        {
            string dir = TestPdf.TempFolder();
            string letter = TestPdf.Make(Path.Combine(dir, "letter.pdf"), PageSize.A4, "one", "two", "three");
            string attachment = TestPdf.Make(Path.Combine(dir, "leaflet.pdf"), PageSize.A4, "leaflet");

            string merged = new PDFMerger().CreateNewMerged(letter, attachment, true, attachment);

            Assert.StartsWith(letter, merged);
            Assert.Equal(5, TestPdf.PageCount(merged));
            Assert.Equal(4, TestPdf.PageCount(letter));
        }

        [Fact]
        public void CreateAndReplaceMergesIntoTheOriginalName()
        {
            string dir = TestPdf.TempFolder();
            string letter = TestPdf.Make(Path.Combine(dir, "letter.pdf"), PageSize.A4, "one");
            string attachment = TestPdf.Make(Path.Combine(dir, "leaflet.pdf"), PageSize.A4, "a", "b");

            string merged = new PDFMerger().CreateAndReplace(letter, attachment, false, attachment);

            Assert.Equal(letter, merged);
            Assert.Equal(3, TestPdf.PageCount(letter));
            Assert.Equal(2, Directory.GetFiles(dir).Length);
        }

        [Fact]
        public void OverlayTakesAOnePageLetterheadAndRefusesALongerOne()
        {
            string dir = TestPdf.TempFolder();
            Directory.CreateDirectory(Path.Combine(dir, "letterhead"));
            string letter = TestPdf.Make(Path.Combine(dir, "letter.pdf"), PageSize.A4, "one", "two");
            string oneSide = TestPdf.Make(Path.Combine(dir, "head1.pdf"), PageSize.A4, "Letterhead");
            string twoSides = TestPdf.Make(Path.Combine(dir, "head2.pdf"), PageSize.A4, "Letterhead", "back");

            string overlaid = new PDFMerger().addPDFoverlay(oneSide, letter);
            Assert.EndsWith("letterhead\\letter.pdf.withBG.pdf", overlaid);
            Assert.Equal(2, TestPdf.PageCount(Path.Combine(dir, "letterhead", "letter.pdf.withBG.pdf")));

            string other = TestPdf.Make(Path.Combine(dir, "other.pdf"), PageSize.A4, "one");
            string refused = new PDFMerger().addPDFoverlay(twoSides, other);
            Assert.StartsWith("Error: This letterhead comprises of more than 1 side", refused);
        }
    }
}
