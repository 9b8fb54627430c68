/*
 * Joins PDF files with iTextSharp and can also draw every page of one PDF onto a one-page
 * background PDF. The two merge methods copy all pages of a first file and then a second file into
 * one document. CreateNewMerged writes the result under a new time-stamped name. CreateAndReplace
 * writes it back under the first file's own name and keeps a time-stamped copy of the original
 * until it succeeds. When blank sides are asked for, addBlankPage rewrites a file in place to an
 * even page count. It runs on the first input before the merge and on the result afterwards,
 * unless the appended file is the final attachment. The merge methods return the output name or
 * "", and the overlay method returns the output path or text starting with "Error".
 */
using System;
using System.Collections;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;

using itxt = iTextSharp.text;

namespace ZalvaRo
{
    /// <summary>
    /// Has no fields, so each call works only on the paths passed to it.
    /// </summary>
    class PDFMerger
    {
        public string CreateNewMerged(string originalFilename, string appendFilename, bool insertBlankSide, string finalAttachment)
        {
            string pdfFilename;
            FileStream output = null;
            PdfReader reader = null;
            try
            {
                DateTime now = DateTime.Now;

                // The stamp is twelve digits, two each for year, month, day, hour, minute and
                // second, added after the full original name. So "a.pdf" gives "a.pdf", then the
                // digits, then ".pdf".
                pdfFilename = String.Format("{0}{1:yy}{1:MM}{1:dd}{1:HH}{1:mm}{1:ss}.pdf", originalFilename, now);
                Document document = new Document();
                   
                // The first input is itself rewritten to an even page count before it is read, so
                // the appended file starts on a fresh sheet. The original file keeps that change
                // after this method returns.
                if (insertBlankSide) { addBlankPage(originalFilename); }

                output = new FileStream(pdfFilename, FileMode.Create);
                PdfCopy copy = new PdfSmartCopy(document, output);

                document.Open();

                int n;
                 
                reader = new PdfReader(originalFilename);
                n = reader.NumberOfPages;

                for (int i = 0; i < n; )
                {
                    // PdfReader numbers pages from 1, so i is raised before it is used and runs
                    // from 1 to n.
                    ++i;
                    copy.AddPage(copy.GetImportedPage(reader, i));
                }
                reader.Close();

                // The appended file's pages are copied as they are; only the finished result is
                // padded below.
                reader = new PdfReader(appendFilename);
                n = reader.NumberOfPages;
                
                for (int i = 0; i < n; )
                {
                    ++i;
                    copy.AddPage(copy.GetImportedPage(reader, i));
                }
                reader.Close();
                // The merged file is complete only after these closes, so the padding step below
                // reads the finished output.
                document.Close();
                copy.Close();

                //add blank page to the end of the file to aid printing back to back
                if (insertBlankSide && appendFilename != finalAttachment)
                {
                    //just always add the extra page
                    addBlankPage(pdfFilename);
                }
            }
            catch(Exception)
            {
                // Only the readers and streams opened so far are closed. A failed addBlankPage has
                // already restored its own file before the exception reaches here.
                if (reader != null) reader.Close();
                if (output != null) output.Close();
                pdfFilename = "";
            }
            
            return pdfFilename;
        }

