using System.IO;
using iTextSharp.text;
using Xunit;

namespace ZalvaRo.Tests
{
    public class PDFMergerTests
    {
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
        public void OverlayRefusesALetterheadOfMoreThanOneSide()
        {
            string dir = TestPdf.TempFolder();
            Directory.CreateDirectory(Path.Combine(dir, "letterhead"));
            string letter = TestPdf.Make(Path.Combine(dir, "letter.pdf"), PageSize.A4, "one");
            string twoSides = TestPdf.Make(Path.Combine(dir, "head2.pdf"), PageSize.A4, "Letterhead", "back");

            string refused = new PDFMerger().addPDFoverlay(twoSides, letter);
            Assert.StartsWith("Error: This letterhead comprises of more than 1 side", refused);
        }
    }
}
