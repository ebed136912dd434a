// Stand-in for the Spire.Doc library: only the members that WordTemplateProcess calls.
// The document work is handed on to DocumentFormat.OpenXml; the conversion to PDF is handed on
// to LibreOffice (soffice).
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Spire.Doc.Collections;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Fields.Shape;
using Spire.Doc.Reporting;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Spire
{
    internal static class Shell
    {
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "spire-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Runs a tool and returns what it printed; a non-zero exit is an error.
        public static string Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(file + " failed: " + error.Result);
                }
                return output;
            }
        }
    }
}

namespace Spire.Doc
{
    public class Document
    {
        internal WordprocessingDocument Package;

        public Document()
        {
            MailMerge = new MailMerge(this);
        }

        public MailMerge MailMerge { get; private set; }

        public void LoadFromFile(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            MemoryStream stream = new MemoryStream();
            stream.Write(bytes, 0, bytes.Length);
            // Only an Open XML package such as .docx can be opened here, unlike Spire.Doc, which
            // also loads formats such as .doc and .rtf.
            Package = WordprocessingDocument.Open(stream, true);
        }

        internal W.Body Body
        {
            get { return Package.MainDocumentPart.Document.Body; }
        }

        // A section ends with the paragraph (or body) that holds its section properties.
        public List<Section> Sections
        {
            get
            {
                // Each read builds new Section, Table, Row and Cell wrappers, so two reads never
                // give the same object, unlike Spire.Doc, which keeps one object per document
                // element.
                List<Section> sections = new List<Section>();
                Section section = null;
                foreach (OpenXmlElement element in Body.ChildElements)
                {
                    if (section == null)
                    {
                        sections.Add(section = new Section());
                    }
                    if (element is W.Table)
                    {
                        section.Tables.Add(new Table(element));
                    }
                    if (element is W.SectionProperties || element.Descendants<W.SectionProperties>().Any())
                    {
                        section = null;
                    }
                }
                return sections;
            }
        }

