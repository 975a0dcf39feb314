/*
 * Maps printer and cassette-robot error codes to a localized message and the manifest resource
 * name of an illustrative picture, and keeps the ribbon-level panel in step with the current
 * printer's status. GetErrorMessagePicture and GetRobotErrorMessagePicture return the text and
 * hand the picture name back through a ref parameter, so callers keep their prior value when no
 * branch matches. UpdateRibbon caches the last ribbon count and model and calls GetImageForLevel
 * only when these change. The rest are form event handlers: info dialogs built from the barcode
 * parser and printer status, on-screen key buttons, and shutdown that stops input and timers
 * before clearing queued jobs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using ICSharpCode.SharpZipLib.Zip;
using BarcodeModule;
using SvgComponents;



namespace QuaroTro
{
    public partial class Form1 : Office2007Form
    {

#region private methods

        /// <summary>
        /// Returns the localized text for a printer error and sets imageString to the embedded
        /// picture to show; the branch depends on whether the current printer is a CassettePrinter
        /// and, for several errors, whether its autoloader is attached. If no text applies, the
        /// result is "" and imageString is left unchanged. That happens for errors not listed, for
        /// autoloader-only errors on non-cassette printers, and for several cassette errors while
        /// the autoloader is attached. showWindow is only ever cleared here, never set to true, so
        /// the caller's value stands unless a setting suppresses the window.
        /// </summary>
        private string GetErrorMessagePicture(SPSystemErrors error, ref string imageString, ref bool showWindow)
        {
            string message = "";
            // Starts true and becomes false for any printer that is not a CassettePrinter; every
            // later branch reads this flag instead of testing the type again.
            bool cassette = true;

            // Refreshes the extended status on _cassettePrinter before IsAutoLoaderAttached is
            // read in the branches below.
            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                _cassettePrinter.GetStatus(SPECTRAPRO_INFORMATION_LEVEL.Level1Extended, _cassettePrinter);
            else
                cassette = false;

            if(error == SPSystemErrors.PrinterError)
            {   
	            if(cassette)
                {
                    message += _myStringHandler.GetString("ErrHWPrintingCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
	            }
	            else
                {
                    message += _myStringHandler.GetString("ErrHWPrinting");
                    imageString = "QuaroTro.Resources.Errors.ErrorPrinting.png";
	            }
            }
            else if(error == SPSystemErrors.HeadLifterError)
            {
                if(cassette)
                {
                    // With the autoloader attached no text is produced, so the caller gets "" and
                    // its own imageString.
                    if(!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrHWHeadLifterCas");
                        imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                    }
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWHeadLifter");
                    imageString = "QuaroTro.Resources.Errors.PressSlideButton.png";
                }
            }
            else if(error == SPSystemErrors.RibbonPWMError)
            {
                if (cassette)
                {
                    if (!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrHWRibbonMotorCas");
                        imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                    }
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWRibbonMotor");
                    imageString = "QuaroTro.Resources.Errors.PressPower.png";
                }
            }
            else if (error == SPSystemErrors.HeadLoadingError)
            {
                if (cassette)
                {
                    message += _myStringHandler.GetString("ErrHWHeadLoadingCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWHeadLoading");
                    imageString = "QuaroTro.Resources.Errors.PressPower.png";
                }
            }
            else if (error == SPSystemErrors.RibbonAdvanceError)
            {
                if (cassette)
                {
                    message += _myStringHandler.GetString("ErrHWRibbonAdvanceCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWRibbonAdvance");
                    imageString = "QuaroTro.Resources.Errors.PressSlideButton.png";
                }
            }
            else if (error == SPSystemErrors.PaperJamError)
            {
                if (cassette)
                {
                    message += _myStringHandler.GetString("ErrHWCassetteJamCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWSlideJam");
                    imageString = "QuaroTro.Resources.Errors.PressPower.png";
                }
            }
            else if (error == SPSystemErrors.InvalidCartridge)
            {
                    // Same text and picture whether or not the printer is a cassette printer.
                    message += _myStringHandler.GetString("ErrHWInvalidSlide");
                    imageString = "QuaroTro.Resources.Errors.ChangeCartridgeNew.png";
            }
            else if (error == SPSystemErrors.InvalidRibbon)
            {
	            // The text is shared by both printer kinds; only the picture differs.
	            message += _myStringHandler.GetString("ErrHWInvalidRibbon");
	            if(cassette)
	            {
                    imageString = "QuaroTro.Resources.Errors.Cassette.ChangeRibbon.png";
	            }
	            else
	            {
                    imageString = "QuaroTro.Resources.Errors.InstallRibbonNEW.png";
	            }
            }
            else if (error == SPSystemErrors.RibbonOut)
            {
                if (cassette)
                {
                    message += _myStringHandler.GetString("ErrHWRibbonEmptyCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.ChangeRibbon.png";
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWRibbonEmpty");
                    imageString = "QuaroTro.Resources.Errors.InstallRibbonNEW.png";
                }
            }
            else if (error == SPSystemErrors.RibbonBreak)
            {
                if (cassette)
                {
                    message += _myStringHandler.GetString("ErrHWRibbonBreakCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.ChangeRibbon.png";
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWRibbonBreak");
                    imageString = "QuaroTro.Resources.Errors.InstallRibbonNEW.png";
                }
            }
            else if (error == SPSystemErrors.ModelNumber)
            {
                message += _myStringHandler.GetString("ErrHWModelNumber");
                if (cassette)
                {
                    imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                }
                else
                {
                    imageString = "QuaroTro.Resources.Errors.PressPower.png";
                }
            }
            else if(error == SPSystemErrors.OutputFull)
            {
	            // For a cassette printer, the ShowCassetteOutputFull setting can suppress the
	            // window even when a message is still returned. Example: setting false, no
	            // autoloader gives the "ErrHWOutputFullCas" text with showWindow false.
	            if(cassette)                
	            {
	                if(!Properties.Settings1.Default.ShowCassetteOutputFull)
	                    showWindow = false;
	                if(!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrHWOutputFullCas");
                        imageString = "QuaroTro.Resources.Errors.Cassette.RemoveCassette.png";
	                }
	            }
	            else
	            {
		            message += _myStringHandler.GetString("ErrHWOutputFull");
		            imageString = "QuaroTro.Resources.Errors.SlidesFull.png";
	            }
            }
            else if(error == SPSystemErrors.SlideCartridgeContact)
            {
                message += _myStringHandler.GetString("ErrSlideCartridgeContact");
                // An empty picture name is returned deliberately, so the caller gets text with no
                // picture.
                imageString = "";
            }
            else if(error == SPSystemErrors.RibbonSupplyContact)
            {
                message += _myStringHandler.GetString("ErrRibbonSupplyContact");
                imageString = "QuaroTro.Resources.Errors.Copper.png";
            }
            else if(error == SPSystemErrors.PaperOut)
            {
                if (cassette)
                {
                    // Mirrors the OutputFull case: the ShowCassettePaperOut setting decides
                    // whether the window is shown, independently of whether text is produced.
                    if (!Properties.Settings1.Default.ShowCassettePaperOut)
                        showWindow = false;
                    if (!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrPaperOutCas");
                        imageString = "QuaroTro.Resources.Errors.Cassette.LoadCassette.png";
                    }
                }
                else
                {
                    message += _myStringHandler.GetString("ErrHWSlideEmpty");
                    imageString = "QuaroTro.Resources.Errors.ChangeCartridgeNew.png";
                }
            }
            else if (error == SPSystemErrors.CassetteLost)
            {
                // Reported only for a cassette printer with the autoloader attached. Plain
                // assignment gives the same result as += here, because message is still empty.
                if (cassette && _cassettePrinter.IsAutoLoaderAttached)
                {
                    message = _myStringHandler.GetString("CasCassetteLost");
                    imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.RoboticsCover.png";
                }
            }
            else if (error == SPSystemErrors.RibbonJamError)
            {
                if (cassette)
                {
                    message += _myStringHandler.GetString("ErrRibbonJamCas");
                    imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                }
                else
                {
                    message += _myStringHandler.GetString("ErrRibbonJam");
                    imageString = "QuaroTro.Resources.Errors.PressPower.png";
                }
            }
            else if (error == SPSystemErrors.UnknownError)
            {
	            // Cassette printer with no autoloader: generic text and no picture. With the
	            // autoloader attached, nothing is returned.
	            if(cassette)
	            {
	                if(!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrUnknown");
                        imageString = "";
	                }
	            }
	            else
                {
                    message += _myStringHandler.GetString("ErrUnknown");
                    imageString = "QuaroTro.Resources.Errors.ErrorPrinting.png";
	            }
            }
            else if (error == SPSystemErrors.TiltTableMovementError)
            {
                // Only cassette printers without an autoloader produce text. Every other case,
                // including all non-cassette printers, returns "".
                if (cassette)
                {
                    if (!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrTiltTableCas");
                        imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                    }
                }
            }
            else if (error == SPSystemErrors.DoorMovementError)
            {
                if (cassette)
                {
                    if (!_cassettePrinter.IsAutoLoaderAttached)
                    {
                        message += _myStringHandler.GetString("ErrDoorMovementCas");
                        imageString = "QuaroTro.Resources.Errors.Cassette.PushCassette.png";
                    }
                }
            }
            else if (error == SPSystemErrors.CassetteStuckOnTiltTableError)
            {
                // The reverse of the cases above: this text appears only when the autoloader is
                // attached.
                if (cassette && _cassettePrinter.IsAutoLoaderAttached)
                {
                    message += _myStringHandler.GetString("CasCassetteStuck");
                    imageString = "QuaroTro.Resources.Errors.Cassette.RemoveCassette.png";
                }
            }

            return message;
        }
        /// <summary>
        /// Maps an autoloader robot error to localized text and a picture name. Unlike the printer
        /// version, it does not query the printer or touch showWindow. An error not listed returns
        /// "" and leaves imageString unchanged.
        /// </summary>
        private string GetRobotErrorMessagePicture(RobotErrors error, ref string imageString)
        {
	        string message = "";

            if (error == RobotErrors.ArmFlipper)
            {
                message += _myStringHandler.GetString("CasRobotFlipperError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.ArmSwingError)
            {
                message += _myStringHandler.GetString("CasRobotArmSwingError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.ArmVerticalMovement)
            {
                message += _myStringHandler.GetString("CasRobotArmVertError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.CassetteLost)
            {
                message += _myStringHandler.GetString("CasRobotCassetteLostError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.DroppedCassette)
            {
                message += _myStringHandler.GetString("CasRobotDroppedCassetteError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PickError.png";
            }
            else if (error == RobotErrors.HopperOut)
            {
                message += _myStringHandler.GetString("CasRobotHopperOutError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.LoadCassette.png";
            }
            else if (error == RobotErrors.HopperTypeNotInstalled)
            {
                message += _myStringHandler.GetString("CasRobotHopperTypeError");
                // No picture is set for this error or for Unknown; the caller receives an empty
                // name.
                imageString = "";
            }
            else if (error == RobotErrors.HopperUnavailable)
            {
                message += _myStringHandler.GetString("CasRobotHopperMissingError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.InstallHopper.png";
            }
            else if (error == RobotErrors.PickError)
            {
                message += _myStringHandler.GetString("CasRobotPickError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PickError.png";
            }
            else if (error == RobotErrors.ArmStall)
            {
                message += _myStringHandler.GetString("CasRobotArmStallError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.CassetteUnknown)
            {
                message += _myStringHandler.GetString("CasRobotCassetteUnknownError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.CassetteMismatch)
            {
                message += _myStringHandler.GetString("CasRobotCassetteMismatchError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.PressCheck.png";
            }
            else if (error == RobotErrors.CoverOpen)
            {
                message += _myStringHandler.GetString("CasRobotCoverOpenError");
                imageString = "QuaroTro.Resources.Errors.CassetteAutoloaderErrors.RoboticsCover.png";
            }
            else if (error == RobotErrors.Unknown)
            {
                message += _myStringHandler.GetString("ErrUnknown");
                imageString = "";
            }
            return message;

        }

        private void buttonXClose_Click(Object sender, EventArgs e)
        {
            this.Close();
        }
        private void buttonXMinimize_Click(Object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Shows the parser's input (true) and output (false) barcode formats for index 0 in a
        /// DotNetBar message box, which renders the &lt;b&gt; and &lt;br/&gt; markup. Any exception
        /// from the parser propagates out of this handler.
        /// </summary>
        private void buttonXInfo_Click(object sender, EventArgs e)
        {
            string barInfo = _parser.GetBarcodeFormat(true, 0);
            string barOut = _parser.GetBarcodeFormat(false, 0);
            string message = "<b>" + _myStringHandler.GetString("BarcodeFormats") + "</b><br/>";
            message += "<b>" + _myStringHandler.GetString("Input") + ": </b>" + barInfo + "<br/>";
            message += "<b>" + _myStringHandler.GetString("Output") + ": </b>" + barOut + "<br/>";
            MessageBoxEx.Show(message);
        }

        private void panelExDel_Click(object sender, EventArgs e)
        {
            // SendKeys delivers to whichever control has focus, so these panels act as on-screen
            // keys for the active input field. "{DEL}" is the SendKeys code for the Delete key.
            SendKeys.Send("{DEL}");
        }

        private void panelExSpace_Click(object sender, EventArgs e)
        {
            SendKeys.Send(" ");
        }
        /// <summary>
        /// Shutdown runs in order: stop the input handler, stop the two timers, then clear any
        /// queued jobs. Timers are stopped before the queue is cleared, so their tick handlers
        /// cannot run against a queue that is being emptied.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
           _trace.LogMsg("QuaroTro Closing");

            _inputHandler.StopInputHandler();

            // Timer failures are logged and swallowed so that queued jobs are still cleared and
            // the closing message is still logged.
            try
            {
                if (timerMonitorStatus.Enabled)
                {
                    _trace.LogMsg("Stopping timerMonitorStatus");
                    timerMonitorStatus.Stop();
                }
                if (timerCheckLicense.Enabled)
                {
                    _trace.LogMsg("Stopping timerCheckLicense");
                    timerCheckLicense.Stop();
                }
            }
            catch (Exception ex)
            {
                _trace.LogException("Stopping Timers ", ex);
            }
            
	        // Queue clearing is skipped when no jobs are queued.
	        if(_queueHandler.QueuedJobs.Count > 0)
	        {
		        _queueHandler.ClearCurrentJobsAtExit();
	        }
            _trace.LogMsg("QuaroTro Closed");
        }

        /// <summary>
        /// Comparison for Array.Sort that orders newest first: the arguments are swapped (f2 before
        /// f1), so a later LastWriteTime sorts earlier.
        /// </summary>
        private static int CompareFileByDate(System.IO.FileSystemInfo f1, System.IO.FileSystemInfo f2)
        {
            return DateTime.Compare(f2.LastWriteTime, f1.LastWriteTime);
        }
        /// <summary>
        /// Keeps the newest MaxArchiveLogFiles zip archives in _programDataPath and deletes the
        /// rest. Example: limit 5 with 8 zips; after the newest-first sort, indices 5 to 7 are
        /// deleted, which are the three oldest. With 5 or fewer zips nothing is deleted. A failed
        /// deletion is logged, and the loop stops at that file.
        /// </summary>
        private void ClearArchivedLogs()
        {
            _trace.LogMsg("ClearArchivedLogs from " + _programDataPath);
            DirectoryInfo di = new DirectoryInfo(_programDataPath);
            // The "*.zip" pattern also matches directories with that suffix; the FileInfo cast
            // below assumes every entry is a file.
            FileSystemInfo[] fsi = di.GetFileSystemInfos("*.zip");
            try
            {
	            // Strictly greater than, so exactly MaxArchiveLogFiles archives are kept
	            // untouched.
	            if (fsi.Length > Properties.Settings1.Default.MaxArchiveLogFiles)
	            {
		            //Sort by date
		            Array.Sort(fsi, CompareFileByDate);
 		
                    // delete ZIPS over the default now
		            for(int i = Properties.Settings1.Default.MaxArchiveLogFiles; i < fsi.Length; i++)
		            {
			            FileInfo fi = (FileInfo)fsi[i];
			            _trace.LogMsg("Attempting to delete " + fi.FullName);
			            File.Delete(fi.FullName);
		            }
	            }
	            else
	            {
		            _trace.LogMsg("ArchivedLogs less than " + Properties.Settings1.Default.MaxArchiveLogFiles.ToString() + " don't delete any");
	            }
            }
            catch(Exception ex)
            {
	            _trace.LogException("ClearArchivedLogs", ex);
            }
        }
        /// <summary>
        /// Shows the template name, the barcode input and output formats and the log format in a
        /// FormMessage dialog. Each format lookup is wrapped separately, so a failing lookup shows
        /// blank and does not stop the dialog. TemplateName is read unguarded.
        /// </summary>
        private void labelX1_Click(object sender, EventArgs e)
        {
            string barcodeIn;
            try
            {
                barcodeIn = _parser.GetBarcodeFormat(true, 0);
            }
            catch
            {
                barcodeIn = "";
            }

            string barcodeOut;
            try
            {
                barcodeOut = _parser.GetBarcodeFormat(false, 0);
            }
            catch
            {
                barcodeOut = "";
            }
            string log;
            try
            {
                log = _parser.GetLogFormat(0);
            }
            catch
            {
                log = "";
            }

            string message = "<b>" + _myStringHandler.GetString("Template") + ":  </b>" + _parser.TemplateName + "<br/>";
            message += "<b>" + _myStringHandler.GetString("BarcodeIn") + ":  </b>" + barcodeIn + "<br/>";
            message += "<b>" + _myStringHandler.GetString("BarcodeOut") + ":  </b>" + barcodeOut + "<br/>";
            message += "<b>" + _myStringHandler.GetString("Log") + ":  </b>" + log + "<br/>";

            // ShowDialog does not dispose a modal form when it closes, so the form is disposed
            // explicitly once the dialog returns.
            FormMessage f = new FormMessage();
            f.Message = message;
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// Shows the current printer's descriptive string as last gathered. Unlike the supplies
        /// handler, it does not refresh status first.
        /// </summary>
        private void labelXRunningStatus_DoubleClick(object sender, EventArgs e)
        {
            FormMessage f = new FormMessage();
            f.Title = _myStringHandler.GetString("SlidePrinterInfo");
            f.Message = _torlafenPrinters.CurrentPrinter.GetString(true);
            f.ShowDialog();
        }
        private void labelXSupplies_DoubleClick(object sender, EventArgs e)
        {
            FormMessage f = new FormMessage();
            f.Title = _myStringHandler.GetString("PrinterStatus");
            // Status is refreshed at the extended level before the string is read, so the dialog
            // reflects the printer at the moment of the double-click.
            _torlafenPrinters.CurrentPrinter.GetStatus(SPECTRAPRO_INFORMATION_LEVEL.Level1Extended, _torlafenPrinters.CurrentPrinter);
            f.Message = _torlafenPrinters.CurrentPrinter.GetString(true);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();
        }
        #endregion

        #region private ImageLevel Methods

        /// <summary>
        /// Loads an embedded level icon. nImageType selects the family: 0 colour ribbon, 1 slide, 2
        /// cassette, 3 black ribbon. nPercent is bucketed into suffix L0 to L5. Any other
        /// nImageType, or a resource that cannot be loaded (the exception is logged), returns null.
        /// </summary>
        private Bitmap GetImageForLevel(int nImageType, int nPercent)
        {
            //Get this assembly you can use your class name
            Assembly thisExe = Assembly.GetExecutingAssembly();
            Bitmap levelImage = null;
            // Buckets: exactly 0 gives 0; 1 to 19 gives 1; then one step per 20 points; 80 and
            // above, including values over 100, give 5; negatives fall to 0. Example: 45 gives L3,
            // and 150 gives L5.
            int image_index = 0;
            if (nPercent == 0)
                image_index = 0;
            else if (nPercent > 0 && nPercent < 20)
                image_index = 1;
            else if (nPercent >= 20 && nPercent < 40)
                image_index = 2;
            else if (nPercent >= 40 && nPercent < 60)
                image_index = 3;
            else if (nPercent >= 60 && nPercent < 80)
                image_index = 4;
            else if (nPercent >= 80 && nPercent <= 100)
                image_index = 5;
            else if (nPercent > 100)
                image_index = 5;
            else
                image_index = 0;
            // The four branches differ only in resource folder and file prefix; all use the same
            // image_index.
            if (nImageType == 0)
            {
                //file is named: ink_level_icons_Lx.png where x is the 0-5 image_index created above
                string resourcePath = "QuaroTro.Resources.Ribbons.ink_level_icons_L" + image_index + ".png";

                //read this file as a stream
                try{
                    levelImage = new Bitmap(thisExe.GetManifestResourceStream(resourcePath));
                }
                catch (Exception ex)
                {
                    _trace.LogException("GetImageForLevel", ex);
                }

            }
            else if (nImageType == 1)
            {
                string resourcePath = "QuaroTro.Resources.Slides.Slide_printer_icons_L" + image_index + ".png";

                //read this file as a stream
                try
                {
                    levelImage = new Bitmap(thisExe.GetManifestResourceStream(resourcePath));
                }
                catch (Exception ex)
                {
                    _trace.LogException("GetImageForLevel", ex);
                }
            }
            else if (nImageType == 2)
            {
                string resourcePath = "QuaroTro.Resources.Cassettes.cartridge_level_icons_L" + image_index + ".png";

                try
                {
                    levelImage = new Bitmap(thisExe.GetManifestResourceStream(resourcePath));
                }
                catch (Exception ex)
                {
                    _trace.LogException("GetImageForLevel", ex);
                }
            }
            else if (nImageType == 3)
            {
                string resourcePath = "QuaroTro.Resources.BlackRibbons.black_ink_level_icons_L" + image_index + ".png";

                try
                {
                    levelImage = new Bitmap(thisExe.GetManifestResourceStream(resourcePath));
                }
                catch (Exception ex)
                {
                    _trace.LogException("GetImageForLevel", ex);
                }
            }
            return (levelImage);
        }

        /// <summary>
        /// Redraws the ribbon panel and label only when the remaining count or ribbon model differs
        /// from the cached values, or on startup. This keeps periodic status polls from reloading
        /// bitmaps every time.
        /// </summary>
        private void UpdateRibbon(bool startup, bool validStatus)
        {
            if (validStatus)
            {
                // With valid status, any change in count or model, or startup, triggers a redraw
                // and updates the cache first. Reading CurrentPrinter again below gives the same
                // values only if nothing changes them between reads.
                if (_lastRibbonValue != _torlafenPrinters.CurrentPrinter.RibbonRemaining || _lastRibbonModel != _torlafenPrinters.CurrentPrinter.RibbonType || startup == true)
                {
                    _lastRibbonValue = _torlafenPrinters.CurrentPrinter.RibbonRemaining;
                    _lastRibbonModel = _torlafenPrinters.CurrentPrinter.RibbonType;

                    // Invalid and Missing ribbons both show the empty (level 0) colour icon and
                    // differ only in the label text.
                    if (_torlafenPrinters.CurrentPrinter.RibbonType == RibbonModels.Invalid)
                    {
                        panelExRibbon.Style.BackgroundImage = GetImageForLevel(0, 0);
                        labelXRibbonsLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusInvalidRibbon") + "</div>";
                    }
                    else if (_torlafenPrinters.CurrentPrinter.RibbonType == RibbonModels.Missing)
                    {
                        panelExRibbon.Style.BackgroundImage = GetImageForLevel(0, 0);
                        labelXRibbonsLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusMissingRibbon") + "</div>";
                    }
                    else
                    {
                        // The localized template carries a %RIBBONS% placeholder that is replaced
                        // with the remaining count.
                        labelXRibbonsLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusRibbonsRemaining").Replace("%RIBBONS%", _torlafenPrinters.CurrentPrinter.RibbonRemaining.ToString()) + "</div>";


                        // CMYK ribbons use the colour icon set (type 0); every other model uses
                        // the black set (type 3). Both are sized by the percentage, not the count.
                        if (_torlafenPrinters.CurrentPrinter.RibbonType == RibbonModels.CMYK)
                            panelExRibbon.Style.BackgroundImage = GetImageForLevel(0, _torlafenPrinters.CurrentPrinter.RibbonPercentRemaining);
                        else
                            panelExRibbon.Style.BackgroundImage = GetImageForLevel(3, _torlafenPrinters.CurrentPrinter.RibbonPercentRemaining);
                    }
                }
            }                
            else if(_lastRibbonValue != 0 || _lastRibbonModel != RibbonModels.Missing || startup == true)
            {
	            _lastRibbonValue = 0;
	            _lastRibbonModel = RibbonModels.Missing;
	            panelExRibbon.Style.BackgroundImage = GetImageForLevel(0, 0);
	            labelXRibbonsLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusMissingRibbon") + "</div>";
            }

            
        }

        #endregion

    }
}
