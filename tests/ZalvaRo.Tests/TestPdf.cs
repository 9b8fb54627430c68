using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ZalvaRo.Tests
{
    /// <summary>Writes small PDFs for the tests: one page a string, each at a position in points from the top left.</summary>
    static class TestPdf
    {
        public static string Make(string path, Rectangle size, params string[] pages)
        {
            return Make(path, size, 100, pages);
        }

        /// <summary>As Make, the first line's baseline top points from the top (160: in the envelope window).</summary>
        public static string Make(string path, Rectangle size, float top, params string[] pages)
        {
            Document document = new Document(size);
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            BaseFont font = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
            for (int i = 0; i < pages.Length; i++)
            {
                if (i > 0) document.NewPage();
                PdfContentByte cb = writer.DirectContent;
                cb.BeginText();
                cb.SetFontAndSize(font, 11);
                float y = top;
                foreach (string line in pages[i].Split('\n'))
                {
                    cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, line, 80, size.Height - y, 0);
                    y += 13;
                }
                cb.EndText();
            }
            document.Close();
            return path;
        }

        public static int PageCount(string path)
        {
            PdfReader reader = new PdfReader(path);
            int n = reader.NumberOfPages;
            reader.Close();
            return n;
        }

        public static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zalvaro-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes one A4 page with each text at its own place, in points from the top left.</summary>
        public static string Place(string path, params (float x, float top, string text)[] texts)
        {
            Document document = new Document(PageSize.A4);
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            PdfContentByte cb = writer.DirectContent;
            cb.BeginText();
            cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false), 11);
            foreach ((float x, float top, string text) in texts)
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, text, x, PageSize.A4.Height - top, 0);
            }
            cb.EndText();
            document.Close();
            return path;
        }
    }
}
