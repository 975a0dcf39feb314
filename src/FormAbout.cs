/*
 * The About dialog shows product, version and OEM contact text, and lets the user open OEM web
 * pages, write a support report or check for updates. The constructor takes the shared singleton
 * services and recolors the designer's controls from the OEM settings. On Load, the title, version
 * and contact texts are filled from the string handler and settings. The update check builds a
 * firmware command line from every printer that answers a status query, asks the updater about
 * firmware and then software, and on confirmation starts the updater, closing the form only when
 * software is being updated.
 */
using System;
using System.Windows.Forms;

namespace QuaroTro
{
    public partial class FormAbout : Form
    {
        /// <summary>
        /// Taken once from the singletons' Instance properties in the constructor and never
        /// replaced, so every handler shares the same service objects.
        /// </summary>
        private readonly StringHandlerST _myStringHandler;
        private readonly TracerST _trace;
        private readonly TorlafenSupportReportST _supportReport;
        private readonly ClassUpdaterST _updater;
        private readonly TorlafenPrinters _torlafenPrinters;
        /// <summary>
        /// Starts false and is set true only in the update handler, just before Close, when a
        /// software update has been launched.
        /// </summary>
        public bool CloseAppOnClose;

        public FormAbout()
        {
            _myStringHandler = StringHandlerST.Instance;
            _trace = TracerST.Instance;
            _updater = ClassUpdaterST.Instance;
            _supportReport = TorlafenSupportReportST.Instance;
            _torlafenPrinters = TorlafenPrinters.Instance;

            CloseAppOnClose = false;

            // The controls are created here, so this call must come before UpdateBackgroundColor,
            // which writes to their styles and would find null fields if run first.
            InitializeComponent();

            UpdateBackgroundColor();
        }

        /// <summary>
        /// Replaces the designer's fixed colors with OEM settings. The header gets the same color
        /// for both gradient stops, so it shows as one flat band matching the background panel's
        /// border, while the background fill runs from the top color to the bottom color.
        /// </summary>
        private void UpdateBackgroundColor()
        {
            panelEx4.Style.BackColor1.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelEx4.Style.BackColor2.Color = Properties.Settings1.Default.OEMBackgroundColor;

            panelExBackground.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelExBackground.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            panelExBackground.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            buttonXClose.TextColor = Properties.Settings1.Default.OEMStatusText;
            buttonXSupport.ForeColor = Properties.Settings1.Default.OEMDataPanelText;

            labelXApplicationVersion.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            labelX1.ForeColor = Properties.Settings1.Default.OEMDataPanelText;

            labelXTitle.ForeColor = Properties.Settings1.Default.OEMStatusText;
            buttonXInfo.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            
        }



        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Sets the title and button captions first; the version and contact labels are filled
            // after it.
            UpdateStrings();
            
            // %VER% is replaced with the assembly's product version. The appended <br/> is the
            // same line-break markup that the designer's label text uses.
            labelXApplicationVersion.Text = _myStringHandler.GetString("ApplicationVersion").Replace("%VER%", Application.ProductVersion);
            labelXApplicationVersion.Text += "<br/>Language: " + _myStringHandler.GetString("Language");
                

            // The designer's placeholder contact text is fully replaced by the OEM info setting.
            labelX1.Text = Properties.Settings1.Default.OEMInfo;
        }

        private void UpdateStrings()
        {
            // The title uses the pro product name when LicenseManager reports a license in the
            // startup folder, and the standard product name otherwise.
            if (LicenseManager.IsLicenseFound(Application.StartupPath))
            {    
                labelXTitle.Text = _myStringHandler.GetString("AboutApp").Replace("%APP%", Properties.Settings1.Default.OEMProProductName);
            }
            else
            {
                labelXTitle.Text = _myStringHandler.GetString("AboutApp").Replace("%APP%", Properties.Settings1.Default.OEMProductName);
            }

            buttonXSupport.Text = _myStringHandler.GetString("Support");
            buttonXCheckForUpdates.Text = _myStringHandler.GetString("CheckForUpdates");
            buttonXInfo.Text = _myStringHandler.GetString("ProductInfo");
        }

        private void buttonXInfo_Click(object sender, EventArgs e)
        {
            // Process.Start hands the configured string to the shell, which opens it with its
            // default handler.
            System.Diagnostics.Process.Start(Properties.Settings1.Default.OEMWebSiteInfo);
        }

