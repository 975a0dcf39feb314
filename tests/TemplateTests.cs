/*
 * Two tests drive the template code against the sample slide templates unpacked from a zip. The
 * first rebuilds the shared slide template folder and checks that a refresh picks up only the
 * template inside its own subfolder. The second fills a template copied to a private temp folder,
 * writes it out as a print job and checks the written SVG, the encoded barcode and the rendered
 * bitmap. The constructor loads the program's strings before each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using ZXing;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Classes in one xunit collection do not run in parallel, which matters because the first test
    /// deletes and rebuilds TemplateHandler.SlideTemplatePath.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class TemplateTests
    {
        public TemplateTests()
        {
            // xunit builds a new instance for each test, so the strings are set before either test
            // runs.
            TestPaths.UseProgramStrings();
        }

        [Fact]
        public void TemplateFoldersAreScannedIntoNumberedTemplates()
        {
            string slides = TemplateHandler.SlideTemplatePath;
            if (Directory.Exists(slides))
            {
                Directory.Delete(slides, true);
            }
            new FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), slides, "");
            // The path is joined by plain concatenation, so SlideTemplatePath must end with a
            // separator.
            Directory.CreateDirectory(slides + "temp");
            File.Copy(slides + "SlideLabel/SlideLabel.svg", slides + "temp/Ignored.svg");
            // The copy under "temp" and the loose file at the top level must both be passed over,
            // or Single() below throws.
            File.Copy(slides + "SlideLabel/SlideLabel.svg", slides + "Loose.svg");

            TemplateHandler handler = TemplateHandler.SlideTemplates;
            handler.RefreshTemplates();

            TemplateFile template = handler.Templates.Single();
            Assert.Equal("SlideLabel.svg", template.TemplateName);
            Assert.Equal(1, template.TemplateNumber);
            Assert.Equal(Path.GetFullPath(slides + "SlideLabel/SlideLabel.svg"), Path.GetFullPath(template.FullPath));
        }

        [Fact]
        public void TemplateIsFilledWrittenAndRendered()
        {
            string folder = TestPaths.NewTempFolder();
            new FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), folder, "");
            // The band drawn in a short hex colour.
            string file = folder + "/SlideLabel/SlideLabel.svg";
            File.WriteAllText(file, File.ReadAllText(file).Replace("fill=\"#FFFFFF\"><title>Band", "fill=\"#ff0\"><title>Band"));
            var parser = new SVGParser(ParserType.Input);
            Assert.Equal(1, parser.GetTemplateForFile(file));
            Assert.Equal(7, parser.GetLastField(0));

            SVGComponent caseField = parser.GetComponentForBarcodeInput(2);
            Assert.Equal(ComponentType.EditText, caseField.ComponentType);
            Assert.True(caseField.Visible);
            parser.UpdateXMLComponent(caseField.ComponentID, "S24-01234");
            parser.UpdateXMLComponent(parser.GetComponentForBarcodeInput(3).ComponentID, "DOE, JOHN");
            parser.UpdateXMLComponent(parser.GetComponentForBarcodeInput(4).ComponentID, "PAS");
            // Passing false here should leave the 'Stat' text with visibility="hidden", which is
            // asserted after output.
            parser.UpdateXMLCheck(parser.GetComponentForBarcodeInput(5).ComponentID, false, ComponentType.StaticText);
            SVGComponent band = parser.GetComponentForBarcodeInput(6);
            Assert.Equal(ComponentType.Color, band.ComponentType);
            Assert.Equal("110", band.ColorBlockString);
            // The value is written back upper-case as "#FFFF00", and the pixel at (300, 5) in the
            // render is expected to be this yellow.
            parser.UpdateXMLColor(band.ComponentID, 0xFFFF00);
            // The relative name ends up in job.LinkedFiles resolved against jobFolder, which is
            // why the job is passed by ref to OutputSVG.
            parser.UpdateXMLImage(parser.GetComponentForBarcodeInput(7).ComponentID, "Blue.png");

            string jobFolder = TestPaths.NewTempFolder();
            var job = new PrintJob { JobID = "J1" };
            parser.SetScale(1);
            Assert.True(parser.OutputSVG(jobFolder + "\\J1.svg", true, ref job));

            var svg = new XmlDocument();
            svg.Load(jobFolder + "/J1.svg");
            var ns = new XmlNamespaceManager(svg.NameTable);
            ns.AddNamespace("s", "http://www.w3.org/2000/svg");
            Assert.Equal("S24-01234", svg.SelectSingleNode("//s:text[s:title='Case']/s:tspan", ns).InnerText);
            Assert.Equal("hidden", ((XmlElement)svg.SelectSingleNode("//s:text[s:title='Stat']", ns)).GetAttribute("visibility"));
            Assert.Equal("#FFFF00", ((XmlElement)svg.SelectSingleNode("//s:rect[s:title='Band']", ns)).GetAttribute("fill"));
            // The date field is never set here, so the output must fill it with today's date as
            // MM/dd/yy.
            Assert.Equal(DateTime.Now.ToString("MM/dd/yy"), svg.SelectSingleNode("//s:text[s:title='Date']/s:tspan", ns).InnerText);
            Assert.Equal(new[] { Path.Combine(jobFolder, "Blue.png") }, job.LinkedFiles.Select(Path.GetFullPath).ToArray());

            string href = ((XmlElement)svg.SelectSingleNode("//s:image[s:title='Barcode']", ns)).GetAttribute("href", "http://www.w3.org/1999/xlink");
            // The href is a data URI, and the Base64 payload starts after its first comma.
            using (var barcode = new Bitmap(new MemoryStream(Convert.FromBase64String(href.Substring(href.IndexOf(',') + 1)))))
            {
                // The barcode holds the three text fields joined by semicolons.
                Assert.Equal("S24-01234;DOE, JOHN;PAS", new BarcodeReader().Decode(barcode).Text);
            }

            using (Image image = parser.GenerateImageFromSVG(jobFolder + "\\J1.svg"))
            {
                // With SetScale(1), the rendered image is expected to be 600 by 200 pixels.
                Assert.Equal(new Size(600, 200), image.Size);
                var bitmap = (Bitmap)image;
                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), bitmap.GetPixel(300, 5).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(355, 30).ToArgb());
            }
        }
    }
}
