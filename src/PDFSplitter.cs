using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using iTextSharp.text;
using iTextSharp.text.pdf;

using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;

using itxt = iTextSharp.text;

namespace ZalvaRo
{
    /// <summary>
    /// Splits print jobs and reads patient data from fixed page regions, using PDFBox for text
    /// extraction and iTextSharp for page copying.
    /// </summary>
    class PDFSplitter
    {
        private string splittingFolder = "";
        public string altatec_customer_number = "";
        public string altatec_error_message = "";
        private bool fileerror = false;
        public bool bInvalidPDF = false;

        /// <summary>
        /// This is looked up once when the object is created. Logging through pp needs the
        /// "Print_preview" form to be open at that time.
        /// </summary>
        private Print_preview pp = (Print_preview)Application.OpenForms["Print_preview"];

        public PDFSplitter(string splitPath)
        {
            //Init
            splittingFolder = splitPath;
        }

        /// <summary>
        /// Returns the split path.
        /// </summary>
        /// <returns></returns>
        public string getSplitPath()
        {
            return this.splittingFolder;
        }

        /// <summary>
        /// Sets the split path.
        /// </summary>
        /// <returns></returns>
        public void setSplitPath(string s)
        {
            this.splittingFolder = s;
        }

        /// <summary>
        /// Splits a pdf into segments. You can specify a page count to split on a maximum number
        /// of pages for each file.
        /// Input is inputfile name and full path to the pdf, number of pages each file will have,
        /// zero will mean split on the key instead
        /// left hand position of keyword, top position, width of search area, height of search area
        /// </summary>

