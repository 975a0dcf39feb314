using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml;
using Svg;

namespace QuaroTro
{
    /// <summary>
    /// Reads a label template (an SVG file) into its components, fills them and writes the filled
    /// label as a job SVG, which it also renders to a bitmap. Components are the drawing elements
    /// of the template; each carries a title (its ID) and a desc with its markers and attributes.
    /// The template number is the TemplateNumber attribute of the desc at the top of the file.
    /// </summary>
    public class SVGParser
    {
        private const string SvgNamespace = "http://www.w3.org/2000/svg";
        private const string XlinkNamespace = "http://www.w3.org/1999/xlink";
        private const string AttrTemplateNumber = "TemplateNumber";
        private static readonly string[] NotComponents = { "desc", "title", "defs", "metadata", "style", "sodipodi:namedview" };

        private readonly TracerST _trace;
        private readonly ParserType _parserType;
        private readonly List<SVGComponent> _components = new List<SVGComponent>();
        private readonly Dictionary<string, XmlElement> _elements = new Dictionary<string, XmlElement>();
        private readonly HashSet<string> _filledDates = new HashSet<string>();
        private XmlDocument _document;
        private XmlNamespaceManager _namespaces;
        private double _scale = 1.0;

        public SVGParser(ParserType parserType)
        {
            _parserType = parserType;
            _trace = TracerST.Instance;
            TemplateDelimiter = ';';
        }

        /// <summary>
        /// When set, a preview is written to the template's working copy (name_tmp.svg) and the
        /// template file itself stays untouched.
        /// </summary>
        public bool UseTempFile { get; set; }

        /// <summary>
        /// Separates the fields of a barcode's data and of the formats.
        /// </summary>
        public char TemplateDelimiter { get; set; }

        public int PrintMode { get; set; }

        /// <summary>
        /// The template or job file the components were read from.
        /// </summary>
        public string FileSVG { get; set; }

        public string TemplateName
        {
            get { return string.IsNullOrEmpty(FileSVG) ? "" : Path.GetFileName(FileSVG); }
        }

        /// <summary>
        /// The components of the file read last, in document order.
        /// </summary>
        public List<SVGComponent> Components
        {
            get { return _components; }
        }

        /// <summary>
        /// Reads FileSVG again into the document and its components; the changes made so far are
        /// dropped.
        /// </summary>
        public void Refresh()
        {
            _components.Clear();
            _elements.Clear();
            _filledDates.Clear();
            _document = null;
            if (string.IsNullOrEmpty(FileSVG) || !File.Exists(FileSVG))
            {
                _trace.LogError("SVGParser: no template file " + FileSVG);
                return;
            }

            try
            {
                var document = new XmlDocument { XmlResolver = null };
                using (var reader = XmlReader.Create(FileSVG, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    document.Load(reader);
                }
                _namespaces = new XmlNamespaceManager(document.NameTable);
                _namespaces.AddNamespace("svg", SvgNamespace);
                _namespaces.AddNamespace("xlink", XlinkNamespace);
                _document = document;
                ReadComponents(document.DocumentElement);
            }
            catch (Exception ex)
            {
                _trace.LogException("SVGParser: reading " + FileSVG, ex);
                _document = null;
            }
        }

        private void ReadComponents(XmlElement parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                var element = node as XmlElement;
                if (element == null || Array.IndexOf(NotComponents, element.Name) >= 0)
                {
                    continue;
                }
                if (element.LocalName == "g")
                {
                    ReadComponents(element);
                    continue;
                }
                var component = new SVGComponent(_namespaces) { SVGString = element.OuterXml };
                _components.Add(component);
                if (!string.IsNullOrEmpty(component.ComponentID) && !_elements.ContainsKey(component.ComponentID))
                {
                    _elements.Add(component.ComponentID, element);
                }
            }
        }