        /// <summary>
        /// Same merge as CreateNewMerged, but the result replaces originalFilename. The stamped
        /// name is used as a temporary copy and deleted at the end. On failure this returns "", and
        /// the original is put back from the temporary copy.
        /// </summary>
        public string CreateAndReplace(string originalFilename, string appendFilename, bool insertBlankSide, string finalAttachment)
        {
            string newFilename = "";
            FileStream output = null;
            PdfReader reader = null;
            try
            {
                DateTime now = DateTime.Now;

                newFilename = String.Format("{0}{1:yy}{1:MM}{1:dd}{1:HH}{1:mm}{1:ss}.pdf", originalFilename, now);
                // 1. Make a copy of the original file to temporary file
                File.Copy(originalFilename, newFilename, true);
                // From here on, the time-stamped copy is the only copy of the original pages, and
                // the original name is free for the merged output.
                File.Delete(originalFilename);
                // 2. Create a new document with same name as original file
                Document document = new Document();
                // The padding goes to the temporary copy, so the pages read below already have an
                // even count.
                if (insertBlankSide) { addBlankPage(newFilename); }

                output = new FileStream(originalFilename, FileMode.Create);
                PdfCopy copy = new PdfSmartCopy(document, output);

                document.Open();

                int n;

                reader = new PdfReader(newFilename);
                n = reader.NumberOfPages;

                for (int i = 0; i < n; )
                {
                    ++i;
                    copy.AddPage(copy.GetImportedPage(reader, i));
                }
                reader.Close();

                if (insertBlankSide)
                {
                    // For an odd count such as 3, a new page is begun with an empty one-column
                    // table on it before the next file's pages are added. A count of 0 adds
                    // nothing.
                    if(n > 0 && (n % 2 != 0))
                    {
                        copy.NewPage();
                        copy.Add(new iTextSharp.text.Table(1));
                    }
                }

                reader = new PdfReader(appendFilename);
                n = reader.NumberOfPages;

                for (int i = 0; i < n; )
                {
                    ++i;
                    copy.AddPage(copy.GetImportedPage(reader, i));
                }
                reader.Close();

                if (insertBlankSide)
                {
                    // The same padding is applied after the appended file's pages, so the result
                    // ends on a full sheet.
                    if (n > 0 && (n % 2 != 0))
                    {
                        copy.NewPage();
                        copy.Add(new iTextSharp.text.Table(1));
                    }
                }

                document.Close();
                copy.Close();

                //add blank page to the end of the file to aid printing back to back
                if (insertBlankSide && appendFilename != finalAttachment)
                {
                    // If this padding fails, addBlankPage restores the merged file and rethrows.
                    // The catch below then overwrites it with the pre-merge copy.
                    addBlankPage(originalFilename);
                }
                // The temp copy is removed after success. If an exception occurs, it is copied back
                // over the original first.
                File.Delete(newFilename);
            }
            catch
            {
                if (reader != null) reader.Close();
                if (output != null) output.Close();
                // On any failure, the pages from before the merge are copied back under the
                // original name and the copy is removed. Clearing originalFilename makes the
                // method return "".
                if (File.Exists(newFilename)) { File.Copy(newFilename, originalFilename, true); File.Delete(newFilename); }
                originalFilename = "";
            }

            return originalFilename;
        }

        /// <summary>
        /// Rewrites the file in place so it has an even page count by adding one A4 page to an odd
        /// count. On a failure the file is put back from the $$TEMP1.PDF copy and the failure is
        /// thrown on to the caller, which returns "".
        /// </summary>
        private void addBlankPage(string PDFfilename)
        {
            string PDFtempfile = "";
            PdfReader reader = null;
            FileStream output = null;
            try
            {
                // The temporary name is the full path with the suffix added, so "x.pdf" gives
                // "x.pdf$$TEMP1.PDF".
                PDFtempfile = PDFfilename + "$$TEMP1.PDF";
                // 1. Make a temporary file
                File.Copy(PDFfilename, PDFtempfile, true);
                File.Delete(PDFfilename);
                reader = new PdfReader(PDFtempfile);

                int n = reader.NumberOfPages;
                output = new FileStream(PDFfilename, FileMode.Create);
                PdfStamper stamp = new PdfStamper(reader, output);
                // The test is true for odd counts. With 5 pages, a blank A4 page is inserted as
                // page 6; an even count is rewritten unchanged.
                if ((n & 1) == 1)
                { 
                    BaseFont bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
                    
                    // add blank page (* add only even number of pages *)
                    stamp.InsertPage((n + 1), PageSize.A4);
                    PdfContentByte content = stamp.GetOverContent(n + 1);
                
                    // add something to the blank page (if needed)
                    content.BeginText();
                    content.SetFontAndSize(bf, 10);
                    // A single space drawn at (100,100) gives the inserted page some text content.
                    content.ShowTextAligned(PdfContentByte.ALIGN_LEFT, " ", 100, 100, 0);
                    content.EndText();
                }

                stamp.Close();
                // iTextSharp.LGPLv2.Core's stamper leaves its output stream open.
                output.Close();
                File.Delete(PDFtempfile);
            }
            catch (Exception)
            {
                if (reader != null) reader.Close();
                if (output != null) output.Close();
                if (File.Exists(PDFtempfile)) { File.Copy(PDFtempfile, PDFfilename, true); File.Delete(PDFtempfile); }
                throw;
            }
        }