        public int SplitPDF(string inPDF, int pageSplit, string key, int posLeft, int posTop, int sizWidth, int sizHeight)
        {
            int returnValue = -1;

            if (key == "" && pageSplit == 0)
                return returnValue;

            PdfReader reader = new PdfReader(inPDF);
            int n = reader.NumberOfPages;

            int fileSeq = 0;
            string outFile;

            Document document = null;
            PdfCopy copy = null;

            int pageCount = 0;
            bool bDocisOpen = false;

            org.apache.pdfbox.pdmodel.PDDocument pdDoc;
            java.util.List allPages;
            org.apache.pdfbox.pdmodel.PDPage page;

            try
            {
                // PDFBox fails with a NullReferenceException on some damaged files, and that case
                // is reported as BadPDFException.
                pdDoc = PDDocument.load(inPDF, true);
                allPages = pdDoc.getDocumentCatalog().getAllPages();
            }
            catch (NullReferenceException nullRefException)
            {
                throw new BadPDFException(nullRefException);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            FileInfo fileInputPDF = new System.IO.FileInfo(inPDF);
            if (!fileInputPDF.Exists)
                return returnValue;

            // Example: "job.pdf" becomes "jobsplit_", and with the format below the first file is
            // "jobsplit__0001.pdf". An upper-case ".PDF" is not replaced.
            string inFilePrefix = fileInputPDF.Name.Replace(".pdf", "split_");

            try
            {
                for (int p = 0; p < n; p++)
                {
                    // Output file name is {original_file_name}"split__"{n}".pdf" where n is the sequence number formatted to 4 digits
                    page = (org.apache.pdfbox.pdmodel.PDPage)allPages.get(p);
                    // A key match closes the current file so that the matching page starts a new
                    // one. A match on the very first page therefore produces no empty file.
                    if (key != "" && findInPage(key, page, posLeft, posTop, sizWidth, sizHeight))
                    {
                        if (bDocisOpen)
                        {
                            bDocisOpen = false;
                            copy.Close();
                            document.Close();
                        }
                        pageCount = 0;
                    }

                    if (pageCount == 0)
                    {
                        fileSeq++;
                        outFile = String.Format("{0}{1}_{2}.pdf", this.splittingFolder, inFilePrefix, fileSeq.ToString("D4"));

                        document = new Document();
                        copy = new PdfSmartCopy(document, new FileStream(outFile, FileMode.Create));

                        document.Open();
                        bDocisOpen = true;
                    }

                    copy.AddPage(copy.GetImportedPage(reader, (p + 1)));
                    pageCount++;

                    // When both rules are set, a file also closes once it reaches pageSplit pages,
                    // whichever comes first.
                    if (pageSplit > 0 && pageCount >= pageSplit)
                    {
                        if (bDocisOpen)
                        {
                            bDocisOpen = false;
                            copy.Close();
                            document.Close();
                        }
                        pageCount = 0;
                    }
                }
                returnValue = fileSeq;
            }
            catch (Exception)
            {
                // A copy error is not thrown on, and -1 is returned instead of the number of
                // files begun.
                returnValue = -1;
            }
            finally
            {
                // Closing a document that is already closed has no effect here. No document is
                // begun for a PDF without pages.
                if (document != null) document.Close();
                reader.Close();
            }
            try
            {
                pdDoc.close(); //since the bad pdf exception is thrown first
            }
            catch{}

            return returnValue;
        }

        /// <summary>
        /// Searches a given area to see if the keyword appears there.
        /// Input is the keyword that is being searched for, the left hand position of keyword, top position,
        /// width of search area, height of search area.
        /// </summary>
        private bool findInPage(string strSearchFor, org.apache.pdfbox.pdmodel.PDPage page, int posLeft, int posTop, int sizWidth, int sizHeight)
        {
            bool returnValue = false;

            if (strSearchFor != "" && posLeft >= 0 && posTop >= 0)
            {
                PDFTextStripperByArea stripper = new PDFTextStripperByArea();

                // The search box is widened by 10 units on every side to allow for small shifts in
                // text position.
                java.awt.geom.Rectangle2D.Double rect = new java.awt.geom.Rectangle2D.Double(posLeft - 10, posTop - 10, sizWidth + 20, sizHeight + 20);

                stripper.addRegion("keyword_scan_area", rect);
                stripper.extractRegions(page);

                String strOrigText = removeNulls(stripper.getTextForRegion("keyword_scan_area"));

                // The match is case-sensitive and finds the key anywhere in the region's text.
                if (strOrigText.IndexOf(strSearchFor) != -1)
                    returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Searches for the patient id altatec_customer_number within the pdf file.
        /// </summary>
        public bool findPatientID(string pdftoread, double posLeft, double posTop, double sizWidth, double sizHeight)
        {
            // Get the file
            FileInfo fileInputPDF = new System.IO.FileInfo(pdftoread);
            
            if (fileInputPDF.Exists)
            { 
                //Extract into memory if it exists
                PDDocument pdDoc;
                java.util.List allPages;
                PDPage page;

                pdDoc = PDDocument.load(pdftoread, true);

                allPages = pdDoc.getDocumentCatalog().getAllPages();

                page = (PDPage)allPages.get(0);

                PDFTextStripperByArea stripper = new PDFTextStripperByArea();

                java.awt.geom.Rectangle2D.Double rect = new java.awt.geom.Rectangle2D.Double(posLeft - 10, posTop - 10, sizWidth + 20, sizHeight + 20);
                stripper.addRegion("keyword_scan_area", rect);

                stripper.extractRegions(page);

                String strOrigText = removeNulls(stripper.getTextForRegion("keyword_scan_area"));

                pdDoc.close();

                string strID = strOrigText.Trim();

                if (strID != "")
                {
                    altatec_customer_number = strID;
                    return true;
                }
                else
                {
                    string strName = findPatientName(pdftoread, 69, 144, 201, 101.4);
                    // fileerror is set by findPatientName when the file is missing. In that case
                    // it has already set the message, so the flag is only reset here.
                    if (!this.fileerror)
                    {
                        altatec_error_message = strName + " - Patient ID not found";
                    }
                    else
                    {
                        this.fileerror = false;
                    }
                    return false;
                }
            }
            else
            {
                altatec_error_message = pdftoread + " - File not found";
                return false;
            }
        }

        /// <summary>
        /// Searches for the patient name within the pdf file.
        /// </summary>
        public string findPatientName(string pdftoread, double posLeft, double posTop, double sizWidth, double sizHeight)
        {
            // Get the file
            FileInfo fileInputPDF = new System.IO.FileInfo(pdftoread);

            if (fileInputPDF.Exists)
            {
                PDDocument pdDoc;
                java.util.List allPages;
                PDPage page;

                pdDoc = PDDocument.load(pdftoread, true);

                allPages = pdDoc.getDocumentCatalog().getAllPages();

                page = (PDPage)allPages.get(0);

                PDFTextStripperByArea stripper = new PDFTextStripperByArea();

                java.awt.geom.Rectangle2D.Double rect = new java.awt.geom.Rectangle2D.Double(posLeft - 10, posTop - 10, sizWidth + 20, sizHeight + 20);
                stripper.addRegion("keyword_scan_area", rect);

                stripper.extractRegions(page);

                String strOrigText = removeNulls(stripper.getTextForRegion("keyword_scan_area"));

                pdDoc.close();

                string strText = strOrigText.Replace(Environment.NewLine, ",");

                string[] words = strText.Split(',');

                int firstWordIndex = 0;
                //Find the first non-zero-length word
                for (int i = 0; i < words.Length; i++)
                {
                    string w = words[i].Trim();
                    if (w.Length > 0)
                    {
                        firstWordIndex = i;
                        break;
                    }
                }
                
                // When every part is blank, firstWordIndex remains 0, and the blank first part
                // gives the fallback text.
                if (words[firstWordIndex].Trim() != "")
                {
                    return words[firstWordIndex].Trim();
                }
                else
                    return "Name not found";
            }
            else
            {
                altatec_error_message = pdftoread + " - File not found";
                this.fileerror = true;
                return altatec_error_message;
            }
        }

        //check the size of the pdf file
        //uses itextsharp because pdfbox doesn't seem to be as reliable when it hits 
        //a corrupted file.

        public bool checkPDFSize(string file)
        {
            try
            {
                iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(file);

                Rectangle pageSize = pdfReader.GetPageSizeWithRotation(1);
                pdfReader.Close();

                float pwidth = pageSize.Width / 2.835F;
                float pheight = pageSize.Height / 2.835F;

                if (pwidth >= 209 && pwidth <= 211 && pheight >= 296 && pheight <= 298)
                {
                    return true;
                }
                return false;
            }
            catch 
            {
                // Any read error marks the file invalid instead of throwing.
                this.bInvalidPDF = true;
                return false;
            }
        }


        /// <summary>
        /// Searches for the postcode inside a pdf file.
        /// Returns true if it found a postcode.
        /// </summary>
        ///

        public bool validatePostcode(string pdftoread, double posLeft, double posTop, double sizWidth, double sizHeight, bool isPostcard)
        {
            try
            {
                Print_preview preview = (Print_preview)Application.OpenForms["Print_preview"];

                preview.writetolog("Co-ordinates to look for:" + posLeft + "," + posTop + "," + sizWidth + "," + sizHeight + ", ispostcard=" + isPostcard);

                // Get the file
                FileInfo fileInputPDF = new System.IO.FileInfo(pdftoread);

                if (fileInputPDF.Exists)
                {
                    PDDocument pdDoc;
                    java.util.List allPages;
                    PDPage page;

                    pdDoc = PDDocument.load(pdftoread, true);

                    allPages = pdDoc.getDocumentCatalog().getAllPages();

                    page = (PDPage)allPages.get(((isPostcard) ? 1 : 0));

                    PDFTextStripperByArea stripper = new PDFTextStripperByArea();

                    java.awt.geom.Rectangle2D.Double rect = new java.awt.geom.Rectangle2D.Double(posLeft - 10, posTop - 10, sizWidth + 20, sizHeight + 20);
                    stripper.addRegion("keyword_scan_area", rect);

                    stripper.extractRegions(page);

                    String strOrigText = removeNulls(stripper.getTextForRegion("keyword_scan_area"));

                    pdDoc.close();

                    preview.writetolog("Customer address string = " + strOrigText);

                    strOrigText = strOrigText.Replace("\r\n", "\n");
                    // Trimming spaces and newlines first stops trailing blank lines from being
                    // picked up as the last address line.
                    strOrigText = strOrigText.Trim(new char[] { ' ', '\n' });

                    char[] separators = { '\n' };
                    string[] words;
                    words = strOrigText.Split(separators);

                    Print_preview pp2 = (Print_preview)Application.OpenForms["Print_preview"];

                    foreach (string z in words)
                    {
                        pp2.writetolog(z);
                    }

                    for (int i = words.Length - 1; i >-1; i--)
                    {
                        if (words[i] != null && words[i].Trim() != "")
                        {
                            //Look for the postcode on the last line of the address
                            string testAdd = words[i].Trim();

                            // The pattern has to match the whole line and accepts any number of
                            // spaces between the outward and inward codes.
                            Regex reValidPostcode = new Regex(@"^(([gG][iI][rR] {0,}0[aA]{2})|((([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y]?[0-9][0-9]?)|(([a-pr-uwyzA-PR-UWYZ][0-9][a-hjkstuwA-HJKSTUW])|([a-pr-uwyzA-PR-UWYZ][a-hk-yA-HK-Y][0-9][abehmnprv-yABEHMNPRV-Y]))) {0,}[0-9][abd-hjlnp-uw-zABD-HJLNP-UW-Z]{2}))$");
                            if (reValidPostcode.IsMatch(testAdd))
                            {
                                pp.writetolog("Postcode found = " + testAdd + " in " + pdftoread);
                                return true;
                            }
                            else
                                pp.writetolog("Address line check = " + testAdd + " " + pdftoread);
                        }
                        else
                            pp.writetolog("Address line null " + i);
                    }
                }
                else
                {
                    pp.writetolog("File not found for " + pdftoread);
                    return false;
                }
                pp.writetolog("No postcode found in address array " + pdftoread);
                return false;
            }
            catch (Exception ez)
            {
                pp.writetolog("Error: " + ez.ToString() + " for " + pdftoread);
                return false;
            }

        }

        /// <summary>
        /// Removes the NUL characters that some extracted text contains, because they would disrupt
        /// trimming and matching.
        /// </summary>
        private string removeNulls(string orig)
        {
            string ret = "";
            for (int i = 0; i < orig.Length; i++)
            {
                if (orig[i] != '\0')
                    ret = ret + orig[i];
            }
            return ret;
        }
    }
}