        /// <summary>
        /// Reads a template file and returns its number, or -1 when it has none. The file's
        /// components stay loaded.
        /// </summary>
        public int GetTemplateForFile(string templateFile)
        {
            FileSVG = templateFile;
            Refresh();
            if (_document == null)
            {
                return -1;
            }
            XmlElement desc = null;
            foreach (XmlNode node in _document.DocumentElement.ChildNodes)
            {
                if (desc == null && node is XmlElement && node.LocalName == "desc")
                {
                    desc = (XmlElement)node;
                }
            }
            int number;
            if (desc != null && int.TryParse(desc.GetAttribute(AttrTemplateNumber), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return -1;
        }

        /// <summary>
        /// The highest input field number of the template (the number of fields a scan has).
        /// </summary>
        public int GetLastField(int barcodeIndex)
        {
            int last = 0;
            foreach (SVGComponent component in _components)
            {
                last = Math.Max(last, component.InputBarcodeField);
            }
            return last;
        }

        /// <summary>
        /// How many components take an input field.
        /// </summary>
        public int GetNumberOfInputFields()
        {
            int count = 0;
            foreach (SVGComponent component in _components)
            {
                if (component.InputBarcodeField > 0)
                {
                    count++;
                }
            }
            return count;
        }

        public SVGComponent GetComponentForBarcodeInput(int field)
        {
            foreach (SVGComponent component in _components)
            {
                if (component.InputBarcodeField == field)
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// The IDs of the input (or output) barcode fields in field order.
        /// </summary>
        public string GetBarcodeFormat(bool input, int barcodeIndex)
        {
            var ids = new List<string>();
            foreach (SVGComponent component in InFieldOrder(input ? InputFields : OutputFields))
            {
                ids.Add(component.ComponentID);
            }
            return string.Join(TemplateDelimiter.ToString(), ids);
        }

        /// <summary>
        /// The IDs of the logged fields in field order.
        /// </summary>
        public string GetLogFormat(int logIndex)
        {
            var ids = new List<string>();
            foreach (SVGComponent component in InFieldOrder(LogFields))
            {
                ids.Add(component.ComponentID);
            }
            return string.Join(TemplateDelimiter.ToString(), ids);
        }

        /// <summary>
        /// The values of the logged fields in field order.
        /// </summary>
        public string GetLogValues()
        {
            var values = new List<string>();
            foreach (SVGComponent component in InFieldOrder(LogFields))
            {
                values.Add(ValueOf(component));
            }
            return string.Join(TemplateDelimiter.ToString(), values);
        }

        /// <summary>
        /// Puts text into a text component.
        /// </summary>
        public void UpdateXMLComponent(string componentID, string text)
        {
            XmlElement element = ElementOf(componentID);
            if (element == null)
            {
                return;
            }
            XmlElement span = (XmlElement)element.GetElementsByTagName("tspan", SvgNamespace).Item(0);
            (span ?? element).InnerText = text ?? "";
            SVGComponent component = ComponentOf(componentID);
            component.Text = text;
            if (component.ComponentType == ComponentType.DateText)
            {
                _filledDates.Add(componentID);
            }
        }

        /// <summary>
        /// A component with a check box prints only while checked.
        /// </summary>
        public void UpdateXMLCheck(string componentID, bool check, ComponentType componentType)
        {
            XmlElement element = ElementOf(componentID);
            if (element != null)
            {
                element.SetAttribute("visibility", check ? "visible" : "hidden");
                ComponentOf(componentID).ComponentChecked = check;
            }
        }

        public void UpdateXMLColor(string componentID, uint color)
        {
            XmlElement element = ElementOf(componentID);
            if (element != null)
            {
                element.SetAttribute("fill", "#" + (color & 0xFFFFFF).ToString("X6"));
                ComponentOf(componentID).ColorBlockString = ((color & 0xFF0000) > 0 ? "1" : "0") + ((color & 0xFF00) > 0 ? "1" : "0") + ((color & 0xFF) > 0 ? "1" : "0");
            }
        }

        /// <summary>
        /// Shows another picture, given by its path relative to the template.
        /// </summary>
        public void UpdateXMLImage(string componentID, string imagePath)
        {
            XmlElement element = ElementOf(componentID);
            if (element != null)
            {
                element.SetAttribute("href", XlinkNamespace, imagePath);
                ComponentOf(componentID).CurrentImage = imagePath;
            }
        }

        /// <summary>
        /// Shows or hides a component.
        /// </summary>
        public void UpdateXMLVisible(string componentID, bool visible)
        {
            XmlElement element = ElementOf(componentID);
            if (element != null)
            {
                element.SetAttribute("visibility", visible ? "visible" : "hidden");
            }
        }

        /// <summary>
        /// Size of the written label relative to the template.
        /// </summary>
        public void SetScale(double scale)
        {
            _scale = scale;
        }

        /// <summary>
        /// Writes the filled label: unfilled date fields get today's date, barcodes get the data of
        /// the output fields. With linkFiles, the pictures it shows are copied beside the file and
        /// added to the job's linked files.
        /// </summary>
        public bool OutputSVG(string svgFile, bool linkFiles, ref PrintJob job)
        {
            if (_document == null)
            {
                return false;
            }
            try
            {
                foreach (SVGComponent date in _components.ToArray())
                {
                    if (date.ComponentType == ComponentType.DateText && !_filledDates.Contains(date.ComponentID ?? ""))
                    {
                        UpdateXMLComponent(date.ComponentID, DateTime.Now.ToString(date.DateStyle, CultureInfo.InvariantCulture));
                    }
                }
                UpdateBarcodes();

                var output = (XmlDocument)_document.Clone();
                ScaleRoot(output.DocumentElement);
                if (linkFiles)
                {
                    LinkPictures(output, svgFile, job);
                }
                using (var stream = new FileStream(svgFile, FileMode.Create, FileAccess.Write))
                {
                    output.Save(stream);
                }
                return true;
            }
            catch (Exception ex)
            {
                _trace.LogException("OutputSVG " + svgFile, ex);
                return false;
            }
        }

        /// <summary>
        /// The preview of the loaded, filled template: written to the working copy when
        /// UseTempFile is set, and rendered.
        /// </summary>
        public Image GeneratePreview()
        {
            string folder = Path.GetDirectoryName(FileSVG);
            string target = UseTempFile
                ? Path.Combine(folder, Path.GetFileNameWithoutExtension(FileSVG) + "_tmp.svg")
                : Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");
            var scratch = new PrintJob();
            if (!OutputSVG(target, false, ref scratch))
            {
                return null;
            }
            Image preview = GenerateImageFromSVG(target, folder);
            if (!UseTempFile)
            {
                File.Delete(target);
            }
            return preview;
        }

        /// <summary>
        /// Renders an SVG file to a bitmap; pictures are looked up beside the file.
        /// </summary>
        public Image GenerateImageFromSVG(string svgFile)
        {
            return GenerateImageFromSVG(svgFile, Path.GetDirectoryName(svgFile));
        }

        private Image GenerateImageFromSVG(string svgFile, string pictureFolder)
        {
            SvgDocument document;
            using (var stream = File.OpenRead(svgFile))
            {
                document = SvgDocument.Open<SvgDocument>(stream);
            }
            document.BaseUri = new Uri(LocalPath(pictureFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
            var bitmap = new Bitmap((int)Math.Ceiling(document.Width.Value), (int)Math.Ceiling(document.Height.Value));
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }
            document.Draw(bitmap);
            return bitmap;
        }

        /// <summary>
        /// Renders the job's label for one copy: copy and copies fields get the copy number and
        /// the job's copies, user fields the user's print code.
        /// </summary>
        public Image GenerateCopy(PrintJob job, int copy, string userPrintCode)
        {
            FileSVG = job.SVGFile;
            Refresh();
            foreach (SVGComponent component in _components.ToArray())
            {
                if (component.ComponentType == ComponentType.CopyText)
                {
                    UpdateXMLComponent(component.ComponentID, copy.ToString(CultureInfo.InvariantCulture));
                }
                else if (component.ComponentType == ComponentType.CopiesText)
                {
                    UpdateXMLComponent(component.ComponentID, job.Copies.ToString(CultureInfo.InvariantCulture));
                }
                else if (component.ComponentType == ComponentType.User)
                {
                    UpdateXMLComponent(component.ComponentID, userPrintCode);
                }
            }
            UpdateBarcodes();
            string copyFile = Path.Combine(Path.GetDirectoryName(job.SVGFile), job.JobID + "_copy" + copy + ".svg");
            using (var stream = new FileStream(copyFile, FileMode.Create, FileAccess.Write))
            {
                _document.Save(stream);
            }
            Image image = GenerateImageFromSVG(copyFile);
            File.Delete(copyFile);
            return image;
        }

        /// <summary>
        /// Writes a bitmap file (BMP format).
        /// </summary>
        public static void SaveBitmap(Image image, string file)
        {
            using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                image.Save(stream, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Each barcode shows the values of the output fields in field order, joined by the
        /// delimiter.
        /// </summary>
        private void UpdateBarcodes()
        {
            var values = new List<string>();
            foreach (SVGComponent component in InFieldOrder(OutputFields))
            {
                if (component.ComponentType != ComponentType.Barcode)
                {
                    values.Add(ValueOf(component));
                }
            }
            string data = string.Join(TemplateDelimiter.ToString(), values);
            foreach (SVGComponent barcode in _components)
            {
                XmlElement element = barcode.ComponentType == ComponentType.Barcode ? ElementOf(barcode.ComponentID) : null;
                if (element == null)
                {
                    continue;
                }
                int width = Math.Max(barcode.ImageWidth, 16) * 4;
                int height = Math.Max(barcode.ImageHeight, 16) * 4;
                using (Bitmap picture = BarcodeModule.BarcodeImage.Create(data, barcode.BarcodeType, barcode.DataMatrixCustomSize, width, height))
                using (var png = new MemoryStream())
                {
                    picture.Save(png, ImageFormat.Png);
                    element.SetAttribute("href", XlinkNamespace, "data:image/png;base64," + Convert.ToBase64String(png.ToArray()));
                }
                barcode.Text = data;
            }
        }

        private static string ValueOf(SVGComponent component)
        {
            switch (component.ComponentType)
            {
                case ComponentType.Color:
                    return component.ColorBlockString;
                case ComponentType.Image:
                    return component.ImageIndex.ToString(CultureInfo.InvariantCulture);
                default:
                    return component.EnableCheckBox ? (component.ComponentChecked ? "1" : "0") : component.Text;
            }
        }

        private void ScaleRoot(XmlElement root)
        {
            if (Math.Abs(_scale - 1.0) < 0.0001)
            {
                return;
            }
            foreach (string size in new[] { "width", "height" })
            {
                double value;
                string text = root.GetAttribute(size);
                int digits = 0;
                while (digits < text.Length && (char.IsDigit(text[digits]) || text[digits] == '.'))
                {
                    digits++;
                }
                string unit = text.Substring(digits);
                if (double.TryParse(text.Substring(0, text.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    root.SetAttribute(size, (value * _scale).ToString(CultureInfo.InvariantCulture) + unit);
                }
            }
        }

        /// <summary>
        /// Copies the pictures the label shows from the template folder beside the job file.
        /// </summary>
        private void LinkPictures(XmlDocument output, string svgFile, PrintJob job)
        {
            string templateFolder = Path.GetDirectoryName(FileSVG);
            string jobFolder = Path.GetDirectoryName(svgFile);
            foreach (XmlElement image in output.GetElementsByTagName("image", SvgNamespace))
            {
                string href = image.GetAttribute("href", XlinkNamespace);
                if (string.IsNullOrEmpty(href) || href.StartsWith("data:"))
                {
                    continue;
                }
                string source = Path.IsPathRooted(href) ? href : Path.Combine(templateFolder, href);
                if (!File.Exists(source))
                {
                    continue;
                }
                string target = Path.Combine(jobFolder, Path.GetFileName(source));
                File.Copy(source, target, true);
                image.SetAttribute("href", XlinkNamespace, Path.GetFileName(source));
                if (!job.LinkedFiles.Contains(target))
                {
                    job.LinkedFiles.Add(target);
                }
            }
        }

        private XmlElement ElementOf(string componentID)
        {
            XmlElement element;
            return componentID != null && _elements.TryGetValue(componentID, out element) ? element : null;
        }

        private SVGComponent ComponentOf(string componentID)
        {
            foreach (SVGComponent component in _components)
            {
                if (component.ComponentID == componentID)
                {
                    return component;
                }
            }
            throw new InvalidOperationException("No component " + componentID);
        }

        private const int InputFields = 0, OutputFields = 1, LogFields = 2;

        private static int FieldNumber(SVGComponent component, int kind)
        {
            return kind == InputFields ? component.InputBarcodeField : kind == OutputFields ? component.OutputBarcodeField : component.LogField;
        }

        /// <summary>
        /// The components with a field number of that kind, in field order; components of the
        /// same number keep their template order.
        /// </summary>
        private List<SVGComponent> InFieldOrder(int kind)
        {
            var ordered = new List<SVGComponent>();
            int last = 0;
            foreach (SVGComponent component in _components)
            {
                last = Math.Max(last, FieldNumber(component, kind));
            }
            for (int field = 1; field <= last; field++)
            {
                foreach (SVGComponent component in _components)
                {
                    if (FieldNumber(component, kind) == field)
                    {
                        ordered.Add(component);
                    }
                }
            }
            return ordered;
        }

        /// <summary>
        /// The path with this system's separators, for code that does not map backslashes.
        /// </summary>
        private static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }
    }
}
