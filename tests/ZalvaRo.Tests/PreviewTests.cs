using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using Xunit;

namespace ZalvaRo.Tests
{
    [Collection("rennovio server")]
    public class PreviewTests
    {
        [Fact]
        public void APrintedLetterOpensOnSideOneWithTheEnvelopeWindowMarked()
        {
            string pdf = TestPdf.Make(Path.Combine(TestPdf.TempFolder(), "letter.pdf"), PageSize.A4, "Mrs Ann Smith\n1 High Street\nLeeds\nLS1 4AB", "side two");
            Ui.Run(() =>
            {
                Print_preview form = Ui.Open(pdf);

                Assert.Equal(2, form.pageCount);
                Assert.Equal("Side: 1/2", Ui.Find<Label>(form, "label5").Text);
                System.Drawing.Bitmap side = (System.Drawing.Bitmap)Ui.Find<PictureBox>(form, "pctPreview").Image;
                System.Drawing.Color edge = side.GetPixel(69 * form.imDPI / 72, 200 * form.imDPI / 72);
                Assert.True(edge.R > 180 && edge.G < 120, "the envelope window's left edge is red: " + edge);
            });
        }
    }
}
