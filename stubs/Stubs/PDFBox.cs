// Stands in for Apache PDFBox as the client used it through IKVM (the org.apache.pdfbox, java.util
// and java.awt.geom types), which is not served here. Only the members the client calls exist; the
// work is handed on to PdfPig. Regions are in points measured from the top-left corner of the
// page; a letter belongs to a region when the start of its baseline lies inside it, and a region's
// text is its letters grouped into lines by baseline, top to bottom, joined by line breaks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        private readonly PdfDocument doc;

        private PDDocument(PdfDocument doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// Opens the PDF at path. The second argument (PDFBox's "force") has no counterpart here.
        /// </summary>
        public static PDDocument load(string path, bool force)
        {
            return new PDDocument(PdfDocument.Open(path));
        }

        public PDDocumentCatalog getDocumentCatalog()
        {
            return new PDDocumentCatalog(doc);
        }

        public void close()
        {
            doc.Dispose();
        }
    }

    public class PDDocumentCatalog
    {
        private readonly PdfDocument doc;

        internal PDDocumentCatalog(PdfDocument doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// The pages in order; each is read when it is fetched from the list.
        /// </summary>
        public java.util.List getAllPages()
        {
            return new java.util.List(i => new PDPage(doc.GetPage(i + 1)));
        }
    }

    public class PDPage
    {
        internal readonly Page Page;

        internal PDPage(Page page)
        {
            Page = page;
        }
    }
}

namespace org.apache.pdfbox.util
{
    using org.apache.pdfbox.pdmodel;

    public class PDFTextStripperByArea
    {
        private readonly Dictionary<string, java.awt.geom.Rectangle2D> regions = new Dictionary<string, java.awt.geom.Rectangle2D>();
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public void addRegion(string regionName, java.awt.geom.Rectangle2D rect)
        {
            regions[regionName] = rect;
        }

        /// <summary>
        /// Reads the text of every region on the page.
        /// </summary>
        public void extractRegions(PDPage page)
        {
            var bounds = page.Page.MediaBox.Bounds;
            foreach (KeyValuePair<string, java.awt.geom.Rectangle2D> region in regions)
            {
                var inside = page.Page.Letters
                    .Where(l => l.Value.Length > 0 && region.Value.contains(l.Location.X - bounds.Left, bounds.Top - l.Location.Y))
                    .OrderByDescending(l => l.Location.Y)
                    .ToList();

                // Letters whose baselines lie within half a letter height of the line's first
                // letter share its line.
                var lines = new List<List<Letter>>();
                foreach (Letter l in inside)
                {
                    List<Letter> last = lines.Count > 0 ? lines[lines.Count - 1] : null;
                    if (last != null && last[0].Location.Y - l.Location.Y <= Math.Max(1.0, last[0].PointSize / 2))
                        last.Add(l);
                    else
                        lines.Add(new List<Letter> { l });
                }

                var text = new List<string>();
                foreach (List<Letter> line in lines)
                {
                    var sb = new StringBuilder();
                    Letter prev = null;
                    foreach (Letter l in line.OrderBy(x => x.Location.X))
                    {
                        // A gap wider than a quarter of the letter size between two printed
                        // letters stands for a space that the PDF leaves out.
                        if (prev != null && !string.IsNullOrWhiteSpace(prev.Value) && !string.IsNullOrWhiteSpace(l.Value) && l.Location.X - (prev.Location.X + prev.Width) > prev.PointSize / 4)
                            sb.Append(' ');
                        sb.Append(l.Value);
                        prev = l;
                    }
                    text.Add(sb.ToString());
                }
                texts[region.Key] = string.Join(Environment.NewLine, text);
            }
        }

        public string getTextForRegion(string regionName)
        {
            return texts[regionName];
        }
    }
}

namespace java.util
{
    public class List
    {
        private readonly Func<int, object> fetch;

        internal List(Func<int, object> fetch)
        {
            this.fetch = fetch;
        }

        public object get(int index)
        {
            return fetch(index);
        }
    }
}

namespace java.awt.geom
{
    public abstract class Rectangle2D
    {
        public abstract bool contains(double x, double y);

        public class Double : Rectangle2D
        {
            public double x;
            public double y;
            public double width;
            public double height;

            public Double(double x, double y, double w, double h)
            {
                this.x = x;
                this.y = y;
                this.width = w;
                this.height = h;
            }

            public override bool contains(double px, double py)
            {
                return px >= x && py >= y && px < x + width && py < y + height;
            }
        }
    }
}