        // The format follows the extension: .docx is written as is, .pdf is converted by soffice.
        public void SaveToFile(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".docx")
            {
                SaveDocx(fileName);
                return;
            }
            if (extension != ".pdf")
            {
                throw new NotSupportedException("Only .docx and .pdf can be written: " + fileName);
            }
            string dir = Shell.TempDir();
            try
            {
                string docx = Path.Combine(dir, Path.GetFileNameWithoutExtension(fileName) + ".docx");
                SaveDocx(docx);
                // Each conversion has a profile of its own, so conversions can run side by side.
                string profile = new Uri(Path.Combine(dir, "profile")).AbsoluteUri;
                // Spire.Doc converts to PDF in its own code; this stub needs soffice on the PATH
                // and throws InvalidOperationException when soffice exits non-zero or writes no
                // PDF.
                Shell.Run("soffice", "--headless \"-env:UserInstallation=" + profile + "\" --convert-to pdf --outdir \"" + dir + "\" \"" + docx + "\"");
                // soffice exits with 0 even when it converted nothing.
                string pdf = Path.ChangeExtension(docx, ".pdf");
                if (!File.Exists(pdf))
                {
                    throw new InvalidOperationException("soffice did not convert " + docx);
                }
                File.Copy(pdf, fileName, true);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // Writes the .pdf file; soffice embeds every font that the document uses, so
        // IsEmbeddedAllFonts asks for nothing more.
        public void SaveToFile(string fileName, ToPdfParameterList paramList)
        {
            SaveToFile(fileName);
        }

        private void SaveDocx(string fileName)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Package.Clone(stream))
                {
                }
                File.WriteAllBytes(fileName, stream.ToArray());
            }
        }
    }

    public class ToPdfParameterList
    {
        public bool IsEmbeddedAllFonts { get; set; }
    }

    public class DocumentObject
    {
        internal readonly OpenXmlElement Element;

        internal DocumentObject(OpenXmlElement element, DocumentObjectType type)
        {
            Element = element;
            DocumentObjectType = type;
        }

        public DocumentObjectType DocumentObjectType { get; private set; }

        public DocumentObject Owner
        {
            get { return Wrap(Element.Parent); }
        }

        /// <summary>
        /// Only cells, rows, tables and paragraphs are wrapped, so a table or paragraph lying
        /// directly in the body has a null Owner here, unlike Spire.Doc, which gives its Body.
        /// </summary>
        internal static DocumentObject Wrap(OpenXmlElement element)
        {
            if (element is W.TableCell) return new TableCell(element);
            if (element is W.TableRow) return new TableRow(element);
            if (element is W.Table) return new Table(element);
            if (element is W.Paragraph) return new Paragraph(element);
            return null;
        }
    }

    public class Section
    {
        private readonly List<Table> tables = new List<Table>();

        public List<Table> Tables
        {
            get { return tables; }
        }
    }

    public class Table : DocumentObject
    {
        internal Table(OpenXmlElement element) : base(element, DocumentObjectType.Table)
        {
        }

        public List<TableRow> Rows
        {
            get { return Element.Elements<W.TableRow>().Select(r => new TableRow(r)).ToList(); }
        }
    }

    public class TableRow : DocumentObject
    {
        internal TableRow(OpenXmlElement element) : base(element, DocumentObjectType.TableRow)
        {
        }

        public List<TableCell> Cells
        {
            get { return Element.Elements<W.TableCell>().Select(c => new TableCell(c)).ToList(); }
        }

        // The row height in points (0 when the row sets none).
        public float Height
        {
            get
            {
                W.TableRowHeight height = Element.Descendants<W.TableRowHeight>().FirstOrDefault();
                return height != null && height.Val != null ? height.Val.Value / 20f : 0f;
            }
        }
    }

    public class TableCell : DocumentObject
    {
        internal TableCell(OpenXmlElement element) : base(element, DocumentObjectType.TableCell)
        {
        }

        public List<Paragraph> Paragraphs
        {
            get { return Element.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }

        public TableRow OwnerRow
        {
            get { return new TableRow(Element.Parent); }
        }

        // The cell width in points: its own width in twips, else the width of its grid column.
        public float Width
        {
            get
            {
                W.TableCellWidth width = Element.Descendants<W.TableCellWidth>().FirstOrDefault();
                if (width != null && width.Type != null && width.Type.Value == W.TableWidthUnitValues.Dxa)
                {
                    return float.Parse(width.Width.Value) / 20f;
                }
                int column = Element.ElementsBefore().OfType<W.TableCell>().Count();
                W.GridColumn grid = Element.Ancestors<W.Table>().First().Descendants<W.GridColumn>().ElementAtOrDefault(column);
                return grid != null && grid.Width != null ? float.Parse(grid.Width.Value) / 20f : 0f;
            }
        }
    }
}

namespace Spire.Doc.Collections
{
    public class DocumentObjectCollection : List<DocumentObject>
    {
    }
}

namespace Spire.Doc.Documents
{
    public enum DocumentObjectType
    {
        Table,
        TableRow,
        TableCell,
        Paragraph,
        TextRange,
        Picture
    }

    public enum TextWrappingStyle
    {
        Inline,
        Behind
    }

    public class Paragraph : DocumentObject
    {
        internal Paragraph(OpenXmlElement element) : base(element, DocumentObjectType.Paragraph)
        {
        }

        // The runs of the paragraph; a run that holds a drawing is a picture.
        public DocumentObjectCollection ChildObjects
        {
            get
            {
                DocumentObjectCollection objects = new DocumentObjectCollection();
                // Only runs that are direct children are listed, so runs inside hyperlinks or
                // simple fields are left out, and bookmarks are not listed either, unlike
                // Spire.Doc, whose ChildObjects holds those too.
                foreach (W.Run run in Element.Elements<W.Run>())
                {
                    W.Drawing drawing = run.GetFirstChild<W.Drawing>();
                    objects.Add(drawing != null ? new DocPicture(drawing) : new DocumentObject(run, DocumentObjectType.TextRange));
                }
                return objects;
            }
        }
    }
}

namespace Spire.Doc.Fields.Shape
{
    public enum ShapeVerticalAlignment
    {
        Top,
        Center,
        Bottom
    }

    public enum ShapeHorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}