        /// <summary>
        /// Stamps each page of strOverlayPDF onto the one-page strBackgroundPDF and writes the
        /// result into a letterhead subfolder beside the overlay file.
        /// </summary>
        public string addPDFoverlay(string strBackgroundPDF, string strOverlayPDF)
        {
            string addPDFoverlayReturn = "";
            PdfReader PDFBackgroundReader = null;
            PdfStamper stamperReturnProcess = null;
            PdfReader PDFOverlayReader = null;
            FileStream output = null;

            int intPDFBackgroundPageCount = 0;
            int intPDFOverlayPageCount = 0;

            try
            {
                FileInfo FileInfoPDFOverlayPDF = new FileInfo(strOverlayPDF);
                string strFileOverlay = FileInfoPDFOverlayPDF.Name;

                PDFBackgroundReader = new PdfReader(strBackgroundPDF);
                Rectangle bgRec = PDFBackgroundReader.GetPageSizeWithRotation(1);

                // For example, "C:\out\x.pdf" becomes "C:\out\letterhead\x.pdf.withBG.pdf".
                addPDFoverlayReturn = string.Format("{0}.withBG.pdf", strOverlayPDF.Replace(strFileOverlay, "letterhead\\" + strFileOverlay));
                output = new FileStream(addPDFoverlayReturn, FileMode.Create);
                // The stamper edits the background document. Overlay page 1 is drawn on the
                // background's own page, and each later overlay page needs a newly inserted page.
                stamperReturnProcess = new PdfStamper(PDFBackgroundReader, output);

                PDFOverlayReader = new PdfReader(strOverlayPDF);
                Rectangle olRec = PDFOverlayReader.GetPageSizeWithRotation(1);
  
                intPDFBackgroundPageCount = PDFBackgroundReader.NumberOfPages;
                intPDFOverlayPageCount = PDFOverlayReader.NumberOfPages;
                // This check runs after the output file is created; the finally block still closes
                // every reader and stream.
                if (intPDFBackgroundPageCount > 1)
                {
                    string strerror = "Error: This letterhead comprises of more than 1 side of A4 and so cannot be used.";

                    addPDFoverlayReturn = strerror;
                    return addPDFoverlayReturn;
                }

                var infoDictionary = new System.util.NullValueDictionary<string, string>();
                infoDictionary.Add("Author", "rennovio");
                stamperReturnProcess.MoreInfo = infoDictionary;
                int currentPdfReaderPage = 0;
                for (int p = 0; p < intPDFOverlayPageCount; p++)
                {
                    // currentPdfReaderPage stays equal to p, because each pass after the first
                    // inserts exactly one page, so p + 1 is also the output page number.
                    PdfImportedPage page = stamperReturnProcess.GetImportedPage(PDFOverlayReader, p + 1);
            
                    Rectangle cropBox = PDFOverlayReader.GetPageSize(p + 1);
                    Rectangle cropBox2 = PDFOverlayReader.GetCropBox(p + 1);
         
                    // The crop box replaces the page size only when it is narrower or shorter.
                    // Then only the visible part is placed.
                    if (cropBox2 != null && (cropBox2.Width < cropBox.Width || cropBox2.Height < cropBox.Height))
                        cropBox = cropBox2;

                    Rectangle pageSize = PDFOverlayReader.GetPageSizeWithRotation(p + 1);
                    Rectangle actualPageSize = bgRec;
                    // Only overlay pages past the background's single page get a new page. Its
                    // size copies the background, turned to match the overlay page's orientation.
                    if (p >= intPDFBackgroundPageCount)
                    {
                        if (pageSize.Width > pageSize.Height)
                        {
                            // With the background at the origin, swapping width and height makes
                            // it landscape. For example, an A4 page of 595 by 842 becomes 842 by
                            // 595.
                            actualPageSize = new Rectangle(bgRec.Bottom, bgRec.Left, bgRec.Height, bgRec.Width);
                            if (pageSize.Rotation != 0)
                            {
                                // Each pass assigns bgRec.Rotate() again rather than rotating
                                // further, so any rotation of 90 or more gives the background
                                // rotated once.
                                for (int rotCount = 0; rotCount < (pageSize.Rotation / 90); rotCount++)
                                    actualPageSize = bgRec.Rotate();
                            }
                        }
                        else
                        {
                            actualPageSize = bgRec;
                            if (pageSize.Rotation == 270)
                                actualPageSize = bgRec.Rotate().Rotate();
                        }
               
               
                        stamperReturnProcess.InsertPage(currentPdfReaderPage + 1, actualPageSize);
                    }

                    PdfContentByte cb = stamperReturnProcess.GetOverContent(currentPdfReaderPage + 1);
                    float xOffset = 0;
                    float yOffset = 0;
                    // These offsets centre the overlay on the background: xOffset across, from the
                    // widths, and yOffset up, from the heights.
                    xOffset = (actualPageSize.Width - pageSize.Width)/2;
                    // For example, a 595 by 842 background under a 500 by 800 overlay gives
                    // xOffset 47.5 and yOffset 21.
                    yOffset = (actualPageSize.Height - pageSize.Height)/2;
                    if (cropBox.Left != 0 || cropBox.Bottom != 0)
                    {
                        cb.SaveState();
                        // Shifts the drawing so the crop box's lower-left corner lands at the
                        // origin. SaveState and RestoreState limit the shift to this page's
                        // template.
                        cb.ConcatCtm(1, 0, 0, 1, -cropBox.Left, -cropBox.Bottom);
                    }
            
                    // Each matrix undoes the page's rotation. The translation moves the turned
                    // page back into view: at 90 degrees it spans downward from pageSize.Height +
                    // yOffset.
                    if (pageSize.Rotation == 90) cb.AddTemplate(page, 0, -1, 1, 0, xOffset, pageSize.Height + yOffset);
                    else if (pageSize.Rotation == 180) cb.AddTemplate(page, -1, 0, 0, -1, pageSize.Width + xOffset, pageSize.Height + yOffset);
                    else if (pageSize.Rotation == 270) cb.AddTemplate(page, 0, 1, -1, 0, pageSize.Width + xOffset, yOffset);
                    else cb.AddTemplate(page, 1, 0, 0, 1, xOffset, yOffset);
                    if (cropBox.Left != 0 || cropBox.Bottom != 0) cb.RestoreState();
                    currentPdfReaderPage = currentPdfReaderPage + 1;
                }
            }
            catch (Exception ex)
            {
                // Callers tell failure from success only by this "Error" prefix, since a path is
                // returned otherwise.
                addPDFoverlayReturn = "Error:" + ex.Message;
            }
            finally
            {
                // The overlay reader is closed first and the stamper before the background reader
                // it writes from. The output stream is closed last.
                if (PDFOverlayReader != null) PDFOverlayReader.Close();
                if (stamperReturnProcess != null) stamperReturnProcess.Close();
                if (PDFBackgroundReader != null) PDFBackgroundReader.Close();
                // iTextSharp.LGPLv2.Core's stamper leaves its output stream open, which would
                // block the next overlay of the same document.
                if (output != null) output.Close();
            }

            return addPDFoverlayReturn;
        }
    }
}
