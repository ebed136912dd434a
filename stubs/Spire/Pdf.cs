// Stand-in for the Spire.Pdf library: only the members that WordTemplateProcess calls.
// Reading (text, images) is handed on to PdfPig, writing (drawing, image swaps, saving) to
// PDFsharp, and rendering pages to Debian's pdftoppm.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Spire.Pdf.Exporting;
using Spire.Pdf.General;
using Spire.Pdf.General.Find;
using Spire.Pdf.Graphics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Pig = UglyToad.PdfPig;
using Sharp = PdfSharp.Pdf;

namespace Spire.Pdf
{
    public enum FileFormat
    {
        PDF
    }

    public class PdfDocument
    {
        private byte[] data;
        /// <summary>
        /// Reader parses the bytes as loaded, while every drawing and image swap goes to Writer, so
        /// FindText, ImagesInfo and ActualSize never see those edits in this stub, unlike Spire,
        /// where one document object is both changed and read.
        /// </summary>
        internal Pig.PdfDocument Reader;
        internal Sharp.PdfDocument Writer;

        public List<PdfPageBase> Pages { get; private set; }

        public void LoadFromFile(string fileName)
        {
            data = File.ReadAllBytes(fileName);
            Reader = Pig.PdfDocument.Open(data);
            Writer = PdfReader.Open(new MemoryStream(data), PdfDocumentOpenMode.Modify);
            Pages = Enumerable.Range(0, Reader.NumberOfPages).Select(i => new PdfPageBase(this, i)).ToList();
        }

        public void SaveToFile(string fileName)
        {
            Writer.Save(fileName);
        }

        // Saves the pages from startIndex to endIndex (0-based, both included).
        public void SaveToFile(string fileName, int startIndex, int endIndex, FileFormat fileFormat)
        {
            // The fileFormat argument is never read in this stub, so the page range is always
            // written as PDF, which is also the only value the enum here offers.
            MemoryStream stream = new MemoryStream();
            Writer.Save(stream, false);
            Sharp.PdfDocument part = PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
            for (int i = part.PageCount - 1; i >= 0; i--)
            {
                if (i < startIndex || i > endIndex)
                {
                    part.Pages.RemoveAt(i);
                }
            }
            part.Save(fileName);
        }

        public void Close()
        {
            Reader.Dispose();
            Writer.Dispose();
        }

        // At 150 dpi an A4 page, 595 pt wide, comes out 1240 pixels wide.
        public Image SaveAsImage(int pageIndex)
        {
            return SaveAsImage(pageIndex, 150, 150);
        }