namespace Spire.Doc.Fields
{
    public class MergeField
    {
        internal MergeField(Paragraph ownerParagraph)
        {
            OwnerParagraph = ownerParagraph;
        }

        public Paragraph OwnerParagraph { get; private set; }
    }

    // Setting the wrapping or an alignment turns an inline picture into an anchored one, laid
    // out in its table cell.
    public class DocPicture : DocumentObject
    {
        private const string AnchorXml =
            "<wp:anchor xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\" simplePos=\"0\" relativeHeight=\"0\" behindDoc=\"0\" locked=\"0\" layoutInCell=\"1\" allowOverlap=\"1\">" +
            "<wp:simplePos x=\"0\" y=\"0\"/><wp:positionH relativeFrom=\"column\"><wp:posOffset>0</wp:posOffset></wp:positionH>" +
            "<wp:positionV relativeFrom=\"paragraph\"><wp:posOffset>0</wp:posOffset></wp:positionV><wp:extent cx=\"{0}\" cy=\"{1}\"/><wp:wrapNone/></wp:anchor>";

        internal DocPicture(W.Drawing drawing) : base(drawing, DocumentObjectType.Picture)
        {
        }

        /// <summary>
        /// These three picture properties can only be set here, while Spire.Doc also lets them be
        /// read; setting Inline still turns the picture into an anchored one in front of the text,
        /// unlike Spire.Doc, where Inline keeps it in the line.
        /// </summary>
        public TextWrappingStyle TextWrappingStyle
        {
            set { Anchor().BehindDoc = value == TextWrappingStyle.Behind; }
        }

        public ShapeVerticalAlignment VerticalAlignment
        {
            set
            {
                Anchor().VerticalPosition = new DW.VerticalPosition(new DW.VerticalAlignment(value.ToString().ToLowerInvariant()))
                {
                    RelativeFrom = DW.VerticalRelativePositionValues.Margin
                };
            }
        }

        public ShapeHorizontalAlignment HorizontalAlignment
        {
            set
            {
                Anchor().HorizontalPosition = new DW.HorizontalPosition(new DW.HorizontalAlignment(value.ToString().ToLowerInvariant()))
                {
                    RelativeFrom = DW.HorizontalRelativePositionValues.Column
                };
            }
        }

        private DW.Anchor Anchor()
        {
            DW.Anchor anchor = Element.GetFirstChild<DW.Anchor>();
            if (anchor != null)
            {
                return anchor;
            }
            DW.Inline inline = Element.GetFirstChild<DW.Inline>();
            anchor = new DW.Anchor(string.Format(AnchorXml, inline.Extent.Cx, inline.Extent.Cy));
            anchor.Append(inline.DocProperties.CloneNode(true), new DW.NonVisualGraphicFrameDrawingProperties(), inline.Graphic.CloneNode(true));
            inline.Remove();
            Element.AppendChild(anchor);
            return anchor;
        }
    }
}

namespace Spire.Doc.Reporting
{
    public delegate void MergeImageFieldEventHandler(object sender, MergeImageFieldEventArgs args);

    public class MergeImageFieldEventArgs : EventArgs
    {
        public string ImageFileName { get; internal set; }

        public MergeField CurrentMergeField { get; internal set; }

        // Set by the handler: the picture to insert and its size in points (empty: natural size).
        public Image Image { get; set; }

        public SizeF PictureSize { get; set; }
    }

    // Fills MERGEFIELDs, simple ones and complex ones whose instruction may be split over runs.
    // A field named "Image:name" takes the picture that the MergeImageField handler gives.
    public class MailMerge
    {
        private const string InlineXml =
            "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
            "<wp:inline distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\"><wp:extent cx=\"{0}\" cy=\"{1}\"/><wp:docPr id=\"{2}\" name=\"Picture {2}\"/>" +
            "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic><pic:nvPicPr><pic:cNvPr id=\"{2}\" name=\"Picture {2}\"/><pic:cNvPicPr/></pic:nvPicPr>" +
            "<pic:blipFill><a:blip r:embed=\"{3}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill><pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{0}\" cy=\"{1}\"/></a:xfrm>" +
            "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>";

        private readonly Document document;

        internal MailMerge(Document document)
        {
            this.document = document;
        }

