/*
 * Startup and support routines for the main form. On load, the form configures the SVG parser and
 * picks the UI language, either from settings or from the thread's UI culture. It then sizes the
 * window, scans printers and builds the slide and queue controls. It binds the pending-job list
 * and starts the input and output handlers, with the input handler started only when a license is
 * found. Other routines create the program-data folders and check for firmware and software
 * updates from each responsive printer's status. They also map printer and robot error codes to
 * short localized texts and handle pending-job selection, removal and ID-barcode logins, which all
 * share _currentUser, _torlafenPrinters and _queueHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DevComponents.DotNetBar;

namespace QuaroTro
{
    public partial class Form1 : Office2007Form
    {
        /// <summary>
        /// Each folder is created only when it does not already exist, so repeat calls leave
        /// existing folders and their contents as they are.
        /// </summary>
        private void CreateApplicationFolders()
        {
            if (!Directory.Exists(_programDataPath + @"\Crashes"))
            {
                _trace.LogMsg("Creating Crash Directory at " + _programDataPath + @"\Crashes");
                Directory.CreateDirectory(_programDataPath + @"\Crashes");
            }
            if (!Directory.Exists(_programDataPath + @"\Updates"))
            {
                _trace.LogMsg("Creating Updates Directory at " + _programDataPath + @"\Updates");
                Directory.CreateDirectory(_programDataPath + @"\Updates");
            }

            // The template folders are located through TemplateHandler, not built from
            // _programDataPath like the crash, update and queue folders.
            string slideTemplateFolder = TemplateHandler.SlideTemplatePath;
            string cassetteTemplateFolder = TemplateHandler.CassetteTemplatePath;
            if (!Directory.Exists(slideTemplateFolder))
            {
                _trace.LogMsg("Creating Slide Template Directory at " + slideTemplateFolder);
                Directory.CreateDirectory(slideTemplateFolder);
                // Sample templates are unpacked only in the run that creates the template folder,
                // and only if the zip sits next to the executable. A missing zip leaves the new
                // folder empty, and later runs never unpack again while the folder exists, even if
                // it is emptied.
                if (File.Exists(Application.StartupPath + @"\SampleSlideTemplates.zip"))
                {
                    FastZip sampleTemplateZip = new FastZip();
                    sampleTemplateZip.ExtractZip(Application.StartupPath + @"\SampleSlideTemplates.zip", slideTemplateFolder, string.Empty);
                }
            }
            if (!Directory.Exists(cassetteTemplateFolder))
            {
                _trace.LogMsg("Creating Cassette Template Directory at " + cassetteTemplateFolder);
                Directory.CreateDirectory(cassetteTemplateFolder);
                if (File.Exists(Application.StartupPath + @"\SampleCassetteTemplates.zip"))
                {
                    FastZip sampleTemplateZip = new FastZip();
                    sampleTemplateZip.ExtractZip(Application.StartupPath + @"\SampleCassetteTemplates.zip", cassetteTemplateFolder, string.Empty);
                }
            }
            
            // Current, Completed and Pending all sit under Queue. Form1_Load later starts the
            // output handler on this same Queue\Current folder.
            string queuePath = _programDataPath + @"\Queue";
            if (!Directory.Exists(queuePath))
            {
                _trace.LogMsg("Creating Queue Directory at " + queuePath);
                Directory.CreateDirectory(queuePath);
            }
            string currentQueuePath = _programDataPath + @"\Queue\Current";
            if (!Directory.Exists(currentQueuePath))
            {
                _trace.LogMsg("Creating Current Queue Directory at " + currentQueuePath);
                Directory.CreateDirectory(currentQueuePath);
            }
            string completedQueuePath = _programDataPath + @"\Queue\Completed";
            if (!Directory.Exists(completedQueuePath))
            {
                _trace.LogMsg("Creating Completed Queue Directory at " + completedQueuePath);
                Directory.CreateDirectory(completedQueuePath);
            }
            string pendingQueuePath = _programDataPath + @"\Queue\Pending";
            if (!Directory.Exists(pendingQueuePath))
            {
                _trace.LogMsg("Creating Pending Queue Directory at " + pendingQueuePath);
                Directory.CreateDirectory(pendingQueuePath);
            }
        }

        /// <summary>
        /// Builds one command-line fragment per printer that answers GetStatus, asks the updater
        /// for firmware and then software availability, and shows a single prompt if either is
        /// available. If the user confirms, the updater is started. On a software update the form
        /// then closes, and the current executable path is handed over as launchExe.
        /// </summary>
        private void CheckForUpdate()
        {
            string cmdLine = "";
            string fwVersion = "";
            bool fwAvailable = false;
            // Printers whose GetStatus(3, ...) call returns false add nothing to cmdLine.
            // FWVersion must have at least four characters or Substring throws, and this loop runs
            // outside the try further down, so such an exception reaches the caller.
            foreach (TorlafenPrinter prn in _torlafenPrinters.Printers)
            {
                bool isCassette = false;
                bool hasAutoLoader = false;
                if (prn is CassettePrinter)
                {
                    isCassette = true;
                    // Cassette printers are queried through a new CassettePrinter built from the
                    // printer name, not through prn itself.
                    var testCasPrn = new CassettePrinter(prn.PrinterName);
                    if (testCasPrn.GetStatus(3, testCasPrn))
                    {
                        fwVersion = testCasPrn.FWVersion.Substring(0, 4);
                        // Example: for printer name P1 and FWVersion "1.23b", this appends
                        // -fwprinter"P1"  -fwver1.23 -fwcassetteTrue -fwrobotFalse, because bool
                        // values concatenate as True and False.
                        cmdLine += " -fwprinter\"" + prn.PrinterName + "\"" + "  -fwver" + fwVersion + " -fwcassette" + isCassette + " -fwrobot" + hasAutoLoader;
                        // With an autoloader, a second fragment for the same printer name is
                        // appended with the robot firmware's first four characters and
                        // -fwrobotTrue. One cassette printer can therefore contribute two entries.
                        if (testCasPrn.IsAutoLoaderAttached)
                        {
                            hasAutoLoader = true;
                            fwVersion = testCasPrn.RobotFirmware.Substring(0, 4);
                            cmdLine += " -fwprinter\"" + prn.PrinterName + "\"" + "  -fwver" + fwVersion + " -fwcassette" + isCassette + " -fwrobot" + hasAutoLoader;
                        }
                    }
                }
                else
                {
                    if (prn.GetStatus(3, prn))
                    {
                        fwVersion = prn.FWVersion.Substring(0, 4);
                        cmdLine += " -fwprinter\"" + prn.PrinterName + "\"" + "  -fwver" + fwVersion + " -fwcassette" + isCassette + " -fwrobot" + hasAutoLoader;
                    }
                }                
            }
            // With no responsive printers, cmdLine stays empty, the firmware check is skipped and
            // fwAvailable stays false. The software check below still runs, and StartUpdate then
            // receives an empty cmdLine.
            if (!String.IsNullOrEmpty(cmdLine))
            {
                _trace.LogMsg("Check for FW Update. CmdLine: " + cmdLine);
                _updater.FWUpdateAvailable(cmdLine, Application.StartupPath + @"\SWFWUpdater\SWFWUpdater.exe",
                    Properties.Settings1.Default.UpdateLocation, Application.ProductVersion, out fwAvailable);
                if (fwAvailable)
                {
                    _trace.LogMsg("FW Update IS available.");
                    fwAvailable = true;
                }
            }
            try
            {
                _trace.LogMsg("Check for SW Update");
                bool swAvailable = false;
                _updater.SWUpdateAvailable(Properties.Settings1.Default.Printer, Application.StartupPath + @"\SWFWUpdater\SWFWUpdater.exe",
                    Application.ProductVersion, Properties.Settings1.Default.UpdateLocation, out swAvailable);
                if (swAvailable)
                {
                    _trace.LogMsg("SW Update IS available.");
                }
                // One prompt covers both cases: the restart text is used when software is
                // available, the plain text for firmware only. The error dialog's TopMost is
                // lowered so the message box is not covered by it, and is raised again after the
                // prompt whether or not the user chose OK.
                if (swAvailable || fwAvailable)
                {
                    if (_errorDialog != null)
                        _errorDialog.TopMost = false;

                    string updateMSG = _myStringHandler.GetString("UpdateAvailMsgWithRestart");
                    if (!swAvailable)
                        updateMSG = _myStringHandler.GetString("UpdateAvailMsg");

                    DialogResult res = MessageBoxEx.Show(updateMSG, _myStringHandler.GetString("UpdateAvailTitle"),
                        MessageBoxButtons.OKCancel);
                    if (res == DialogResult.OK)
                    {
                        // For a firmware-only update launchExe stays empty when it is passed to
                        // StartUpdate.
                        string launchExe = "";
                        if (swAvailable)
                            launchExe = Application.ExecutablePath;

                        _updater.StartUpdate(Application.StartupPath + @"\SWFWUpdater\SWFWUpdater.exe",
                            Application.ProductVersion, cmdLine, Properties.Settings1.Default.UpdateLocation, launchExe);
                        // Close is requested only for a software update; the TopMost restore below
                        // still runs afterwards.
                        if (swAvailable)
                            Close();
                    }

                    if (_errorDialog != null)
                        _errorDialog.TopMost = true;
                }
            }
            catch (Exception e)
            {
                _trace.LogException("Getting update ", e);
                MessageBoxEx.Show(_myStringHandler.GetString("UpdateError"), _myStringHandler.GetString("UpdateError"));
            }
        }

        public void ErrorDlgOkPressed(Object sender, EventArgs e)
        {
        }

        public void ErrorDlgCancelPressed(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called after the login dialog and after an ID barcode scan. Settings stay reachable only
        /// for Admin users; every other user type disables the button.
        /// </summary>
        private void UpdateForNewUser()
        {
            _trace.LogMsg("## New user: " + _currentUser);
            buttonXUser.Text = _currentUser.UserName;
            if (_currentUser.UserType == UserType.Admin)
            {
                buttonXSettings.Enabled = true;
            }
            else
            {
                buttonXSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true only when the dialog ends with OK; on any other result _currentUser stays
        /// as it was. The output handler receives the new print code only if it already exists, so
        /// logging in before it is created does not throw.
        /// </summary>
        private bool ShowLogin()
        {
            var dlg = new FormLogIn();
            dlg.StartPosition = FormStartPosition.CenterScreen;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                _currentUser = dlg.CurrentUser;
                if (_outputHandler != null)
                {
                    _outputHandler.UserPrintCode = _currentUser.PrintCode;
                }
                UpdateForNewUser();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The steps run in a fixed order: client-mode visibility, parser setup, language, strings,
        /// window bounds, then printers, logs, scanner, controls, supplies, the pending-job
        /// binding, the license timer and the handlers. Any exception inside the try is logged as a
        /// printer-scan exception, and every step after the failing one is skipped, including the
        /// output handler start.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (Properties.Settings1.Default.ClientOnlyMode)
            {
                labelXClientStatusLabel.Visible = true;
                labelXStatus.Visible = false;
                panelExSupplyStatus.Visible = false;
            }
            buttonXLXPRNPrint.Visible = Properties.Settings1.Default.LabelPrintMode;

            // Start time for the load-duration log entry, which is measured before the input and
            // output handlers are started.
            DateTime then = DateTime.Now;

            //parser setup
            _parser = new SVGParser(ParserType.UI);
            _parser.UseTempFile = true;
            _parser.TemplateDelimiter = Properties.Settings1.Default.TemplateDelimiter;
            _parser.PrintMode = Properties.Settings1.Default.PrintMode;

            _trace.LogMsg("Form Loading");

            _trace.LogMsg("Setting Language to " + System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            // When the setting is UseLocaleLang, the two-letter ISO code of the current UI culture
            // picks the language. Any other setting value is cast straight to Languages.
            if(Properties.Settings1.Default.Language == (int)Languages.UseLocaleLang)
            {
                // Example: a UI culture of de-CH has the two-letter name de and selects German.
                // Codes not listed in this chain fall through to English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es")
                {
                    SetLanguage(Languages.Spanish);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
                {
                    SetLanguage(Languages.German);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr")
                {
                    SetLanguage(Languages.French);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "it")
                {
                    SetLanguage(Languages.Italian);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ja")
                {
                    SetLanguage(Languages.Japanese);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ko")
                {
                    SetLanguage(Languages.Korean);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "zh")
                {
                    // Chinese is split by the Windows three-letter name: CHS selects Simplified,
                    // and any other zh culture, such as zh-TW, selects Traditional.
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName == "CHS")
                        SetLanguage(Languages.ChineseSimp);
                    else
                        SetLanguage(Languages.ChineseTrad);

                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "nl")
                {
                    SetLanguage(Languages.Dutch);
                } 
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "sv")
                {
                    SetLanguage(Languages.Swedish);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fi")
                {
                    SetLanguage(Languages.Finnish);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "da")
                {
                    SetLanguage(Languages.Danish);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "no")
                {
                    SetLanguage(Languages.Norwegian);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "cs")
                {
                    SetLanguage(Languages.Czech);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "el")
                {
                    SetLanguage(Languages.Greek);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "pt")
                {
                    SetLanguage(Languages.Protuguese);
                }
                else
                {
                    SetLanguage(Languages.English);
                }
            }
            else
            {
                SetLanguage((Languages)Properties.Settings1.Default.Language);
            }

            // The tooltip info object is kept in a field and attached to the cassette panel.
            // UpdateStrings runs after SetLanguage so that texts come from the chosen language.
            _hopperTooltipInfo = new SuperTooltipInfo();
            superTooltipHopperStatus.SetSuperTooltip(panelExCassettes, _hopperTooltipInfo);
            UpdateStrings();

            //double buffering
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.DoubleBuffered = true;

            // Full screen covers the whole primary screen with no border. Otherwise the sizable
            // window fills the working area, which excludes the taskbar, and this overrides the
            // position set by CenterToScreen.
            if (Properties.Settings1.Default.FullScreen)
            {
                Bounds = Screen.PrimaryScreen.Bounds;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            }
            else
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                CenterToScreen();
                Bounds = Screen.PrimaryScreen.WorkingArea;
            }
            Focus();
            _trace.LogMsg("Focus");

            try
            {
                // Printers are scanned first, so that the printer combo and the later controls see
                // the current printer list.
                _torlafenPrinters.ScanForPrinters();

                ReloadPrinterCombo();
                ClearArchivedLogs();
                ConvertFromOldLogFormat();
                // The scanner handler's events are subscribed before StartScannerHandler, so scans
                // raised once it starts reach this form.
                if (Properties.Settings1.Default.UseScanner)
                {
                    _scannerHandler = ScannerHandler.Instance;
                    _scannerHandler.BarcodeScanned += scannerHandler_BarcodeScanned;
                    _scannerHandler.UnhandledJob += scannerHandler_UnhandledJob;
                    _scannerHandler.StartScannerHandler();
                }
                
                _trace.LogMsg(String.Format("Launch with Template: {0} and Printer: {1}", LaunchWithTemplate, LaunchTemplatePrinter));

                // The slide control is built for the printer given at launch, and the launch
                // template is set on it after construction.
                _ctrlSlide = new SlideControl(LaunchTemplatePrinter);
                _ctrlSlide.LaunchWithTemplate = LaunchWithTemplate;
                _ctrlSlide.Dock = DockStyle.Fill;
                _ctrlQueue = new QueueControl();
                _ctrlQueue.Dock = DockStyle.Fill;

                panelExSetupBtn.PerformClick();
                panelExRibbon.Visible = true;
                labelXRibbonsLeft.Visible = true;
                panelExSlides.Visible = true;
                labelXSlidesLeft.Visible = true;
                labelXStatus.Visible = true;
                UpdateSupplies(true);

                // Each pending job's DisplayString becomes the item Text and its JobID becomes the
                // item Name. The item-click and remove handlers find jobs by comparing this Name
                // with JobID.
                itemPanelPendingJobs.ItemSpacing = 5;
                itemPanelPendingJobs.ItemTemplateBindings.Clear();
                itemPanelPendingJobs.ItemTemplateBindings.Add(new BindingDef("Text", "DisplayString"));
                itemPanelPendingJobs.ItemTemplateBindings.Add(new BindingDef("Name", "JobID"));
                itemPanelPendingJobs.DataSource = _queueHandler.PendingJobs;

                panelExBackground.Controls.Add(_ctrlSlide);
                panelExBackground.Controls.Add(_ctrlQueue);

                timerCheckLicense.Enabled = true;
                TimeSpan timetook = DateTime.Now - then;
                _trace.LogMsg("Form Loaded in " + timetook);

                // The form's StartInputHandler runs before the license check, which then calls
                // StartInputHandler on _inputHandler.
                StartInputHandler();

                // The license result sets _currentLicenseState, the window title, the logo and
                // whether the input handler starts. Without a license the input handler is never
                // started here, but the output handler below is still started.
                if (LicenseManager.IsLicenseFound(Application.StartupPath))
                {
                    _currentLicenseState = true;
                    _inputHandler.StartInputHandler();
                    Text = Properties.Settings1.Default.OEMProProductName;
                    UpdateLogo(true);
                }
                else
                {
                    _currentLicenseState = false;
                    Text = Properties.Settings1.Default.OEMProductName;
                    _trace.LogMsg("Not Starting Input Handler");
                    UpdateLogo(false);
                }
                panelExLogo.Visible = true;

                // The path ends with a backslash and points at the Queue\Current folder that
                // CreateApplicationFolders creates.
                _outputHandler.StartOutputHandler(_programDataPath + @"\Queue\Current\");
            }
            catch (Exception ex)
            {
                _trace.LogException("Exception Scanning for printers.", ex);
            }
        }

        /// <summary>
        /// Removes SlideJobs.xml from Queue\Current only when it is larger than 200 bytes; a
        /// smaller file is left in place. The path is built from CommonApplicationData, CompanyName
        /// and ProductName rather than from _programDataPath. Failures are logged and not rethrown.
        /// </summary>
        private void DeleteOldCurrentJobs()
        {
            //Check file - is there a lone job
            try
            {
                string filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                  @"\" + Application.CompanyName + @"\" + Application.ProductName + @"\Queue\Current\SlideJobs.xml";
                if (File.Exists(filePath))
                {
                    var recordingFile = new FileInfo(filePath);
                    if (recordingFile.Length > 200)
                    {
                        _trace.LogError("Leftover current jobs detected. Kill these jobs.");
                        File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                _trace.LogException("Previous running jobs. ", ex);
            }
        }

        /// <summary>
        /// Renames legacy log-column keys in the LogString setting to their display names. Matches
        /// are collected first and applied after the loop, because changing a collection while
        /// enumerating it with foreach throws. New names are appended at the end, so
        /// ["LogDate","Foo"] becomes ["Foo","Date"]. The settings are saved only if at least one
        /// key was renamed.
        /// </summary>
        private void ConvertFromOldLogFormat()
        {
            List<string> plsRemove = new List<string>();
            List<string> plsAdd = new List<string>();
            foreach (string logitem in Properties.Settings1.Default.LogString)
            {
                if (logitem == "LogDate")
                {
                    plsRemove.Add("LogDate");
                    plsAdd.Add("Date");
                }
                if (logitem == "LogTime")
                {
                    plsRemove.Add("LogTime");
                    plsAdd.Add("Time");
                }
                if (logitem == "LogTemplateInfo")
                {
                    plsRemove.Add("LogTemplateInfo");
                    plsAdd.Add("Template Info");
                }
                if (logitem == "LogBarcodeOut")
                {
                    plsRemove.Add("LogBarcodeOut");
                    plsAdd.Add("Output Barcode");
                }
                if (logitem == "LogUserName")
                {
                    plsRemove.Add("LogUserName");
                    plsAdd.Add("User Name");
                }
                if (logitem == "LogUserID")
                {
                    plsRemove.Add("LogUserID");
                    plsAdd.Add("User ID");
                }
            }

            foreach (string s in plsRemove)
            {
                Properties.Settings1.Default.LogString.Remove(s);
            }
            foreach (string s in plsAdd)
            {
                Properties.Settings1.Default.LogString.Add(s);
            }
            if (plsAdd.Count > 0)
            {
                Properties.Settings1.Default.Save();
            }
        }

        /// <summary>
        /// Finds the pending job whose JobID equals the selected item's Name and switches to a
        /// slide or cassette printer according to the job data's start character. printerOk starts
        /// true, so data matching neither prefix, or an empty printer list, still loads the job
        /// without a printer switch. It ends false only when printers exist but none is of the
        /// needed type.
        /// </summary>
        private void itemPanelPendingJobs_ItemClick(object sender, EventArgs e)
        {
            if (itemPanelPendingJobs.SelectedItems.Count > 0)
            {
                string name = itemPanelPendingJobs.SelectedItems[0].Name;
                bool printerOk = true;

                foreach (PrintJob job in _queueHandler.PendingJobs)
                {
                    if (job.JobID == name)
                    {
                        if (job.JobData.StartsWith(Properties.Settings1.Default.TemplateIdentifierStartChar))
                        {
                            // Each printer of another type sets printerOk to false, and the first
                            // printer of the needed type sets it back to true and stops the loop.
                            foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
                            {
                                if (printer is SlidePrinter)
                                {
                                    slidePrinterClick();
                                    printerOk = true;
                                    break;
                                }
                                printerOk = false;
                            }
                        }
                        else if (job.JobData.StartsWith(Properties.Settings1.Default.CassetteIdentifierStartChar))
                        {
                            foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
                            {
                                if (printer is CassettePrinter)
                                {
                                    cassettePrinterClick();
                                    printerOk = true;
                                    break;
                                }
                                printerOk = false;
                            }
                        }
                        if (printerOk)
                        {
                            panelExSetupBtn.PerformClick();
                            _ctrlSlide.UpdateJobFromString(job.JobID, job.JobData, job.JobSource);
                        }
                        else
                        {
                            var err = new FormError { Message = "No valid printers for this Job", Title = "Error" };
                            err.ShowDialog();
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Builds a ButtonItem for every printer and queries each printer's status. Only cassette
        /// printers get a raised click, which calls button_PrinterClick with that button as sender
        /// and its Name set to the printer name. None of the buttons is added to a container, and
        /// with several cassette printers each one is clicked in list order.
        /// </summary>
        private void cassettePrinterClick()
        {
            foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
            {
                var buttonItem = new ButtonItem();
                buttonItem.Name = printer.PrinterName;
                buttonItem.ImagePosition = eImagePosition.Left;
                buttonItem.ItemAlignment = eItemAlignment.Far;
                buttonItem.Click += button_PrinterClick;
                buttonItem.AutoCheckOnClick = true;
                buttonItem.ColorTable = eButtonColor.Flat;
                printer.GetStatus(3, printer);
                buttonItem.HotForeColor = Color.Gray;

                if (printer is CassettePrinter)
                {
                    buttonItem.RaiseClick();
                }
            }
        }

        /// <summary>
        /// Works the same way as cassettePrinterClick, but raises the click for slide printers.
        /// </summary>
        private void slidePrinterClick()
        {
            foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
            {
                var buttonItem = new ButtonItem();
                buttonItem.Name = printer.PrinterName;
                buttonItem.ImagePosition = eImagePosition.Left;
                buttonItem.ItemAlignment = eItemAlignment.Far;
                buttonItem.Click += button_PrinterClick;
                buttonItem.AutoCheckOnClick = true;
                buttonItem.ColorTable = eButtonColor.Flat;
                printer.GetStatus(3, printer);
                buttonItem.HotForeColor = Color.Gray;

                if (printer is SlidePrinter)
                {
                    buttonItem.RaiseClick();
                }
            }
        }

        /// <summary>
        /// Shift alone, not Shift combined with another modifier, deletes all pending jobs.
        /// Otherwise the last selected item that matches a pending job is chosen. When the panel
        /// holds exactly one item, that item is deleted even if nothing is selected. An empty panel
        /// with no selection shows the prompt and deletes nothing.
        /// </summary>
        private void buttonXRemovePendingJob_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Shift)
            {
                _queueHandler.DeleteJobsInPending();
                return;
            }
            string name = "";
            foreach (ButtonItem item in itemPanelPendingJobs.SelectedItems)
            {
                foreach (PrintJob job in _queueHandler.PendingJobs)
                {
                    if (job.JobID == item.Name)
                    {
                        name = job.JobID;
                    }
                }
            }
            if (itemPanelPendingJobs.Items.Count == 1)
            {
                name = itemPanelPendingJobs.Items[0].Name;
            }
            else if (String.IsNullOrEmpty(name))
            {
                MessageBoxEx.Show("Select a Pending Job to delete");
            }
            if (!String.IsNullOrEmpty(name))
            {
                _queueHandler.DeleteJobInPending(name);
            }
        }

        /// <summary>
        /// Unhandled scanner jobs are only logged; nothing is passed on to the form's controls.
        /// </summary>
        private void scannerHandler_UnhandledJob(object sender, EventArgs<string> e)
        {
            _trace.LogMsg("Scanner had an unhandled job send it to the UI");
            _trace.LogMsg("Scanner String: " + e.Value);
        }

        /// <summary>
        /// A barcode containing #ID# is treated as a user login. Remove(0, 4) drops the first four
        /// characters, so the rest is the user code only when the marker starts the string. For
        /// example, #ID#1234 gives 1234. An unknown code is logged, and the current user stays
        /// unchanged.
        /// </summary>
        private void scannerHandler_BarcodeScanned(object sender, EventArgs<string> e)
        {
            if (e.Value.Contains("#ID#"))
            {
                string userCode = e.Value.Remove(0, 4);
                User newUser = _users.GetUser(userCode);
                if (newUser == null)
                {
                    _trace.LogError("Invalid User");
                    return;
                }
                _currentUser = newUser;
                if (_outputHandler != null)
                {
                    _outputHandler.UserPrintCode = _currentUser.PrintCode;
                }
                UpdateForNewUser();
            }
        }

        /// <summary>
        /// Maps a system error to its localized short text by comparing it against each value in
        /// turn. Jam and paper-out texts depend on whether the current printer is a cassette
        /// printer. An error not listed here returns an empty string, as does CassetteLost on a
        /// slide printer. CassetteStuckOnTiltTableError returns a literal English text instead of a
        /// string-table entry.
        /// </summary>
        private string GetErrorShortString(SPSystemErrors error)
        {
            string rtn = "";
            if (error == SPSystemErrors.PrinterError)
            {
                rtn = _myStringHandler.GetString("ErrHWPrintingShort");
            }

            else if (error == SPSystemErrors.HeadLifterError)
            {
                rtn = _myStringHandler.GetString("ErrHWHeadLifterShort");
            }

            else if (error == SPSystemErrors.RibbonPWMError)
            {
                rtn = _myStringHandler.GetString("ErrHWRibbonMotorShort");
            }

            else if (error == SPSystemErrors.HeadLoadingError)
            {
                rtn = _myStringHandler.GetString("ErrHWHeadLoadingShort");
            }

            else if (error == SPSystemErrors.RibbonAdvanceError)
            {
                rtn = _myStringHandler.GetString("ErrHWRibbonAdvanceShort");
            }

            else if (error == SPSystemErrors.PaperJamError)
            {
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    rtn = _myStringHandler.GetString("ErrHWCassetteJamCasShort");
                }
                else
                {
                    rtn = _myStringHandler.GetString("ErrHWSlideJamShort");
                }
            }

            else if (error == SPSystemErrors.InvalidCartridge)
            {
                rtn = _myStringHandler.GetString("ErrHWInvalidSlideShort");
            }

            else if (error == SPSystemErrors.InvalidRibbon)
            {
                rtn = _myStringHandler.GetString("ErrHWInvalidRibbonShort");
            }

            else if (error == SPSystemErrors.RibbonOut)
            {
                rtn = _myStringHandler.GetString("ErrHWRibbonEmptyShort");
            }

            else if (error == SPSystemErrors.RibbonBreak)
            {
                rtn = _myStringHandler.GetString("ErrHWRibbonBreakShort");
            }

            else if (error == SPSystemErrors.ModelNumber)
            {
                rtn = _myStringHandler.GetString("ErrHWModelNumberShort");
            }

            else if (error == SPSystemErrors.OutputFull)
            {
                rtn = _myStringHandler.GetString("ErrHWOutputFullShort");
            }

            else if (error == SPSystemErrors.SlideCartridgeContact)
            {
                rtn = _myStringHandler.GetString("ErrSlideCartridgeContactShort");
            }

            else if (error == SPSystemErrors.RibbonSupplyContact)
            {
                rtn = _myStringHandler.GetString("ErrRibbonSupplyContactShort");
            }

            else if (error == SPSystemErrors.PaperOut)
            {
                // On a cassette printer, the status of _cassettePrinter is queried before its
                // autoloader flag is read. With an autoloader attached, paper-out yields an empty
                // string.
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    _cassettePrinter.GetStatus(3, _cassettePrinter);
                    if (!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        rtn = _myStringHandler.GetString("ErrPaperOutCasShort");
                    }
                }
                else
                {
                    rtn = _myStringHandler.GetString("ErrHWSlideEmptyShort");
                }
            }
            else if (error == SPSystemErrors.CassetteLost)
            {
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    rtn = _myStringHandler.GetString("CasRobotCassetteLostShortError");
                }
            }
            else if (error == SPSystemErrors.RibbonJamError)
            {
                rtn = _myStringHandler.GetString("ErrHWRibbonJamShort");
            }

            else if (error == SPSystemErrors.UnknownError)
            {
                rtn = _myStringHandler.GetString("ErrHWUnknownPrintingShort");
            }
            else if (error == SPSystemErrors.TiltTableMovementError)
            {
                rtn = _myStringHandler.GetString("ErrTiltTableCasShort");
            }
            else if (error == SPSystemErrors.DoorMovementError)
            {
                rtn = _myStringHandler.GetString("ErrDoorMovementCasShort");
            }
            else if (error == SPSystemErrors.CassetteStuckOnTiltTableError)
            {
                rtn = "Error: Ejecting Cassette";
            }

            return rtn;
        }

        /// <summary>
        /// Returns at the first matching robot error. HopperTypeNotInstalled and HopperError share
        /// the same localized text. Unlisted errors return the literal Unknown Error, whereas the
        /// system-error map returns an empty string for unlisted errors.
        /// </summary>
        private string GetRobotErrorShortString(RobotErrors error)
        {
            if (error == RobotErrors.ArmFlipper)
            {
                return _myStringHandler.GetString("CasRobotFlipperShortError");
            }
            if (error == RobotErrors.ArmSwingError)
            {
                return _myStringHandler.GetString("CasRobotArmSwingShortError");
            }
            if (error == RobotErrors.ArmVerticalMovement)
            {
                return _myStringHandler.GetString("CasRobotArmVertShortError");
            }
            if (error == RobotErrors.CassetteLost)
            {
                return _myStringHandler.GetString("CasRobotCassetteLostShortError");
            }
            if (error == RobotErrors.DroppedCassette)
            {
                return _myStringHandler.GetString("CasRobotDroppedCassetteShortError");
            }
            if (error == RobotErrors.HopperOut)
            {
                return _myStringHandler.GetString("CasRobotHopperOutShortError");
            }
            if (error == RobotErrors.HopperTypeNotInstalled)
            {
                return _myStringHandler.GetString("CasRobotHopperMissingShortError");
            }
            if (error == RobotErrors.PickError)
            {
                return _myStringHandler.GetString("CasRobotPickShortError");
            }
            if (error == RobotErrors.CassetteUnknown)
            {
                return _myStringHandler.GetString("CasRobotCassetteUnknownShortError");
            }
            if (error == RobotErrors.CassetteMismatch)
            {
                return _myStringHandler.GetString("CasRobotCassetteMismatchShortError");
            }
            if (error == RobotErrors.HopperError)
            {
                return _myStringHandler.GetString("CasRobotHopperMissingShortError");
            }
            if (error == RobotErrors.ArmStall)
            {
                return _myStringHandler.GetString("CasRobotArmStallShortError");
            }
            if (error == RobotErrors.CoverOpen)
            {
                return _myStringHandler.GetString("CasRobotCoverOpenShortError");
            }
            return "Unknown Error";
        }
    }
}
