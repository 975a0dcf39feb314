/*
 * Turns scanned or plugin barcode data into a print job. ReadFields splits the data into fields
 * and sets the job's template, copies and cassette type. ParseJob then checks that a suitable
 * printer and the template exist, validates each field against the template's barcode inputs,
 * fills the fields in, and writes the job's SVG and a bitmap preview. The single shared SVGParser
 * holds whichever template ParseJob loaded, so component lookups, updates and output must come
 * after that load. Errors come back as a message string that is empty on success, and most of them
 * also set the job's NeedsUIIntervention flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuaroTro
{
    /// <summary>
    /// Process-wide singleton reached through Instance. All parsing goes through one SVGParser, so
    /// the template loaded during a ParseJob call stays on the instance between calls.
    /// </summary>
    internal class JobParser
    {
        /// <summary>
        /// Colour used when a colour field reads "001", in place of the pure blue that the bit
        /// pattern would otherwise give.
        /// </summary>
        private const uint Purple = 0x005F00BF;
        /// <summary>
        /// Cassette type that ReadFields stores when a cassette field's type is empty or not a
        /// number. ParseJob treats a job with this type as having no usable type.
        /// </summary>
        private const int InvalidType = 255;

        private readonly TracerST _trace;
        private readonly StringHandlerST _myStringHandler;
        /// <summary>
        /// Holds the template file that ParseJob selects with FileSVG and Refresh.
        /// GetComponentForBarcodeInput, the Update calls and OutputSVG all act on that loaded
        /// template.
        /// </summary>
        private readonly SVGParser _parser;
        private readonly TorlafenPrinters _torlafenPrinters;
        /// <summary>
        /// Set at the start of each ReadFields call and read only inside that same call's field
        /// loop.
        /// </summary>
        private bool _soltelioJob;

        /// <summary>
        /// Root folder for queued job output. If it is null, the string concatenation in ParseJob
        /// produces a path that begins with "\Queue".
        /// </summary>
        public string ProgramDataPath
        {
            private get;
            set;
        }


        /// <summary>
        /// Double-checked locking: the second null test inside the lock stops two threads that both
        /// saw null from each building an instance. The volatile modifier makes the published
        /// reference visible to other threads.
        /// </summary>
        private static volatile JobParser _instance;
        private static readonly object SyncRoot = new Object();
        public static JobParser Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new JobParser();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Runs once, on first use of Instance. It takes the other singletons and builds the parser
        /// in input mode.
        /// </summary>
        private JobParser()
        {
            _trace = TracerST.Instance;
            _myStringHandler = StringHandlerST.Instance;
            _torlafenPrinters = TorlafenPrinters.Instance;

            _trace.LogMsg("JobParser: Starting");
            _parser = new SVGParser(ParserType.Input);
        }

        /// <summary>
        /// Returns an empty string when the job is ready. The stages run in order: read the fields,
        /// check the template and cassette type, check the printers, load the template, validate
        /// the fields, check the field count, fill in the components, then write the output. A
        /// later stage can overwrite an earlier stage's message. When stayInPending is true,
        /// everything except the SVG and preview output still runs.
        /// </summary>
        public string ParseJob(string dataIn, ref PrintJob jobIn, JobSource jobSource, bool stayInPending)
        {
            // Keeps the raw scan on the job before ReadFields alters other job properties.
            jobIn.JobData = dataIn;
            string errMsg = "";
            ArrayList fields = ReadFields(dataIn, ref jobIn, jobSource);
            // Chosen only after ReadFields, because reading a cassette field or a BRIROLOR prefix
            // can turn the job into a cassette job.
            TemplateHandler templHandler = jobIn.IsCassettePrinterJob ? TemplateHandler.CassetteTemplates : TemplateHandler.SlideTemplates;

            if (jobIn.Template == -1)
            {
                errMsg = "Unable to find Template";
                jobIn.NeedsUIIntervention = true;
            }

            // InvalidType (255) marks a cassette field whose type was empty or not a number. This
            // check runs after the template check, so its message replaces the template message.
            if (jobIn.IsCassettePrinterJob && jobIn.CassetteTypeToLoad == InvalidType)
            {
                errMsg = "Unable to find Cassette Type to print";
                jobIn.NeedsUIIntervention = true;
            }


            // In client-only mode the printer checks, field validation and file output are all
            // skipped, and only the template is loaded (see the else branch).
            if (!Properties.Settings1.Default.ClientOnlyMode)
            {
                bool slidePrinterFound = false;
                bool typeFound = false;
                bool autoLoader = false;
                // A slide job only needs any SlidePrinter in the printer list. Its state is not
                // queried.
                if (!jobIn.IsCassettePrinterJob)
                {
                    //check if we have at least one printer
                    foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
                    {
                        if (printer is SlidePrinter)
                        {
                            slidePrinterFound = true;
                            break;
                        }
                    }
                    if (!slidePrinterFound)
                    {
                        errMsg = "No suitable printer online";
                        jobIn.NeedsUIIntervention = true;
                    }
                }
                else
                {


                    //check if we have an autoloader, and if it has the correct cassettetype installed
                    foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
                    {
                        if (printer is CassettePrinter)
                        {
                            if (jobIn.CassetteTypeToLoad != InvalidType)
                            {
                                typeFound = true;
                                // A new CassettePrinter is built from the listed printer's name
                                // and queried through GetStatus. The autoloader and installed-type
                                // properties below are read from this object.
                                CassettePrinter cassettePrinter = new CassettePrinter(printer.PrinterName);
                                bool status = false;

                                // try this up to 5 times.  Seems to be erroring out on the first try a lot.
                                int tries = 3;
                                // The body runs first, and then tries is tested at 3, 2, 1, 0 and
                                // -1, so GetStatus is called at most five times. The loop stops at
                                // the first call that returns true.
                                do
                                {
                                    status = cassettePrinter.GetStatus(3, printer);

                                    if (status)
                                        break;

                                } while (tries-- >= 0);


                                // Any one cassette printer with an attached autoloader that has
                                // the requested type installed makes the job printable and ends
                                // the search.
                                if (cassettePrinter.IsAutoLoaderAttached && cassettePrinter.IsCassetteTypeInstalled(jobIn.CassetteTypeToLoad))
                                {
                                    autoLoader = true;
                                    break;
                                }
                                else
                                {

                                    // Type 0 is accepted on a cassette printer even without an
                                    // autoloader or the type installed.
                                    if (jobIn.CassetteTypeToLoad == 0)
                                    {
                                        //means it is Disk in the drive job
                                        autoLoader = true;
                                        break;
                                    }

                                }
                            }
                            else
                            {
                                // With InvalidType, the first cassette printer ends the search
                                // with typeFound set and autoLoader still false. The result is
                                // "Cassette type not found. ", which replaces the earlier "Unable
                                // to find Cassette Type to print".
                                typeFound = true;
                                break;
                            }
                        }
                    }
                    // Outcomes: a printer was found that can take the type, so no error; cassette
                    // printers exist but none can take the type, so "Cassette type not found. ";
                    // no cassette printer at all, so "No suitable printer online".
                    if (!autoLoader)
                    {
                        if (typeFound)
                        {
                            errMsg = "Cassette type not found. ";                            
                            jobIn.NeedsUIIntervention = true;
                        }
                        
                    }
                    if (!typeFound)
                    {
                        errMsg = "No suitable printer online";
                        jobIn.NeedsUIIntervention = true;
                    }
                }

                // The template is loaded only when every check above passed. The error is preset
                // and cleared only when a template file's number matches the job's.
                if (String.IsNullOrEmpty(errMsg))
                {
                    errMsg = "Unable to find Template";
                    foreach (TemplateFile tf in templHandler.Templates)
                    {
                        // Reads each file's template number again and stores it on the
                        // TemplateFile, so ReadFields later sees current numbers.
                        int templateID = _parser.GetTemplateForFile(tf.FullPath);
                        tf.TemplateNumber = templateID;
                        if (jobIn.Template == tf.TemplateNumber)
                        {
                            _parser.FileSVG = tf.FullPath;
                            _parser.Refresh();
                            errMsg = "";
                            break;
                        }
                    }
                    // Can only set the flag, never clear one that an earlier stage set.
                    jobIn.NeedsUIIntervention |= errMsg.Length > 0;
                }
                if (string.IsNullOrEmpty(errMsg))
                {
                    // Field i is checked against barcode input i + 1 (1-based). Blank fields and
                    // fields with no matching component are skipped, and the first failure stops
                    // the loop.
                    for (int i = 0; i < fields.Count; i++)
                    {
                        SVGComponent component = _parser.GetComponentForBarcodeInput(i + 1);
                        if ((fields[i].ToString().TrimStart().Length > 0) && component != null)
                        {
                            errMsg = ValidateBarcodeComponent(fields[i].ToString(), component);
                            if (!String.IsNullOrEmpty(errMsg))
                                break;
                        }
                    }
                }
                // make it required that the correct number of fields are in the barcode

                if (fields.Count != _parser.GetLastField(0))
                {
                    // These count checks run even after an earlier error, so their message
                    // replaces it. A job passes only if its field count equals GetLastField(0) and
                    // is at least GetNumberOfInputFields().
                    errMsg = "Wrong Number of Fields";
                    jobIn.NeedsUIIntervention = true;
                }
                // or fewer fields in the barcode than the template needs
                if (fields.Count < _parser.GetNumberOfInputFields())
                {
                    errMsg = "Wrong Number of Fields";
                    jobIn.NeedsUIIntervention = true;
                }
            }
            else
            {
                // Client-only mode: loads the matching template with no printer or field checks.
                // If no file matches, errMsg stays empty and the fields are still applied below.
                foreach (TemplateFile tf in templHandler.Templates)
                {
                    int templateID = _parser.GetTemplateForFile(tf.FullPath);
                    tf.TemplateNumber = templateID;
                    if (jobIn.Template == tf.TemplateNumber)
                    {
                        _parser.FileSVG = tf.FullPath;
                        _parser.Refresh();
                        break;
                    }
                }
            }
            
            if (String.IsNullOrEmpty(errMsg))
            {
                // Fields go to barcode inputs 1, 2, 3… in scan order. An empty field leaves its
                // component as the template has it.
                for (int nField = 0; nField < fields.Count; ++nField)
                {
                    errMsg = UpdateSVGComponent(fields[nField].ToString(), nField + 1, ref jobIn);
                    if (!String.IsNullOrEmpty(errMsg))
                        break;
                }
            }


            // Output is written only on a full server-side success. With stayInPending the job is
            // parsed but no files are produced.
            if (!Properties.Settings1.Default.ClientOnlyMode && String.IsNullOrEmpty(errMsg) && !stayInPending)
            {
                // For example, JobID 42 gives <ProgramDataPath>\Queue\Current\42\42.svg and 42.bmp
                // in the same folder. CreateDirectory does nothing if the folder already exists.
                string jobFolder = ProgramDataPath + "\\Queue\\" + "Current" + "\\" + jobIn.JobID;
                Directory.CreateDirectory(jobFolder);
                jobIn.SVGFile = jobFolder + "\\" + jobIn.JobID + ".svg";
                _trace.LogMsg("Generating svg to " + jobIn.SVGFile);
                // Scale 1 is set before writing, so the SVG is produced at full size whatever
                // scale the parser was left at.
                _parser.SetScale(1);
                if (!_parser.OutputSVG(jobIn.SVGFile, true, ref jobIn))
                {
                    errMsg = "Error creating Slide Image SVG";
                }
                else
                {
                    _trace.LogMsg("svg generated");
                }
                if (string.IsNullOrEmpty(errMsg))
                {
                    Image img1 = _parser.GenerateImageFromSVG(jobIn.SVGFile);
                    // The preview is one third of the rendered size: a 900 x 600 render gives 300
                    // x 200. Integer division drops any remainder.
                    Size newSize = new Size(img1.Width / 3, img1.Height / 3);
                    Image img2 = ResizeImage(img1, newSize);
                    SVGParser.SaveBitmap(img2, jobFolder + "\\" + jobIn.JobID + ".bmp");
                    // Both images are disposed once the bitmap is saved. The preview path is
                    // recorded only after the save succeeds.
                    img1.Dispose();
                    img2.Dispose();
                    jobIn.ImagePreview = jobFolder + "\\" + jobIn.JobID + ".bmp";
                    jobIn.CopyToStartFrom = 1;
                }

            }
            return errMsg;
        }

        /// <summary>
        /// Reads the job's fields from the scanned data in the format the settings choose
        /// (BRIROLOR, Soltelio or the normal one) and sets the job's template, copies and cassette
        /// type from them. The Setup pane reads a pending job the same way.
        /// </summary>
        public ArrayList ReadFields(string dataIn, ref PrintJob jobIn, JobSource jobSource)
        {
            // Trim('\r') removes carriage returns only at the two ends of the data, not inside it.
            string data = dataIn.Trim('\r');

            string[] fieldList = data.Split(Properties.Settings1.Default.BarcodeInDelimiter);
            // Stays -1 unless a template is found. Combined with useTempID, a -1 here makes
            // ParseJob report that no template was found.
            int nTempl = -1;
            bool useTempID = false;
            int nCopies = 1;

             
            // Soltelio data is a single 14-character field. It is later split into two 7-character
            // fields, for example "ABCDEFG1234567" gives "ABCDEFG" and "1234567".
            _soltelioJob = Properties.Settings1.Default.SoltelioMode && fieldList.Length == 1 && fieldList[0].Length == 14;
            ArrayList fields = new ArrayList();

            if (Properties.Settings1.Default.BRIROLORMode)
            {
                 _trace.LogMsg("BRIROLOR Mode");
                 // In this mode only fields carrying one of the three prefixes are kept, and the
                 // rest are dropped. The job's Template and Copies are not reset here. If several
                 // fields match, each one adds its fields and the last one sets the template and
                 // cassette type.
                 foreach (string field in fieldList)
                 {
                     string s = field.TrimStart();
                     // Matches when the first 'S' is the third character. For example, "12S34567"
                     // gives the fields "12S-" and "34567" and template 12.
                     if (s.TrimStart().IndexOf('S') == 2)
                     {
                         // Each BRIROLOR prefix selects a fixed template number and the cassette
                         // type configured for that kind of specimen. It always sends the job to
                         // the UI before printing.
                         nTempl = 12;
                         useTempID = true;
                         fields.Add(s.Substring(0, 2) + "S-");
                         fields.Add(s.Substring(3, s.Length - 3));
                         jobIn.CassetteTypeToLoad = Properties.Settings1.Default.SurgicalCassetteType;
                         jobIn.IsCassettePrinterJob = true;
                         jobIn.NeedsUIIntervention = true;
                     }
                     else if (s.TrimStart().IndexOf('C') == 2)
                     {
                         // For example, "12C345" gives "345" and then "12", the reverse order of
                         // the surgical case.
                         nTempl = 14;
                         useTempID = true;
                         fields.Add(s.Substring(3, s.Length - 3));
                         fields.Add(s.Substring(0, 2));
                         jobIn.CassetteTypeToLoad = Properties.Settings1.Default.CytologyCassetteType;
                         jobIn.IsCassettePrinterJob = true;
                         jobIn.NeedsUIIntervention = true;
                     }
                     else if (s.TrimStart().IndexOf("BM") == 2)
                     {
                         // For example, "12BM789" drops the two-letter marker and gives "789" and
                         // then "12".
                         nTempl = 13;
                         useTempID = true;
                         fields.Add(s.Substring(4, s.Length - 4));
                         fields.Add(s.Substring(0, 2));
                         jobIn.CassetteTypeToLoad = Properties.Settings1.Default.BoneMarrowCassetteType;
                         jobIn.IsCassettePrinterJob = true;
                         jobIn.NeedsUIIntervention = true;
                     }
                }
            }
            else
            {
                // A scan made while the current printer is a cassette printer becomes a cassette
                // job even without a cassette field.
                if (jobSource == JobSource.Scan && _torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    jobIn.IsCassettePrinterJob = true;
                }
                _trace.LogMsg("Looking for template and copies in input data");
                foreach (string s in fieldList)
                {
                    
                    // The markers are removed wherever they occur, not only at the ends. If the
                    // markers were '<' and '>', "<12>" would give 12.
                    if (s.TrimStart().StartsWith(Properties.Settings1.Default.TemplateIdentifierStartChar) && s.TrimEnd().EndsWith(Properties.Settings1.Default.TemplateIdentifierEndChar))
                    {
                        string strTemplFound = s.Replace(Properties.Settings1.Default.TemplateIdentifierStartChar, "");
                        strTemplFound = strTemplFound.Replace(Properties.Settings1.Default.TemplateIdentifierEndChar, "");
                        _trace.LogMsg("Template Found in Scan: " + strTemplFound);
                        try
                        {
                            // If the conversion fails, nTempl stays -1 while useTempID is still
                            // set. The job's template becomes -1 and ParseJob reports "Unable to
                            // find Template".
                            int nTempFound = Convert.ToInt32(strTemplFound);
                            nTempl = nTempFound;
                        }
                        catch (Exception e)
                        {
                            _trace.LogException("Converting " + strTemplFound + " to an int for template number ", e);
                        }
                        useTempID = true;
                    }
                    else if (s.TrimStart().StartsWith(Properties.Settings1.Default.CopiesIdentifierStartChar) && s.TrimEnd().EndsWith(Properties.Settings1.Default.CopiesIdentifierEndChar))
                    {
                        string strCopiesFound = s.Replace(Properties.Settings1.Default.CopiesIdentifierStartChar, "");
                        strCopiesFound = strCopiesFound.Replace(Properties.Settings1.Default.CopiesIdentifierEndChar, "");
                        _trace.LogMsg("Copies Found in Scan: " + strCopiesFound);
                        try
                        {
                            // If the conversion fails, the job keeps one copy and no field is
                            // added.
                            int nNumFound = Convert.ToInt32(strCopiesFound);
                            nCopies = nNumFound;
                            // The copy count is also added to fields, so it is filled into a
                            // template input and counts toward the field total.
                            fields.Add(nNumFound);
                        }
                        catch (Exception e)
                        {
                            _trace.LogException("Converting " + strCopiesFound + " to an int for Copies ", e);
                        }
                    }
                    else if (s.TrimStart().StartsWith(Properties.Settings1.Default.CassetteIdentifierStartChar) && s.TrimEnd().EndsWith(Properties.Settings1.Default.CassetteIdentifierEndChar) && s.Length > 1)
                    {
                        // Only fields longer than one character reach this branch, so a lone
                        // marker character falls through to the branch below.
                        string strCassetteType = s.Replace(Properties.Settings1.Default.CassetteIdentifierStartChar, "");
                        strCassetteType = strCassetteType.Replace(Properties.Settings1.Default.CassetteIdentifierEndChar, "");
                        // A type that is empty or not a number is reported as invalid.
                        int cassetteType;
                        jobIn.CassetteTypeToLoad = int.TryParse(strCassetteType, out cassetteType) ? cassetteType : InvalidType;
                        jobIn.IsCassettePrinterJob = true;
                    }
                    else if (s.TrimStart().StartsWith(Properties.Settings1.Default.CassetteIdentifierStartChar) && s.TrimEnd().EndsWith(Properties.Settings1.Default.CassetteIdentifierEndChar))
                    {
                        //Default to Disk in the drive
                        string strCassetteType = s.Replace(Properties.Settings1.Default.CassetteIdentifierStartChar, "");
                        // Reached only for a field of at most one character that matches both
                        // markers, because every longer marker field takes the branch above.
                        jobIn.CassetteTypeToLoad = 0; // disk in drive cassette type
                        jobIn.IsCassettePrinterJob = true;
                    }
                    else if (_soltelioJob)
                    {
                        // Identifier fields are matched before this split. Remove(7) keeps the
                        // first seven characters and Remove(0, 7) keeps the rest.
                        string first = s.Remove(7);
                        string second = s.Remove(0, 7);
                        fields.Add(first);
                        fields.Add(second);
                    }
                    else
                    {
                        // Ordinary fields lose their whitespace at both ends before they are
                        // stored.
                        fields.Add(s.Trim());
                    }
                }
                // Without a copies field, both counts are 1.
                jobIn.Copies = nCopies;
                jobIn.CopiesToPrint = nCopies;
                // Reset here so that a job whose template is not resolved below keeps -1, which
                // ParseJob reports as a missing template.
                jobIn.Template = -1;
            }


            TemplateHandler templHandler = jobIn.IsCassettePrinterJob ? TemplateHandler.CassetteTemplates : TemplateHandler.SlideTemplates;

            // Precedence: an explicit template from the data, then the only template available,
            // then a default name chosen by job source and kind.
            if (useTempID)
            {
                jobIn.Template = nTempl;
            }
            else if (templHandler.Templates.Count == 1)
            {
                jobIn.Template = (templHandler.Templates[0].TemplateNumber);
            }
            else  // Find template by name
            {
                // Only the Plugin and Scan sources have default names. For any other source, or
                // when no name matches, the template is left as it was.
                foreach (TemplateFile tf in templHandler.Templates)
                {
                    if (jobIn.IsCassettePrinterJob)
                    {
                        if (jobSource == JobSource.Plugin && tf.TemplateName == Properties.Settings1.Default.PluginDefaultTemplateCassette)
                        {
                            jobIn.Template = tf.TemplateNumber;
                            break;
                        }
                        if (jobSource == JobSource.Scan && tf.TemplateName == Properties.Settings1.Default.ScannerDefaultTemplateCassette)
                        {
                            jobIn.Template = tf.TemplateNumber;
                            break;
                        }
                    }
                    else
                    {
                        if (jobSource == JobSource.Plugin && tf.TemplateName == Properties.Settings1.Default.PluginDefaultTemplate)
                        {
                            jobIn.Template = tf.TemplateNumber;
                            break;
                        }

                        if (jobSource == JobSource.Scan && tf.TemplateName == Properties.Settings1.Default.ScannerDefaultTemplate)
                        {
                            jobIn.Template = tf.TemplateNumber;
                            break;
                        }
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Scales to fit inside size while keeping the aspect ratio. The caller owns and must
        /// dispose the returned Bitmap.
        /// </summary>
        private static Image ResizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent;
            float nPercentW = ((float)size.Width / (float)sourceWidth);
            float nPercentH = ((float)size.Height / (float)sourceHeight);

            // The smaller ratio is used so that neither side exceeds the target. For 900 x 600
            // into 300 x 250, the ratios are 0.333 and 0.417, so 0.333 is used and the result is
            // 300 x 200.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return (Image)b;
        }
        /// <summary>
        /// Writes one field into the loaded template's component for barcode input nComponent. It
        /// returns a message only when no component exists for that input. Conversion failures for
        /// image and option fields are logged and yield an empty message.
        /// </summary>
        private string UpdateSVGComponent(string scanField, int nComponent, ref PrintJob jobIn)
        {
            _trace.LogMsg("Updating Barcode Component # " + nComponent.ToString() + "  scanField: " + Form1.SanitizeString(scanField));
            string msgOut = "";
            // An empty field returns before the lookup, so the template's own value remains.
            if (String.IsNullOrEmpty(scanField))
                return "";
            SVGComponent component = _parser.GetComponentForBarcodeInput(nComponent);
            if (component == null)
            {
                // The returned message contains the raw field, while the logged copy goes through
                // SanitizeString.
                msgOut = _myStringHandler.GetString("ErrUnableToFindComponentForBarcode").Replace("%BARCODEFIELD%", nComponent.ToString()).Replace("%SCANFIELD%", scanField);
                string scanLogOut = _myStringHandler.GetString("ErrUnableToFindComponentForBarcode").Replace("%BARCODEFIELD%", nComponent.ToString()).Replace("%SCANFIELD%", Form1.SanitizeString(scanField));
                _trace.LogMsg(scanLogOut);

            }
            else if (component.ComponentType == ComponentType.Image)
            {
                try
                {
                    // The field is used as an index into ComponentOptions, and that option's image
                    // path is set on the component.
                    int optVal = System.Convert.ToInt32(scanField);
                    ImageOption option = (ImageOption)component.ComponentOptions[optVal];
                    _parser.UpdateXMLImage(component.ComponentID, option.Path);
                }
                catch (System.Exception e)
                {
                    _trace.LogException("Updating XML Image " + component.ComponentID + "  ", e);
                }
            }
            else if (component.ComponentType == ComponentType.Color)
            {
                uint colVal = 0;
                // Each of the three characters switches red, green or blue on when it is '1', and
                // any other character leaves it off. For example, "110" gives 0x00FFFF00. A field
                // that is not three characters long gives 0.
                if (scanField.Length == 3)
                {
                    if (scanField == "001")
                        colVal = Purple;
                    else
                    {
                        if (scanField[0] == '1')
                            colVal = colVal + 0x00FF0000; //red

                        if (scanField[1] == '1')
                            colVal = colVal + 0x0000FF00;//green
                        if (scanField[2] == '1')
                            colVal = colVal + 0x000000FF;//blue
                    }

                }
                _parser.UpdateXMLColor(component.ComponentID, colVal);
            }
            else if (component.ComponentType == ComponentType.NumericText || component.ComponentType == ComponentType.EditText || component.ComponentType == ComponentType.StaticText)
            {
                if (component.EnableCheckBox)
                {
                    // Any '1' anywhere in the field ticks the box. For example, "10" is ticked and
                    // "00" is not.
                    if (scanField.Contains("1"))
                    {
                        _parser.UpdateXMLCheck(component.ComponentID, true, component.ComponentType);
                    }
                    else
                    {
                        _parser.UpdateXMLCheck(component.ComponentID, false, component.ComponentType);
                    }
                }
                else
                {
                    _parser.UpdateXMLComponent(component.ComponentID, scanField);
                }
            }
            else if (component.ComponentType == ComponentType.OptionText)
            {
                try
                {
                    if (scanField != null)
                    {
                        // The option at this index sets the job's SlideType, and its name becomes
                        // the component's text.
                        int optVal = System.Convert.ToInt32(scanField);
                        TextOption option = (TextOption)component.ComponentOptions[optVal];
                        jobIn.SlideType = option.SlideType;
                        _parser.UpdateXMLComponent(component.ComponentID, option.Name);
                    }
                }
                catch (System.Exception e)
                {
                    _trace.LogException("Updating xml Option Text Component  ", e);
                }
            }
            return msgOut;

        }

        /// <summary>
        /// Checks one field against its component before anything is written. It returns an empty
        /// string when the field is acceptable, or a localised message with the field and component
        /// ID filled in.
        /// </summary>
        public string ValidateBarcodeComponent(string scanField, SVGComponent component)
        {

            _trace.LogMsg("Validating Barcode Component # " + component.ComponentID + "  scanField: " + Form1.SanitizeString(scanField));
            string msgOut = "";
            if (component.ComponentType == ComponentType.Image)
            {
                int optVal = 0;
                try
                {
                    optVal = Convert.ToInt32(scanField);
                }
                catch (Exception e)
                {
                    msgOut = _myStringHandler.GetString("ErrOptionOutOfRange").Replace("%SCANFIELD%", optVal.ToString()).Replace("%FIELDNAME%", component.ComponentID);
                    _trace.LogException(msgOut, e);
                    return msgOut;
                }
                // Valid indices run from 0 to ComponentOptions.Count - 1. A template with three
                // images accepts 0, 1 or 2.
                if (optVal < 0 || optVal >= component.ComponentOptions.Count)
                {
                    msgOut = _myStringHandler.GetString("ErrOptionOutOfRange").Replace("%SCANFIELD%", optVal.ToString()).Replace("%FIELDNAME%", component.ComponentID);
                    _trace.LogMsg(msgOut);
                    return msgOut;
                }
            }
            else if (component.ComponentType == ComponentType.Color)
            {
                bool colorFound = false;
                bool invalidFound = false;
                uint colVal = 0;
                // Unlike UpdateSVGComponent, the value is trimmed here and each character must be
                // '0' or '1'. For example, "021" is rejected before the options are searched.
                string strColVal = scanField.Trim();
                if (strColVal.Length == 3)
                {
                    if (strColVal == "001")
                        colVal = Purple;
                    else
                    {
                        if (strColVal[0] == '1')
                            colVal = colVal + 0x00FF0000; //red
                        else if (strColVal[0] != '0')
                            invalidFound = true;

                        if (strColVal[1] == '1')
                            colVal = colVal + 0x0000FF00;//green
                        else if (strColVal[1] != '0')
                            invalidFound = true;

                        if (strColVal[2] == '1')
                            colVal = colVal + 0x000000FF;//blue
                        else if (strColVal[2] != '0')
                            invalidFound = true;
                    }
                }
                // A value that is not three characters long is compared as colour 0. The field
                // passes only if some ColorOption of the component has exactly the computed value.
                if (!invalidFound)
                {
                    foreach (ColorOption col in component.ComponentOptions)
                    {
                        if (col.ColorValue == colVal)
                        {
                            colorFound = true;
                            break;
                        }
                    }
                }
                if (!colorFound)
                {
                    msgOut = _myStringHandler.GetString("ErrColorFieldInvalid").Replace("%SCANFIELD%", scanField).Replace("%FIELDNAME%", component.ComponentID);
                    _trace.LogMsg(msgOut);
                    return msgOut;
                }
            }
            else if (component.ComponentType == ComponentType.DateText)
            {
            }    
            else if (component.ComponentType == ComponentType.StaticText || component.ComponentType == ComponentType.Color || component.ComponentType == ComponentType.Image)
            {
                // For a check-box component, the field must convert to exactly 0 or 1.
                if (component.EnableCheckBox)
                {
                    int optVal = -1;
                    try
                    {
                        optVal = Convert.ToInt32(scanField);
                    }
                    catch (Exception e)
                    {
                        msgOut = _myStringHandler.GetString("ErrOptionOutOfRange").Replace("%SCANFIELD%", optVal.ToString()).Replace("%FIELDNAME%", component.ComponentID);
                        _trace.LogException(msgOut, e);
                        return msgOut;
                    }
                    if (optVal == 0 || optVal == 1)
                    {

                    }
                    else
                    {
                        msgOut = _myStringHandler.GetString("ErrOptionOutOfRange").Replace("%SCANFIELD%", optVal.ToString()).Replace("%FIELDNAME%", component.ComponentID);
                        _trace.LogMsg(msgOut);
                        return msgOut;
                    }
                }
            }
            else if (component.ComponentType == ComponentType.EditText)
            {
                // A MaxNumberOfChars of 0 or less means no limit. With a limit of 5, "ABCDEF"
                // fails, while " ABCDE " passes because the length is measured after trimming.
                if ((component.MaxNumberOfChars) > 0 && component.MaxNumberOfChars < scanField.Trim().Length)
                {
                    msgOut = _myStringHandler.GetString("ErrTextTooLong").Replace("%SCANFIELD%", scanField).Replace("%FIELDNAME%", component.ComponentID);
                    string textLogOut = _myStringHandler.GetString("ErrTextTooLong").Replace("%SCANFIELD%", Form1.SanitizeString(scanField)).Replace("%FIELDNAME%", component.ComponentID);
                    _trace.LogMsg(textLogOut);
                    return msgOut;
                }
            }
            else if (component.ComponentType == ComponentType.OptionText)
            {
                int optVal = -1;
                try
                {
                    // The conversion is to a 16-bit value, so a number outside -32768 to 32767
                    // fails here and is reported as out of range.
                    optVal = System.Convert.ToInt16(scanField);
                }
                catch (Exception e)
                {
                    msgOut = _myStringHandler.GetString("ErrOptionOutOfRange").Replace("%SCANFIELD%", optVal.ToString()).Replace("%FIELDNAME%", component.ComponentID);
                    _trace.LogException(msgOut, e);
                    return msgOut;
                }
                if (optVal < 0 || optVal >= component.ComponentOptions.Count)
                {
                    msgOut = _myStringHandler.GetString("ErrOptionOutOfRange").Replace("%SCANFIELD%", optVal.ToString()).Replace("%FIELDNAME%", component.ComponentID);
                    _trace.LogMsg(msgOut);
                    return msgOut;
                }
            }
            _trace.LogMsg("Validated Barcode Component " + component.ComponentID + "  scanField: " + Form1.SanitizeString(scanField));
            return msgOut;
        }
    }
}