        public event MergeImageFieldEventHandler MergeImageField;

        public void Execute(string[] fieldNames, string[] fieldValues)
        {
            foreach (W.Paragraph paragraph in document.Body.Descendants<W.Paragraph>().ToList())
            {
                foreach (W.SimpleField field in paragraph.Descendants<W.SimpleField>().ToList())
                {
                    Merge(paragraph, new List<OpenXmlElement> { field }, field.Instruction, field.Descendants<W.RunProperties>().FirstOrDefault(), fieldNames, fieldValues);
                }
                List<OpenXmlElement> runs = null;
                StringBuilder instruction = new StringBuilder();
                int depth = 0;
                bool inResult = false;
                foreach (W.Run run in paragraph.Descendants<W.Run>().ToList())
                {
                    W.FieldChar fieldChar = run.GetFirstChild<W.FieldChar>();
                    W.FieldCharValues type = fieldChar != null && fieldChar.FieldCharType != null ? fieldChar.FieldCharType.Value : default(W.FieldCharValues);
                    if (fieldChar != null && type == W.FieldCharValues.Begin && depth++ == 0)
                    {
                        runs = new List<OpenXmlElement>();
                        instruction.Clear();
                        inResult = false;
                    }
                    if (runs == null)
                    {
                        continue;
                    }
                    runs.Add(run);
                    if (depth == 1 && !inResult)
                    {
                        instruction.Append(string.Concat(run.Elements<W.FieldCode>().Select(c => c.Text)));
                    }
                    if (fieldChar != null && type == W.FieldCharValues.Separate && depth == 1)
                    {
                        inResult = true;
                    }
                    if (fieldChar != null && type == W.FieldCharValues.End && --depth == 0)
                    {
                        Merge(paragraph, runs, instruction.ToString(), ((W.Run)runs[0]).RunProperties, fieldNames, fieldValues);
                        runs = null;
                    }
                }
            }
        }

        private void Merge(W.Paragraph paragraph, List<OpenXmlElement> parts, string instruction, W.RunProperties format, string[] fieldNames, string[] fieldValues)
        {
            Match match = Regex.Match(instruction ?? "", "^\\s*MERGEFIELD\\s+(\"[^\"]*\"|\\S+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return;
            }
            string name = match.Groups[1].Value.Trim('"');
            bool isImage = name.StartsWith("Image:", StringComparison.OrdinalIgnoreCase);
            if (isImage)
            {
                name = name.Substring("Image:".Length);
            }
            int index = Array.FindIndex(fieldNames, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                return;
            }
            W.Run result = new W.Run();
            if (format != null)
            {
                result.RunProperties = (W.RunProperties)format.CloneNode(true);
            }
            if (isImage)
            {
                MergeImageFieldEventArgs args = new MergeImageFieldEventArgs();
                args.ImageFileName = fieldValues[index];
                args.CurrentMergeField = new MergeField(new Paragraph(paragraph));
                if (MergeImageField != null)
                {
                    MergeImageField(this, args);
                }
                if (args.Image != null)
                {
                    result.AppendChild(Picture(args.Image, args.PictureSize));
                }
            }
            else
            {
                result.AppendChild(new W.Text(fieldValues[index] ?? "") { Space = SpaceProcessingModeValues.Preserve });
            }
            parts[0].InsertBeforeSelf(result);
            foreach (OpenXmlElement part in parts)
            {
                part.Remove();
            }
        }

        private W.Drawing Picture(Image image, SizeF size)
        {
            MainDocumentPart main = document.Package.MainDocumentPart;
            ImagePart part = main.AddImagePart(ImagePartType.Png);
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                part.FeedData(stream);
            }
            if (size.IsEmpty)
            {
                size = new SizeF(image.Width * 72f / image.HorizontalResolution, image.Height * 72f / image.VerticalResolution);
            }
            uint id = document.Body.Descendants<DW.DocProperties>().Select(d => d.Id.Value).DefaultIfEmpty(0u).Max() + 1;
            // 12700 EMU make a point.
            return new W.Drawing(string.Format(InlineXml, (long)(size.Width * 12700), (long)(size.Height * 12700), id, main.GetIdOfPart(part)));
        }
    }
}
