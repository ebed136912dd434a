using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using ZXing;
using ZXing.Common;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace WordTemplate.Tests
{
    // Makes the inputs of the tests, each in a folder of its own.
    internal static class Inputs
    {
        private const string WordBody =
            "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:tbl>" +
            "<w:tblPr><w:tblW w:w=\"0\" w:type=\"auto\"/></w:tblPr><w:tblGrid><w:gridCol w:w=\"2880\"/><w:gridCol w:w=\"2880\"/></w:tblGrid>" +
            "<w:tr><w:trPr><w:trHeight w:val=\"1440\"/></w:trPr>" +
            "<w:tc><w:tcPr><w:tcW w:w=\"2880\" w:type=\"dxa\"/></w:tcPr><w:p><w:fldSimple w:instr=\" MERGEFIELD a0 \"><w:r><w:t>«a0»</w:t></w:r></w:fldSimple></w:p></w:tc>" +
            "<w:tc><w:tcPr><w:tcW w:w=\"2880\" w:type=\"dxa\"/></w:tcPr><w:p><w:r><w:fldChar w:fldCharType=\"begin\"/></w:r>" +
            "<w:r><w:instrText xml:space=\"preserve\"> MERGEFIELD Ima</w:instrText></w:r><w:r><w:instrText xml:space=\"preserve\">ge:img0 </w:instrText></w:r>" +
            "<w:r><w:fldChar w:fldCharType=\"separate\"/></w:r><w:r><w:t>«img0»</w:t></w:r><w:r><w:fldChar w:fldCharType=\"end\"/></w:r></w:p></w:tc>" +
            "</w:tr></w:tbl><w:p/></w:body></w:document>";

        static Inputs()
        {
            // PDFsharp takes one font resolver per process: the templates use the one that the
            // Spire stand-in sets up for WordTemplateProcess.
            RuntimeHelpers.RunClassConstructor(typeof(Spire.Pdf.Graphics.PdfTrueTypeFont).TypeHandle);
        }

        // Where GeneratePdfTemplate writes a file beside the program; the base directory of the
        // test host may lack the trailing separator, so the name is appended as the code does.
        public static string BesideProgram(string name)
        {
            return AppDomain.CurrentDomain.BaseDirectory + name;
        }

        public static string Dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wordtemplate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Photo(string dir, int width, int height)
        {
            string path = Path.Combine(dir, "photo.png");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Red);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        // One table row 72 pt high: the first cell holds the simple field a0, the second (144 pt
        // wide) the complex field Image:img0 with its instruction split over two runs.
        public static void WordTemplate(string path)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new W.Document(WordBody);
            }
        }

        // Two A4 pages on a light blue ground with <a0> at (100, 100) and <a1> at (100, 200) in
        // 40 pt; page 1 also draws a 400x200 image whose middle holds the CODE_39 barcode.
        public static string PdfTemplate(string dir, string name, string barcode)
        {
            string path = Path.Combine(dir, name);
            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
            XFont font = new XFont("Arial", 40);
            for (int i = 0; i < 2; i++)
            {
                using (XGraphics graphics = XGraphics.FromPdfPage(document.AddPage()))
                {
                    graphics.DrawRectangle(new XSolidBrush(XColor.FromArgb(200, 220, 255)), 50, 50, 495, 300);
                    graphics.DrawString("<a0>", font, XBrushes.Black, 100, 100, XStringFormats.TopLeft);
                    graphics.DrawString("<a1>", font, XBrushes.Black, 100, 200, XStringFormats.TopLeft);
                    if (i == 0)
                    {
                        graphics.DrawImage(Barcode(barcode), 100, 400, 300, 150);
                    }
                }
            }
            document.Save(path);
            // The colour cache of a template sits beside the program: start without it.
            File.Delete(BesideProgram(Path.ChangeExtension(name, ".lbc")));
            return path;
        }

        private static XImage Barcode(string text)
        {
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_39;
            writer.Options = new EncodingOptions { Width = 240, Height = 120, Margin = 0 };
            MemoryStream stream = new MemoryStream();
            using (Bitmap code = writer.Write(text))
            using (Bitmap bitmap = new Bitmap(400, 200))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImageUnscaled(code, (400 - code.Width) / 2, (200 - code.Height) / 2);
                }
                bitmap.Save(stream, ImageFormat.Png);
            }
            return XImage.FromStream(stream);
        }
    }
}