        // Renders the page as it was loaded.
        public Image SaveAsImage(int pageIndex, int dpiX, int dpiY)
        {
            string dir = Shell.TempDir();
            try
            {
                string pdf = Path.Combine(dir, "page.pdf");
                // Because the bytes written here are the ones LoadFromFile read, text drawn
                // through Canvas and images swapped by ReplaceImage never show in the image,
                // unlike Spire, which renders the document with its changes.
                File.WriteAllBytes(pdf, data);
                string page = (pageIndex + 1).ToString();
                Shell.Run("pdftoppm", "-png -singlefile -rx " + dpiX + " -ry " + dpiY + " -f " + page + " -l " + page + " \"" + pdf + "\" \"" + Path.Combine(dir, "page") + "\"");
                using (Image image = Image.FromFile(Path.Combine(dir, "page.png")))
                {
                    return new Bitmap(image);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }

    public class PdfPageBase
    {
        private readonly PdfDocument document;
        private readonly int index;
        private Pig.Content.Page page;

        internal PdfPageBase(PdfDocument document, int index)
        {
            this.document = document;
            this.index = index;
        }

        private Pig.Content.Page Page
        {
            get { return page ?? (page = document.Reader.GetPage(index + 1)); }
        }

        public SizeF ActualSize
        {
            get { return new SizeF((float)Page.Width, (float)Page.Height); }
        }

        public PdfCanvas Canvas
        {
            get { return new PdfCanvas(document.Writer.Pages[index]); }
        }

        // The page's letters are joined and the pattern is matched against them. Bounds are in
        // points with the origin at the top left of the page.
        public PdfTextFindCollection FindText(string text, TextFindParameter parameter)
        {
            IReadOnlyList<Pig.Content.Letter> letters = Page.Letters;
            StringBuilder joined = new StringBuilder();
            List<int> owner = new List<int>();
            for (int i = 0; i < letters.Count; i++)
            {
                joined.Append(letters[i].Value);
                owner.AddRange(Enumerable.Repeat(i, letters[i].Value.Length));
            }
            string pattern = parameter == TextFindParameter.Regex ? text : Regex.Escape(text);
            List<PdfTextFind> finds = new List<PdfTextFind>();
            foreach (Match match in Regex.Matches(joined.ToString(), pattern))
            {
                if (match.Length == 0)
                {
                    continue;
                }
                int first = owner[match.Index];
                List<Pig.Content.Letter> found = letters.Skip(first).Take(owner[match.Index + match.Length - 1] - first + 1).ToList();
                double left = found.Min(l => l.GlyphRectangleLoose.Left);
                double right = found.Max(l => l.GlyphRectangleLoose.Right);
                double top = found.Max(l => l.GlyphRectangleLoose.Top);
                double bottom = found.Min(l => l.GlyphRectangleLoose.Bottom);
                PdfTextFind find = new PdfTextFind();
                find.MatchText = match.Value;
                find.TextBounds = new List<RectangleF> { new RectangleF((float)left, (float)(Page.Height - top), (float)(right - left), (float)(top - bottom)) };
                find.FontName = found[0].FontName;
                find.Size = new SizeF((float)(right - left), (float)found[0].PointSize);
                find.SearchPageIndex = index;
                find.SearchPage = this;
                finds.Add(find);
            }
            return new PdfTextFindCollection(finds.ToArray());
        }

        // The images in the order the page draws them.
        public PdfImageInfo[] ImagesInfo
        {
            get { return Page.GetImages().Select(i => new PdfImageInfo(ToImage(i))).ToArray(); }
        }

        private static Image ToImage(Pig.Content.IPdfImage pdfImage)
        {
            byte[] bytes;
            if (!pdfImage.TryGetPng(out bytes))
            {
                bytes = pdfImage.RawMemory.ToArray();
            }
            using (MemoryStream stream = new MemoryStream(bytes))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        // The image drawn imageIndex-th on the page (as in ImagesInfo) is swapped for the new one,
        // which takes its place and size.
        public void ReplaceImage(int imageIndex, PdfImage image)
        {
            Sharp.PdfPage sharpPage = document.Writer.Pages[index];
            Sharp.PdfDictionary xObjects = sharpPage.Resources.Elements.GetDictionary("/XObject");
            List<string> names = new List<string>();
            foreach (COperator op in ContentReader.ReadContent(sharpPage).OfType<COperator>())
            {
                CName name = op.OpCode.Name == "Do" && op.Operands.Count == 1 ? op.Operands[0] as CName : null;
                if (name != null && xObjects.Elements.GetDictionary(name.Name).Elements.GetName("/Subtype") == "/Image")
                {
                    names.Add(name.Name);
                }
            }
            Sharp.Advanced.PdfImage pdfImage = new Sharp.Advanced.PdfImage(document.Writer, image.XImage);
            if (pdfImage.Reference == null)
            {
                document.Writer.Internals.AddObject(pdfImage);
            }
            xObjects.Elements.SetReference(names[imageIndex], pdfImage);
        }
    }
}

namespace Spire.Pdf.General
{
    public class PdfTextFindCollection
    {
        internal PdfTextFindCollection(PdfTextFind[] finds)
        {
            Finds = finds;
        }

        public PdfTextFind[] Finds { get; private set; }
    }
}

namespace Spire.Pdf.General.Find
{
    public enum TextFindParameter
    {
        None,
        Regex
    }

    public class PdfTextFind
    {
        public string MatchText { get; internal set; }

        public List<RectangleF> TextBounds { get; internal set; }

        public string FontName { get; internal set; }

        // Height is the font size in points.
        public SizeF Size { get; internal set; }

        public int SearchPageIndex { get; internal set; }

        public PdfPageBase SearchPage { get; internal set; }
    }
}

namespace Spire.Pdf.Exporting
{
    public class PdfImageInfo
    {
        internal PdfImageInfo(Image image)
        {
            Image = image;
        }

        public Image Image { get; private set; }
    }
}

namespace Spire.Pdf.Graphics
{
    public class PdfCanvas
    {
        private readonly Sharp.PdfPage page;

        internal PdfCanvas(Sharp.PdfPage page)
        {
            this.page = page;
        }

        public void DrawRectangle(PdfBrush brush, RectangleF rectangle)
        {
            using (XGraphics graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                graphics.DrawRectangle(brush.XBrush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            }
        }

        // (x, y) is the top left of the text.
        public void DrawString(string s, PdfTrueTypeFont font, PdfBrush brush, float x, float y)
        {
            using (XGraphics graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                graphics.DrawString(s, font.XFont, brush.XBrush, x, y, XStringFormats.TopLeft);
            }
        }
    }

    public class PdfTrueTypeFont
    {
        internal readonly XFont XFont;

        static PdfTrueTypeFont()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
        }

        public PdfTrueTypeFont(Font font, bool unicode)
        {
            XFontStyleEx style = (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            XFont = new XFont(font.OriginalFontName ?? font.Name, font.SizeInPoints, style, new XPdfFontOptions(unicode ? Sharp.PdfFontEncoding.Unicode : Sharp.PdfFontEncoding.WinAnsi));
        }

        // The line height in points.
        public float Height
        {
            get { return (float)XFont.GetHeight(); }
        }
    }

    // Finds the system font file by asking fontconfig for the fonts closest to the family, and
    // takes the first .ttf (PDFsharp cannot read .ttc collections). An unknown family falls back
    // to a font that also covers Chinese.
    internal class SystemFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string pattern = Regex.Replace(familyName, "([-:,\\\\])", "\\$1") + (isBold ? ":bold" : "") + (isItalic ? ":italic" : "") + ":lang=zh-cn";
            string file = Shell.Run("fc-match", "-s -f \"%{file}\\n\" \"" + pattern + "\"").Split('\n')
                .FirstOrDefault(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase));
            return file == null ? null : new FontResolverInfo(file);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }

    public abstract class PdfBrush
    {
        internal XBrush XBrush;
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(PdfRGBColor color)
        {
            XBrush = new XSolidBrush(color.XColor);
        }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black
        {
            get { return new PdfSolidBrush(new PdfRGBColor(Color.Black)); }
        }
    }

    public class PdfRGBColor
    {
        internal readonly XColor XColor;

        public PdfRGBColor(Color color)
        {
            XColor = XColor.FromArgb(color.R, color.G, color.B);
        }
    }

    public class PdfImage
    {
        internal XImage XImage;

        public static PdfImage FromFile(string path)
        {
            PdfImage image = new PdfImage();
            image.XImage = XImage.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            return image;
        }
    }
}