        private void buttonXContactSupport_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings1.Default.OEMWebSiteSupport);
        }

        private void buttonXGenerateReport_Click(object sender, EventArgs e)
        {
            // The report path is the desktop plus "<ProductName>_MMddyyyy_HHmmss", with no
            // extension added here. "HH" is the 24-hour clock.
            string destination = (Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + Application.ProductName + "_" + DateTime.Now.ToString("MMddyyyy_HHmmss"));

            _trace.LogMsg("Generating Tech Support Report");
            string reportErrMsg = "";

            // GenerateReport reports success through its return value and gives the reason for a
            // failure through reportErrMsg, which is shown in place of %ERR%, or as empty text
            // when it is null.
            if (_supportReport.GenerateReport(destination, "User Generated Report", out reportErrMsg))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(_myStringHandler.GetString("CreatedReport").Replace("%LOC%", destination));
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(_myStringHandler.GetString("ErrorCreatingReport").Replace("%ERR%", reportErrMsg ?? ""));
            }
        }

        private void buttonXClose_Click(object sender, EventArgs e)
        {
            Close();
        }



        private void buttonXCheckForUpdates_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset at two points: before the result dialogs are shown, and in
            // the catch block.
            Cursor = Cursors.WaitCursor;

            _trace.LogMsg("Check for Updates. Check location: " + Properties.Settings1.Default.UpdateLocation);
            string version = "";
            string CmdLine = "";
            bool bFWUpdate = false;


            // Each printer that answers GetStatus(3, …) adds one segment. For a non-cassette
            // printer "P" with firmware "1.23.45", the segment is  -fwprinter"P"  -fwver1.23
            // -fwcassetteFalse -fwrobotFalse; the flags become True/False when concatenated.
            // Substring(0, 4) needs at least four characters, and this loop runs outside the try.
            foreach (TorlafenPrinter printer in _torlafenPrinters.Printers)
            {
                var bHasCassette = false;
                var bHasAutoLoader = false;
                

                // Cassette printers are queried through a new CassettePrinter built from the name,
                // not through the listed object. The -fwcassette flag is True in every segment
                // this branch adds.
                if (printer is CassettePrinter)
                {
                    bHasCassette = true;
                    var cassettePrinter = new CassettePrinter(printer.PrinterName);

                    if (cassettePrinter.GetStatus(3, cassettePrinter))
                    {
                        version = cassettePrinter.FWVersion.Substring(0, 4);
                        CmdLine += " -fwprinter\"" +
                                   printer.PrinterName
                        + "\"  -fwver" +
                                   version +
                                   " -fwcassette" +
                                   bHasCassette +
                                   " -fwrobot" +
                                   bHasAutoLoader;

                        // When an autoloader is attached, the same printer is listed a second
                        // time, with the robot firmware and -fwrobotTrue.
                        if (cassettePrinter.IsAutoLoaderAttached)
                        {
                            bHasAutoLoader = true;

                            version = cassettePrinter.RobotFirmware.Substring(0, 4);
                            CmdLine += " -fwprinter\"" +
                                       printer.PrinterName
                                       + "\"  -fwver" +
                                       version +
                                       " -fwcassette" +
                                       bHasCassette +
                                       " -fwrobot" +
                                       bHasAutoLoader;
                        }
                    }
                }
                else
                {

                    // For other printers, both flags stay false, so their segment always ends
                    // -fwcassetteFalse -fwrobotFalse.
                    if (printer.GetStatus(3, printer))
                    {

                        version = printer.FWVersion.Substring(0, 4);
                        CmdLine += " -fwprinter\"" +
                                   printer.PrinterName
                        + "\"  -fwver" +
                                   version +
                                   " -fwcassette" +
                                   bHasCassette +
                                   " -fwrobot" +
                                   bHasAutoLoader;
                    }
                }
            
            }


            // The firmware check runs only if at least one printer added a segment; otherwise
            // bFWUpdate stays false.
            if ( !String.IsNullOrEmpty(CmdLine) )
            {
                _trace.LogMsg("Check for FW Update. CmdLine: " + CmdLine);

                _updater.FWUpdateAvailable(CmdLine, Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe", Properties.Settings1.Default.UpdateLocation, Application.ProductVersion, out bFWUpdate);

                
                if (bFWUpdate)
                {
                    _trace.LogMsg("FW Update IS available.");
                    bFWUpdate = true;
                }
            }

            
            // check SW version
            try
            {
                
                _trace.LogMsg("Check for SW Update. Current Version = " + Application.ProductVersion.ToString());

                bool update = false;
                // The software check runs whether or not firmware was checked or found.
                _updater.SWUpdateAvailable(Properties.Settings1.Default.Printer, Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe", Application.ProductVersion,
                                    Properties.Settings1.Default.UpdateLocation, out update);
                

                if (update)
                {
                    _trace.LogMsg("SW Update IS available.");
                }

                Cursor = Cursors.Default;

                // A software update shows the message that mentions a restart. A firmware-only
                // update shows the plain message.
                if (update || bFWUpdate)
                {
                    var updateAvailableMsg = _myStringHandler.GetString("UpdateAvailMsgWithRestart");
                    if (!update)
                    {
                        updateAvailableMsg = _myStringHandler.GetString("UpdateAvailMsg");
                    }

                    var result = DevComponents.DotNetBar.MessageBoxEx.Show(updateAvailableMsg, _myStringHandler.GetString("UpdateAvailTitle"),
                        MessageBoxButtons.OKCancel);
                    if (result == DialogResult.OK)
                    {
                        // The application path is passed only for a software update; for firmware
                        // only it stays empty. CmdLine is passed as built, and may be empty.
                        string sStartApp = "";
                        if (update)
                        {
                            sStartApp = Application.ExecutablePath;
                        }
                        _updater.StartUpdate(Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe",
                                                Application.ProductVersion, CmdLine, Properties.Settings1.Default.UpdateLocation, sStartApp);
                        // Only a software update marks CloseAppOnClose and closes the dialog.
                        // After a firmware-only update the form stays open.
                        if (update)
                        {
                            CloseAppOnClose = true;
                            Close();
                        }
                    }
                }
                else
                {
                    // The same string is used for both the message text and the caption.
                    DevComponents.DotNetBar.MessageBoxEx.Show(_myStringHandler.GetString("UpdateAlreadyUpToDate"), _myStringHandler.GetString("UpdateAlreadyUpToDate"));
                }
            
            }
            catch (Exception ex)
            {
                _trace.LogException("Getting update ", ex);
                Cursor = Cursors.Default;
                DevComponents.DotNetBar.MessageBoxEx.Show(_myStringHandler.GetString("UpdateError"), _myStringHandler.GetString("UpdateError"));
            }
        }
    }
}
