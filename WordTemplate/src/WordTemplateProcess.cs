/*
 * Fills document templates with caller text and images and produces PDFs from them.
 * GenerateWordTemplate loads the .docx beside the given path, mail-merges fields a0.. and img0..
 * with the given strings and image paths, and saves to the given path. GeneratePdfTemplate covers
 * each <aN> tag in a PDF with a rectangle in the background colour sampled from a rendered page,
 * draws the replacement text, and swaps images whose centre strip holds a CODE_39 photo index
 * before writing Result.pdf in the application directory. The sampled colours are kept in an .lbc
 * XML file, reused while an encrypted copy of the template's write time still matches. RenderPdf
 * writes each page as a numbered JPEG, rendering pages in parallel on separately loaded copies of
 * the file.
 */
using Spire.Doc;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Fields.Shape;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using Spire.Pdf.General;
using Spire.Pdf.General.Find;
using Spire.Pdf.Exporting;
using Spire.Pdf.Graphics;
using Spire.Pdf;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Spire.License;
using System.Threading.Tasks;
using System.Threading;
using ZXing;
using System.Security.Cryptography;
using System.Xml;
using Spire.Doc.Collections;

namespace WordTemplate
{
    /// <summary>
    /// Instances keep mergedImages between a mail merge and its cleanup, so one instance should run
    /// one GenerateWordTemplate call at a time.
    /// </summary>
    public class WordTemplateProcess
    {
        /// <summary>
        /// One planned PDF image swap: the page, the image's position in that page's ImagesInfo,
        /// and the index into the caller's image path array.
        /// </summary>
        public class ReplacePdfImage
        {
            private Int32 pageIndex;
            private Int32 srcImageIndex;
            private Int32 dstImageIndex;
            public ReplacePdfImage()
            {

            }
            public Int32 PageIndex
            {
                get { return pageIndex; }
                set { pageIndex = value; }
            }
            public Int32 SrcImageIndex
            {
                get { return srcImageIndex; }
                set { srcImageIndex = value; }
            }
            public Int32 DstImageIndex
            {
                get { return dstImageIndex; }
                set { dstImageIndex = value; }
            }
        }
        /// <summary>
        /// Text values fill merge fields a0, a1, … and image paths fill img0, img1, …; the merged
        /// document is saved to strTemplatePath, whose extension chooses the output format, and
        /// that same path is returned.
        /// </summary>
        public string GenerateWordTemplate(string strTemplatePath, string[] aWordString, string[] aWordImage)
        {
            Spire.Doc.Document doc = new Spire.Doc.Document();
            string strWordTemplatePath = strTemplatePath;
            // The template is the .docx with the same base name: for "C:\t\form.pdf" it loads
            // "C:\t\form.docx". A path with no '.' gives -1 here and makes Substring throw.
            int index = strWordTemplatePath.LastIndexOf('.');
            strWordTemplatePath = strWordTemplatePath.Substring(0, index);
            strWordTemplatePath += ".docx";
            doc.LoadFromFile(strWordTemplatePath);
            // 域名称和文本
            string[] fieldNames = new string[aWordString.Length + aWordImage.Length];
            // Names and values share indexes: with two strings and one image the names are a0, a1,
            // img0 and the values sit at positions 0, 1, 2.
            for (int i = 0; i < aWordString.Length; i++)
            {
                fieldNames[i] = String.Format("a{0}", i);
            }
            for (int i = 0; i < aWordImage.Length; i++)
            {

                fieldNames[aWordString.Length + i] = String.Format("img{0}", i);
            }
            // 域值
            string[] fieldValues = new string[aWordString.Length + aWordImage.Length];
            for (int i = 0; i < aWordString.Length; i++)
            {
                fieldValues[i] = aWordString[i];
            }
            for (int i = 0; i < aWordImage.Length; i++)
            {
                fieldValues[aWordString.Length + i] = aWordImage[i];
            }
            // The handler must be attached before Execute, because it is what turns an img field's
            // file path into a loaded picture.
            doc.MailMerge.MergeImageField += new Spire.Doc.Reporting.MergeImageFieldEventHandler(MailMerge_MergeImageField);
            // 合并域和域值
            doc.MailMerge.Execute(fieldNames, fieldValues);
            // Images loaded by the handler stay open until the merge has used them, and are
            // released right after Execute and cleared so the next call starts with an empty list.
            mergedImages.ForEach(image => image.Dispose());
            mergedImages.Clear();
            // Only pictures inside table cells are repositioned; pictures elsewhere in the
            // document keep the layout the merge gave them.
            foreach (Section section in doc.Sections)
            {
                foreach (Spire.Doc.Table table in section.Tables)
                {
                    foreach (TableRow row in table.Rows)
                    {
                        foreach (TableCell cell in row.Cells)
                        {
                            foreach (Spire.Doc.Documents.Paragraph paragraph in cell.Paragraphs)
                            {

                                foreach (Spire.Doc.DocumentObject docObject in paragraph.ChildObjects)
                                {
                                    if (docObject.DocumentObjectType == Spire.Doc.Documents.DocumentObjectType.Picture)
                                    {
                                        DocPicture imageObject = docObject as DocPicture;
                                        if (imageObject != null)
                                        {
                                            // Placing the picture behind text, top-aligned and
                                            // centred keeps it from pushing cell content aside.
                                            imageObject.TextWrappingStyle = TextWrappingStyle.Behind;
                                            imageObject.VerticalAlignment = ShapeVerticalAlignment.Top;
                                            imageObject.HorizontalAlignment = ShapeHorizontalAlignment.Center;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            Spire.Doc.ToPdfParameterList param = new Spire.Doc.ToPdfParameterList();
            param.IsEmbeddedAllFonts = true;
            // PDF output embeds all fonts so the file renders the same on machines without them;
            // any other extension is saved with the library's default settings.
            if (strTemplatePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                doc.SaveToFile(strTemplatePath, param);
            }
            else
            {
                doc.SaveToFile(strTemplatePath);
            }

            return strTemplatePath;
        }

        /// <summary>
        /// Filled by MailMerge_MergeImageField during Execute and emptied by GenerateWordTemplate
        /// once the merge is done.
        /// </summary>
        private List<Image> mergedImages = new List<Image>();
        private void MailMerge_MergeImageField(object sender, Spire.Doc.Reporting.MergeImageFieldEventArgs field)
        {
            // An empty or null path leaves the field without an image from this handler.
            string imgPath = field.ImageFileName;
            if (!string.IsNullOrEmpty(imgPath))
            {
                field.Image = Image.FromFile(imgPath);
                mergedImages.Add(field.Image);

                TableCell cell = field.CurrentMergeField.OwnerParagraph.Owner as TableCell;
                if (cell != null)
                {
                    // A picture merged inside a table cell is sized to the cell width and its row
                    // height, so it fills the cell.
                    field.PictureSize = new SizeF(cell.Width, cell.OwnerRow.Height);
                }
            }
        }
        /// <summary>
        /// Shared by Encrypt and Decrypt; its Unicode bytes serve as both DES key and IV.
        /// </summary>
        private static string encryptKey = "1234";
        /// <summary>
        /// DES-encrypts the UTF-16 bytes of str and returns Base64; GeneratePdfTemplate uses it to
        /// turn a file time into the cache key it stores and compares.
        /// </summary>
        private static string Encrypt(string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();                      //实例化数据加密(DES)Data Encryption Standard
            // Four UTF-16 characters give 8 bytes, the key length DES requires.
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = System.Text.Encoding.Unicode.GetBytes(str); //定义字节数组，用来存储要加密的字符串
            MemoryStream MStream = new MemoryStream();                                          //实例化内存流对象      
            //使用内存流实例化加密流对象   
            CryptoStream CStream = new CryptoStream(MStream, des.CreateEncryptor(key, key), CryptoStreamMode.Write);
            CStream.Write(data, 0, data.Length);  //向加密流中写入数据      
            CStream.FlushFinalBlock();              //刷新加密流      
            return Convert.ToBase64String(MStream.ToArray());//返回加密后的字符串
        }
        /// <summary>
        /// Reverses Encrypt: Base64-decodes, DES-decrypts with the same key and IV, and reads the
        /// bytes back as UTF-16.
        /// </summary>
        private static string Decrypt(string str)//解密方法
        {
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            byte[] key = System.Text.Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = Convert.FromBase64String(str);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(key, key), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            cs.FlushFinalBlock();
            return Encoding.Unicode.GetString(ms.ToArray());
        }
        /// <summary>
        /// String holder for one BackColor cache entry; values are parsed to integers only when the
        /// colour is used.
        /// </summary>
        public class LabelColor
        {
            private string colorR;
            private string colorG;
            private string colorB;
            private string pageIndex;
            private string matchText;
            public LabelColor()
            {
            }
            public string R
            {
                get { return colorR; }
                set { colorR = value; }
            }
            public string G
            {
                get { return colorG; }
                set { colorG = value; }
            }
            public string B
            {
                get { return colorB; }
                set { colorB = value; }
            }
            public string PageIndex
            {
                get { return pageIndex; }
                set { pageIndex = value; }
            }
            public string MatchText
            {
                get { return matchText; }
                set { matchText = value; }
            }
        }
        /// <summary>
        /// When bFirstPage is true only page 0 gets text and image replacement and only that page
        /// is saved. The output always goes to Result.pdf in the application directory, overwriting
        /// any earlier result.
        /// </summary>
        public void GeneratePdfTemplate(string strTemplatePath, string[] aWordString, string[] aWordImage, bool bFirstPage = false)
        {
            string LicenseKey = "YOUR_SPIRE_LICENSE_KEY";
            // The license key is set before any PDF is loaded.
            LicenseProvider.SetLicenseKey(LicenseKey);
            Spire.Pdf.PdfDocument doc = new Spire.Pdf.PdfDocument();
            doc.LoadFromFile(strTemplatePath);

            string[] arysTemplateTags = new string[aWordString.Length];
            for (int i = 0; i < aWordString.Length; i++)
            {
                arysTemplateTags[i] = String.Format("<a{0}>", i);
            }
            string[] arysTemplateReplacements = new string[aWordString.Length];
            for (int i = 0; i < aWordString.Length; i++)
            {
                arysTemplateReplacements[i] = aWordString[i];
            }
            //获得缓存的颜色
            string strPdfTemplateFile = Path.GetFileName(strTemplatePath.Replace(".pdf", ".lbc"));
            // The cache sits in the application directory under the template's file name with .pdf
            // changed to .lbc: "D:\tpl\label.pdf" gives "<base directory>label.lbc".
            string strPdfTemplateColorFile = AppDomain.CurrentDomain.BaseDirectory + strPdfTemplateFile;
            bool bRebuildCache = false;
            if (File.Exists(strPdfTemplateColorFile))
            {
                XmlTextReader xmlTextReader = new XmlTextReader(strPdfTemplateColorFile);
                xmlTextReader.DtdProcessing = DtdProcessing.Ignore;
                // A single space can never equal Base64 output, so a cache without a FileKey
                // element always fails the check below and is rebuilt.
                string strFileKeyReaded = " ";
                while (xmlTextReader.Read())
                {
                    if (xmlTextReader.NodeType == XmlNodeType.Element)
                    {
                        if (xmlTextReader.Name == "FileKey")
                        {
                            // The key is read as the first attribute of FileKey, which is the only
                            // attribute the writer gives it.
                            strFileKeyReaded = xmlTextReader.GetAttribute(0);
                            break;
                        }
                    }
                }
                xmlTextReader.Close();
                FileInfo fileInfo = new System.IO.FileInfo(strTemplatePath);
                // The write time is formatted with the current culture, so a change of culture or
                // an edited template both produce a different key and force a rebuild.
                string strFileTime = fileInfo.LastWriteTime.ToString();
                string strEncrypt = Encrypt(strFileTime);
                if (strEncrypt.CompareTo(strFileKeyReaded) == 0)
                {
                    bRebuildCache = false;
                }
                else
                {
                    bRebuildCache = true;
                }
            }
            else
            {
                bRebuildCache = true;
            }
            if (bRebuildCache)
            {
                //第一步：生成每页的位图
                Dictionary<Spire.Pdf.PdfPageBase, Bitmap> pageBitmaps = new Dictionary<PdfPageBase, Bitmap>();
                // Each page is rendered in its own task; page2image loads a separate document per
                // call, so the tasks never share one PdfDocument.
                Task[] parallelResult = new Task[doc.Pages.Count];
                foreach (PdfPageBase page in doc.Pages)
                {
                    // index is declared inside the loop, so each lambda captures its own page
                    // number.
                    int index = doc.Pages.IndexOf(page);
                    Task parallel = Task.Factory.StartNew(() =>
                    {
                        Bitmap bmp = page2image(strTemplatePath, index);
                        // Dictionary is not thread-safe, so additions from the parallel tasks are
                        // serialised.
                        lock (pageBitmaps)
                        {
                            pageBitmaps.Add(doc.Pages[index], bmp);
                        }
                    });
                    parallelResult[index] = parallel;
                }
                // All bitmaps must exist before colours are sampled and the cache is written.
                Task.WaitAll(parallelResult);
                // The cache file is overwritten. The root element holds one FileKey element
                // followed by one BackColor element per tag found on any page.
                XmlTextWriter xmlWriter = new XmlTextWriter(strPdfTemplateColorFile, null);
                xmlWriter.Formatting = System.Xml.Formatting.None;
                xmlWriter.WriteStartDocument(false);
                xmlWriter.WriteStartElement("LabelColor");
                {
                    xmlWriter.WriteStartElement("FileKey");
                    FileInfo fileInfo = new System.IO.FileInfo(strTemplatePath);
                    string strFileTime = fileInfo.LastWriteTime.ToString();
                    string strEncrypt = Encrypt(strFileTime);
                    xmlWriter.WriteAttributeString("Key", strEncrypt);
                    xmlWriter.WriteEndElement();
                }
                foreach (KeyValuePair<Spire.Pdf.PdfPageBase, Bitmap> keyValuePair in pageBitmaps)
                {
                    Bitmap bmp = keyValuePair.Value;
                    // Matches tags such as <a0> or <a12>: a literal "<a", one or more digits, and
                    // ">".
                    PdfTextFind[] result = keyValuePair.Key.FindText("\\<a\\d+\\>", TextFindParameter.Regex).Finds;
                    foreach (PdfTextFind find in result)
                    {
                        // Sampled on the untouched rendering, so the colour is the background at
                        // the tag's top-left corner, before anything is painted over it.
                        Color color = GetColor(find, bmp);
                        {
                            xmlWriter.WriteStartElement("BackColor");
                            xmlWriter.WriteAttributeString("R", color.R.ToString());
                            xmlWriter.WriteAttributeString("G", color.G.ToString());
                            xmlWriter.WriteAttributeString("B", color.B.ToString());
                            xmlWriter.WriteAttributeString("PageIndex", find.SearchPageIndex.ToString());
                            xmlWriter.WriteAttributeString("MatchText", find.MatchText);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    // Each page bitmap is released as soon as its tags have been sampled.
                    bmp.Dispose();
                }
                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                xmlWriter.Close();
            }
            // Read after any rebuild, so the list always reflects the file on disk.
            XmlTextReader colorTextReader = new XmlTextReader(strPdfTemplateColorFile);
            colorTextReader.DtdProcessing = DtdProcessing.Ignore;
            List<LabelColor> labelColorList = new List<LabelColor>();
            while (colorTextReader.Read())
            {
                if (colorTextReader.NodeType == XmlNodeType.Element)
                {
                    if (colorTextReader.Name == "BackColor")
                    {
                        LabelColor labelColor = new LabelColor();
                        // Attributes are read by position, which depends on the writer emitting R,
                        // G, B, PageIndex and MatchText in that order.
                        labelColor.R = colorTextReader.GetAttribute(0);
                        labelColor.G = colorTextReader.GetAttribute(1);
                        labelColor.B = colorTextReader.GetAttribute(2);
                        labelColor.PageIndex = colorTextReader.GetAttribute(3);
                        labelColor.MatchText = colorTextReader.GetAttribute(4);
                        labelColorList.Add(labelColor);
                    }
                }
            }
            colorTextReader.Close();
            //第二步：绘制矩形,替换文本
            for (int index = 0; index < doc.Pages.Count; index++)
            {
                // With bFirstPage only page 0 is edited.
                if (bFirstPage && index > 0)
                {
                    continue;
                }

                PdfPageBase page = doc.Pages[index];
                PdfTextFind[] result = page.FindText("\\<a\\d+\\>", TextFindParameter.Regex).Finds;
                foreach (PdfTextFind find in result)
                {
                    for (int nIndex = 0; nIndex < arysTemplateTags.Length; nIndex++)
                    {
                        // A tag with no matching string, such as <a5> when three strings are
                        // given, matches nothing here and stays on the page unchanged.
                        if (find.MatchText == arysTemplateTags[nIndex])
                        {
                            // Black is used when the cache has no entry for this page and tag
                            // text.
                            Color color = Color.FromArgb(0, 0, 0);
                            for (int j = 0; j < labelColorList.Count; j++)
                            {
                                if (int.Parse(labelColorList[j].PageIndex) == find.SearchPageIndex && labelColorList[j].MatchText.CompareTo(find.MatchText) == 0)
                                {
                                    color = Color.FromArgb(int.Parse(labelColorList[j].R), int.Parse(labelColorList[j].G), int.Parse(labelColorList[j].B));
                                    break;
                                }
                            }

                            PdfTrueTypeFont trueTypeFont = null;
                            {
                                // Embedded font names often carry a subset prefix:
                                // "ABCDEF+Arial-Bold" becomes "Arial Bold", "ABCDEF+Arial" becomes
                                // "Arial", and a name without '+' is used as found, hyphens
                                // included.
                                int nIndexPlus = find.FontName.IndexOf('+');
                                int nIndexHyphen = find.FontName.IndexOf('-');
                                string strFontName = "Arial";
                                if (nIndexPlus != -1 && nIndexHyphen != -1)
                                {
                                    strFontName = find.FontName.Split('+')[1].Replace('-', ' ');
                                }
                                else if (nIndexPlus != -1)
                                {
                                    strFontName = find.FontName.Split('+')[1];
                                }
                                else
                                {
                                    strFontName = find.FontName;
                                }
                                // These two embedded names lack the spaces of the installed family
                                // names, so they are mapped to the names Font can resolve.
                                if (strFontName == "MicrosoftYaHei")
                                {
                                    strFontName = "Microsoft YaHei";
                                }
                                if (strFontName == "MicrosoftYaHeiLight")
                                {
                                    strFontName = "Microsoft YaHei Light";
                                }
                                // The tag's measured height is used as the font size, and the font
                                // is embedded in the PDF.
                                trueTypeFont = new PdfTrueTypeFont(new Font(strFontName, find.Size.Height), true);
                            }
                            // Only the first text bounds of the match are used for both the cover
                            // and the text position.
                            RectangleF bounds = find.TextBounds[0];
                            PdfSolidBrush brush = new PdfSolidBrush(new PdfRGBColor(color));
                            // Filling the tag's box with the sampled background hides the original
                            // tag text.
                            page.Canvas.DrawRectangle(brush, bounds);
                            {
                                float x = bounds.X;
                                // Centres the text vertically in the box: a box 20 high with a
                                // font 14 high gives an offset of 3 below bounds.Y.
                                float y = (bounds.Height - trueTypeFont.Height) / 2;
                                page.Canvas.DrawString(arysTemplateReplacements[nIndex], trueTypeFont, PdfBrushes.Black, x, bounds.Y + y);
                            }
                            // Each match corresponds to at most one tag, so the search over tags
                            // stops at the first equal one.
                            break;
                        }
                    }
                }
            }
            //替换所有颜色为新的图片
            List<ReplacePdfImage> replaceList = new List<ReplacePdfImage>();
            // Pages are scanned first and swaps applied afterwards, so every recorded image index
            // refers to the page as it was scanned.
            for (int pageIndex = 0; pageIndex < doc.Pages.Count; pageIndex++)
            {
                if (bFirstPage && pageIndex > 0)
                {
                    continue;
                }

                Spire.Pdf.PdfPageBase page = doc.Pages[pageIndex];
                PdfImageInfo[] imgInfo = page.ImagesInfo;
                for (int j = 0; j < imgInfo.Length; j++)
                {
                    // Works on a copy, which is disposed at the end of each iteration.
                    Bitmap bmp = new Bitmap(imgInfo[j].Image);
                    //等于40是整数相除，需要根据组态软件确定
                    if (bmp.Width / bmp.Height <= 40 && bmp.Height / bmp.Width <= 40)
                    {
                        // The crop is a centred strip three quarters of the image wide and 15% of
                        // that high, capped at the image height: a 400×300 image gives a 300×45
                        // strip at x 50, y 127.
                        int width = bmp.Width * 3 / 4;
                        int height = width * 15 / 100;
                        if (height > bmp.Height)
                        {
                            height = bmp.Height;
                        }
                        int x = (bmp.Width - width) / 2;
                        int y = (bmp.Height - height) / 2;
                        Bitmap bmpCutImage = cutImage(bmp, x, y, width, height);
                        // Produces a 24bpp copy of the strip for the decoder.
                        Bitmap bmpBinary = ConvertToBinary(bmpCutImage, "128");
                        BarcodeReader barcodeReader = new BarcodeReader();
                        barcodeReader.Options.CharacterSet = "UTF-8";
                        barcodeReader.Options.TryHarder = true;
                        // PureBarcode tells the decoder the input shows only a barcode, and the
                        // search is limited to CODE_39 to match the strips being read.
                        barcodeReader.Options.PureBarcode = true;
                        List<BarcodeFormat> formats = new List<BarcodeFormat>();
                        formats.Add(BarcodeFormat.CODE_39);
                        barcodeReader.Options.PossibleFormats = formats;
                        Result barcodeResult = barcodeReader.Decode(bmpBinary);
                        bmpBinary.Dispose();
                        bmpCutImage.Dispose();
                        if (barcodeResult != null)
                        {
                            // Only a barcode that holds the index of a given photo swaps the image;
                            // any other CODE_39 content leaves it as it is.
                            int dstImageIndex;
                            if (Int32.TryParse(barcodeResult.Text, out dstImageIndex) && dstImageIndex >= 0 && dstImageIndex < aWordImage.Length)
                            {
                                ReplacePdfImage replaceImage = new ReplacePdfImage();
                                replaceImage.PageIndex = pageIndex;
                                replaceImage.SrcImageIndex = j;
                                replaceImage.DstImageIndex = dstImageIndex;
                                replaceList.Add(replaceImage);
                            }
                        }
                    }
                    bmp.Dispose();
                }
            }
            //替换图片
            for (int i = 0; i < replaceList.Count; i++)
            {
                // Applied in the order found; each swap loads the photo from the path at its
                // recorded index in aWordImage.
                int pageIndex = replaceList[i].PageIndex;
                PdfPageBase pageBase = doc.Pages[pageIndex];
                pageBase.ReplaceImage(replaceList[i].SrcImageIndex, PdfImage.FromFile(aWordImage[replaceList[i].DstImageIndex]));
            }

            string strProcessPath = AppDomain.CurrentDomain.BaseDirectory;
            // Every call writes the same file in the application directory.
            string strResultPdf = strProcessPath + "Result.pdf";
            CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            // Saving runs under the invariant culture so numbers in the output are written with
            // '.' separators; the caller's culture is put back afterwards, also when saving fails.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                if (bFirstPage)
                {
                    // Saves the page range 0 to 0, matching the single page that was edited.
                    doc.SaveToFile(strResultPdf, 0, 0, Spire.Pdf.FileFormat.PDF);
                }
                else
                {
                    doc.SaveToFile(strResultPdf);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = currentUICulture;
                Thread.CurrentThread.CurrentCulture = currentCulture;
                // The document is closed even if saving throws.
                doc.Close();
            }
        }
        /// <summary>
        /// Copies the nX, nY, cutWidth × cutHeight region of SrcImage into a new 24bpp bitmap at
        /// the origin, without scaling. The caller owns and disposes the result.
        /// </summary>
        public static Bitmap cutImage(Image SrcImage, int nX, int nY, int cutWidth, int cutHeight)//提取图像
        {
            Bitmap bitmap = new Bitmap(cutWidth, cutHeight, PixelFormat.Format24bppRgb);
            Graphics graphic = Graphics.FromImage(bitmap);

            Rectangle srcRect = new Rectangle(nX, nY, cutWidth, cutHeight);
            Rectangle destRect = new Rectangle(0, 0, cutWidth, cutHeight);

            graphic.DrawImage(SrcImage, destRect, srcRect, GraphicsUnit.Pixel);
            graphic.Dispose();
            return bitmap;
        }
        /// <summary>
        /// Scales the whole source to exactly newW × newH with bicubic interpolation; the aspect
        /// ratio is kept only if the caller passes matching proportions.
        /// </summary>
        public static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH)//设置图像分辨率
        {
            try
            {
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                // 插值算法的质量,插值模式高质量双三次法
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                //注意第二个参数只需要定义目标图像的宽和高，在源图像上取一矩形数据根据目标的宽高（等比例）显示出来
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                // Any failure, such as a size GDI+ rejects, is reported as null rather than an
                // exception.
                return null;
            }
        }
        /// <summary>
        /// Returns a 24bpp clone of the full bitmap; the input is left unchanged and the caller
        /// disposes both.
        /// </summary>
        public static Bitmap ConvertToBinary(Bitmap bmp, string strThreshold)
        {
            Bitmap colorBmp = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format24bppRgb);
            return colorBmp;
        }
        /// <summary>
        /// Renders one page at the library's default resolution from a freshly loaded copy of the
        /// file, so parallel callers do not share a document. The rendering is copied into a new
        /// Bitmap and the original image is released.
        /// </summary>
        private static Bitmap page2image(string path, int index)
        {
            PdfDocument doc = new Spire.Pdf.PdfDocument();
            doc.LoadFromFile(path);
            System.Drawing.Image image = doc.SaveAsImage(index);
            Bitmap imageBitmap = new Bitmap(image);
            image.Dispose();
            doc.Close();
            return imageBitmap;
        }
        /// <summary>
        /// Maps the top-left corner of the first text bounds from page units to bitmap pixels and
        /// reads that pixel.
        /// </summary>
        private static Color GetColor(PdfTextFind find, Bitmap bitmap)
        {
            RectangleF rect = find.TextBounds[0];
            float startX = rect.X * bitmap.Width / find.SearchPage.ActualSize.Width;
            float startY = rect.Y * bitmap.Height / find.SearchPage.ActualSize.Height;

            // Moving one pixel right and down keeps the sample inside the box. Example: page width
            // 612, bitmap width 816, X 100 gives 133.3, and 134.3 rounds to column 134.
            Color colorPixel = bitmap.GetPixel((int)Math.Round(startX + 1), (int)Math.Round(startY + 1));
            return colorPixel;
        }
        /// <summary>
        /// Writes each page of the PDF as a JPEG at nDpi and returns the page count, once every
        /// page's file is saved.
        /// </summary>
        public int RenderPdf(int nDpi, string strTemplatePath, string strPdfRenderPath)
        {
            string LicenseKey = "YOUR_SPIRE_LICENSE_KEY";
            LicenseProvider.SetLicenseKey(LicenseKey);
            Spire.Pdf.PdfDocument doc = new Spire.Pdf.PdfDocument();
            doc.LoadFromFile(strTemplatePath);
            int nCount = doc.Pages.Count;
            Task[] parallelResult = new Task[nCount];
            foreach (PdfPageBase page in doc.Pages)
            {
                // index is a per-iteration copy, so each task renders and names its own page.
                int index = doc.Pages.IndexOf(page);
                Task parallel = Task.Factory.StartNew(() =>
                {
                    Bitmap bmp = page2Jpg(strTemplatePath, index, nDpi);
                    string strPdfRenderImagePath = strPdfRenderPath;
                    // Inserts the 1-based page number before each ".jpg": "out\page.jpg" gives
                    // "out\page1.jpg", "out\page2.jpg". A path without ".jpg" makes every page
                    // write the same file.
                    strPdfRenderImagePath = strPdfRenderImagePath.Replace(".jpg", (index + 1).ToString() + ".jpg");
                    bmp.Save(strPdfRenderImagePath, ImageFormat.Jpeg);
                    bmp.Dispose();
                });
                parallelResult[index] = parallel;
            }
            Task.WaitAll(parallelResult);
            doc.Close();
            // The count comes from the outer document, which is opened only to list pages and is
            // closed after the tasks finish.
            return nCount;
        }
        /// <summary>
        /// Same as page2image but renders at the given horizontal and vertical dpi.
        /// </summary>
        private static Bitmap page2Jpg(string path, int index, int dpi)
        {
            PdfDocument doc = new Spire.Pdf.PdfDocument();
            doc.LoadFromFile(path);
            System.Drawing.Image image = doc.SaveAsImage(index, dpi, dpi);
            Bitmap imageBitmap = new Bitmap(image);
            image.Dispose();
            doc.Close();
            return imageBitmap;
        }
    }
}
