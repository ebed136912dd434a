/*
 * Tests WordTemplateProcess through its three routes: merging a Word template, optionally into a
 * PDF; rendering PDF pages to JPEG files; and filling a PDF template. The Inputs helpers supply
 * the folders, templates and photos. GeneratePdfTemplate writes Result.pdf and a colour cache
 * beside the program, so those tests go through Generate, which reads the result back.
 * RenderResult then turns Result.pdf into images for pixel checks. Calls that share these files
 * beside the program must not overlap, and the cache test depends on the order of its three
 * generations.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Pig = UglyToad.PdfPig;
using W = DocumentFormat.OpenXml.Wordprocessing;

// libgdiplus under Mono is not thread-safe, and each class draws: the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordTemplate.Tests
{
    public class GenerateWordTemplateTests
    {
        [Fact]
        public void FillsTheFieldsAndSetsThePhotoBehindTextStretchedToItsCell()
        {
            string dir = Inputs.Dir();
            string path = Path.Combine(dir, "report.docx");
            Inputs.WordTemplate(path);

            // The template is filled in place at the same path, so the checks below reopen the
            // file that was just generated.
            new WordTemplateProcess().GenerateWordTemplate(path, new[] { "Alice" }, new[] { Inputs.Photo(dir, 64, 48) });

            using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
            {
                W.Body body = document.MainDocumentPart.Document.Body;
                Assert.Contains("Alice", body.InnerText);
                // No simple fields or field codes may remain, which shows each merge field was
                // replaced by its text rather than left for Word to update.
                Assert.Empty(body.Descendants<W.SimpleField>());
                Assert.Empty(body.Descendants<W.FieldCode>());
                DW.Anchor anchor = Assert.Single(body.Descendants<DW.Anchor>());
                Assert.True(anchor.BehindDoc.Value);
                // Extents are in EMU, at 12700 per point, so the anchor is 144 by 72 points. That
                // is a 2:1 shape, while the photo is 64 by 48 (4:3), so the photo was stretched
                // rather than scaled.
                Assert.Equal(144 * 12700L, anchor.Extent.Cx.Value);
                Assert.Equal(72 * 12700L, anchor.Extent.Cy.Value);
                Assert.Equal("top", anchor.VerticalPosition.VerticalAlignment.Text);
                Assert.Equal("center", anchor.HorizontalPosition.HorizontalAlignment.Text);
            }
        }

        [Fact]
        public void APdfPathGetsTheMergedTemplateConvertedToPdf()
        {
            string dir = Inputs.Dir();
            Inputs.WordTemplate(Path.Combine(dir, "report.docx"));
            string pdf = Path.Combine(dir, "report.pdf");

            // Only report.docx exists, beside the requested report.pdf, and the method returns the
            // PDF path it was given.
            Assert.Equal(pdf, new WordTemplateProcess().GenerateWordTemplate(pdf, new[] { "Alice" }, new[] { Inputs.Photo(dir, 64, 48) }));

            using (Pig.PdfDocument document = Pig.PdfDocument.Open(pdf))
            {
                Assert.Contains("Alice", document.GetPage(1).Text);
                // Exactly one image is expected on page one: the photo carried over from the
                // merged document.
                Assert.Single(document.GetPage(1).GetImages());
            }
        }
    }

    public class RenderPdfTests
    {
        [Fact]
        public void WritesEachPageUnderItsNumberAndReturnsThePageCount()
        {
            string dir = Inputs.Dir();
            string pdf = Inputs.PdfTemplate(dir, "render.pdf", "0");

            // At 72 dpi one pixel is one point, so an A4 page of 595 by 842 points becomes 595 by
            // 842 pixels. The page number goes before the extension, so page.jpg yields page1.jpg
            // and page2.jpg.
            Assert.Equal(2, new WordTemplateProcess().RenderPdf(72, pdf, Path.Combine(dir, "page.jpg")));

            foreach (string page in new[] { "page1.jpg", "page2.jpg" })
            {
                using (Image image = Image.FromFile(Path.Combine(dir, page)))
                {
                    Assert.Equal(new Size(595, 842), image.Size);
                }
            }
        }
    }

    // GeneratePdfTemplate writes Result.pdf and the colour caches beside the program, so these
    // tests run one after another and read Result.pdf before the next call.
    public class GeneratePdfTemplateTests
    {
        private static Pig.PdfDocument Generate(string template, string[] texts, string[] photos, bool firstPage = false)
        {
            new WordTemplateProcess().GeneratePdfTemplate(template, texts, photos, firstPage);
            // The bytes are read into memory, so the returned document does not rely on
            // Result.pdf, which the next call overwrites.
            return Pig.PdfDocument.Open(File.ReadAllBytes(Inputs.BesideProgram("Result.pdf")));
        }

        private static Bitmap RenderResult(string dir, string name)
        {
            new WordTemplateProcess().RenderPdf(72, Inputs.BesideProgram("Result.pdf"), Path.Combine(dir, name + ".jpg"));
            // Only page one is opened, from the file with 1 inserted before the extension.
            return new Bitmap(Path.Combine(dir, name + "1.jpg"));
        }

        [Fact]
        public void WritesTheTextsAndSwapsTheBarcodedImageForItsPhoto()
        {
            string dir = Inputs.Dir();
            string template = Inputs.PdfTemplate(dir, "job.pdf", "0");

            using (Pig.PdfDocument result = Generate(template, new[] { "Alice", "Bob" }, new[] { Inputs.Photo(dir, 64, 48) }))
            {
                Assert.Equal(2, result.NumberOfPages);
                Pig.Content.Page page = result.GetPage(1);
                Assert.Contains("Alice", page.Text);
                Assert.Contains("Bob", page.Text);
                // The single image is 64 samples wide, matching the photo, which shows the
                // barcoded image was replaced.
                Assert.Equal(64, Assert.Single(page.GetImages()).WidthInSamples);
            }
        }

        [Fact]
        public void KeepsTheFirstPageOnlyWhenAsked()
        {
            string dir = Inputs.Dir();
            string template = Inputs.PdfTemplate(dir, "first.pdf", "0");

            // No photos are given, and the true flag asks for only the first page to be kept.
            using (Pig.PdfDocument result = Generate(template, new[] { "Alice" }, new string[0], true))
            {
                Assert.Equal(1, result.NumberOfPages);
                Assert.Contains("Alice", result.GetPage(1).Text);
            }
        }

        [Fact]
        public void ReusesTheColourCacheWhileTheTemplateIsUnchangedAndRebuildsItAfterAChange()
        {
            string dir = Inputs.Dir();
            string template = Inputs.PdfTemplate(dir, "cache.pdf", "0");
            string cache = Inputs.BesideProgram("cache.lbc");
            // This point, in 72 dpi pixels, lies inside the tag area, whose background colour
            // comes from the cache.
            Point inTag = new Point(160, 103);

            Generate(template, new[] { "1" }, new string[0]).Dispose();
            Assert.Equal(Color.FromArgb(200, 220, 255), CachedColour(cache));

            // Setting G and B to zero in every BackColor makes a reused cache visible: the page
            // then shows (200, 0, 0) instead of the colour read from the template.
            XDocument edited = XDocument.Load(cache);
            foreach (XElement backColor in edited.Descendants("BackColor"))
            {
                backColor.SetAttributeValue("G", "0");
                backColor.SetAttributeValue("B", "0");
            }
            edited.Save(cache);
            Generate(template, new[] { "1" }, new string[0]).Dispose();
            using (Bitmap page = RenderResult(dir, "reused"))
            {
                Near(Color.FromArgb(200, 0, 0), page.GetPixel(inTag.X, inTag.Y));
            }

            // Moving the last-write time forward by one minute counts as a changed template, so
            // the cache is rebuilt and the colour returns to (200, 220, 255).
            File.SetLastWriteTime(template, File.GetLastWriteTime(template).AddMinutes(1));
            Generate(template, new[] { "1" }, new string[0]).Dispose();
            Assert.Equal(Color.FromArgb(200, 220, 255), CachedColour(cache));
            using (Bitmap page = RenderResult(dir, "rebuilt"))
            {
                Near(Color.FromArgb(200, 220, 255), page.GetPixel(inTag.X, inTag.Y));
            }
        }

        [Fact]
        public void LeavesATagAboveTheNumberOfTextsUntouched()
        {
            string dir = Inputs.Dir();
            string template = Inputs.PdfTemplate(dir, "tags.pdf", "0");
            // The untouched template is rendered first, as template1.jpg, to serve as the baseline
            // for comparison.
            new WordTemplateProcess().RenderPdf(72, template, Path.Combine(dir, "template.jpg"));

            Generate(template, new[] { "1" }, new string[0]).Dispose();

            using (Bitmap before = new Bitmap(Path.Combine(dir, "template1.jpg")))
            using (Bitmap after = RenderResult(dir, "result"))
            {
                // With one text, the first tag area must change while the second must stay
                // pixel-for-pixel the same.
                Assert.False(Same(before, after, new Rectangle(95, 95, 100, 55)));
                Assert.True(Same(before, after, new Rectangle(95, 195, 100, 55)));
            }
        }

        [Fact]
        public void LeavesAnImageAloneWhenItsBarcodeIsPastThePhotos()
        {
            string dir = Inputs.Dir();
            // This template is built with "1" rather than "0", and only one photo is given, so the
            // image keeps its own width of 400.
            string template = Inputs.PdfTemplate(dir, "past.pdf", "1");

            using (Pig.PdfDocument result = Generate(template, new[] { "Alice" }, new[] { Inputs.Photo(dir, 64, 48) }))
            {
                Assert.Equal(400, Assert.Single(result.GetPage(1).GetImages()).WidthInSamples);
            }
        }

        private static Color CachedColour(string cache)
        {
            // Only the first BackColor is read; the edit above changes all of them.
            XElement backColor = XDocument.Load(cache).Descendants("BackColor").First();
            return Color.FromArgb((int)backColor.Attribute("R"), (int)backColor.Attribute("G"), (int)backColor.Attribute("B"));
        }

        // The pages are rendered to JPEG, which moves a colour by a few steps.
        private static void Near(Color expected, Color actual)
        {
            // A tolerance of 8 per channel absorbs JPEG error, so (200, 220, 255) still matches a
            // pixel read as (196, 224, 250).
            Assert.True(Math.Abs(expected.R - actual.R) <= 8 && Math.Abs(expected.G - actual.G) <= 8 && Math.Abs(expected.B - actual.B) <= 8, expected + " != " + actual);
        }

        /// <summary>
        /// Pixels are compared exactly, and the check stops at the first difference. The area must
        /// lie inside both bitmaps, or GetPixel throws.
        /// </summary>
        private static bool Same(Bitmap a, Bitmap b, Rectangle area)
        {
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
