/*
 * Form1's printer and supply handlers: one part of the form lists the scanned printers, makes the
 * chosen one current and keeps the supplies, cassette and view panels in step with it.
 * timerMonitorStatus refreshes supplies and panel visibility on each tick, and button_PrinterClick
 * stops that timer while it switches printers, then starts it again. Picking a printer sets
 * _torlafenPrinters.CurrentPrinter, saves its name and, for cassette printers, builds a fresh
 * _cassettePrinter that the cassette dialogs, the robot display and the head-clean warning then
 * read. Other handlers swap the Setup and Queue views, track the license file to start or stop the
 * input handler and swap the logo, and show a hopper-status popup while the mouse is over the
 * cassette label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Printing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Linq;
using System.IO;
using PrinterBase.Model;

namespace QuaroTro
{
    public partial class Form1 : Office2007Form
    {
        /// <summary>
        /// Runs on each tick of timerMonitorStatus, except while button_PrinterClick has it stopped
        /// during a printer switch.
        /// </summary>
        private void timerMonitorStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateSupplies(false);   // Update User about supplies, and set up remote control
            }
            catch (Exception ex)
            {
                // The exception is only logged, so a failed supply query still lets the shutdown
                // check and the visibility update below run on this tick.
                _trace.LogException("Unable to UpdateSupplies: ", ex);
            }

            //Garbage Collection
            GC.Collect();

            if (_ctrlSlide != null && _ctrlSlide.ShutDownApp)
            {
                // The flag is cleared before the worker starts, so the next tick does not call
                // RunWorkerAsync again while the worker is still busy; BackgroundWorker throws if
                // that happens.
                _ctrlSlide.ShutDownApp = false;
                // The close is deferred: DoWork sleeps one second, then RunWorkerCompleted calls
                // Close.
                backgroundWorkerCloseQuaroTro.RunWorkerAsync();
            }
            
            // Visibility is set again on every tick, so the client-status label and the supply
            // panels follow the ClientOnlyMode setting within one tick.
            if (Properties.Settings1.Default.ClientOnlyMode)
            {
                labelXClientStatusLabel.Visible = true;

                labelXStatus.Visible = false;
                panelExSupplyStatus.Visible = false;
            }
            else
            {
                labelXClientStatusLabel.Visible = false;

                labelXStatus.Visible = true;
                panelExSupplyStatus.Visible = true;
            }
        }

        private void panelExLogo_Click(object sender, EventArgs e)
        {
            FormAbout aboutDlg = new FormAbout
            {
                StartPosition = FormStartPosition.CenterScreen,
            };
            aboutDlg.ShowDialog();
            // CloseAppOnClose is read from the About dialog after it returns, and when it is set
            // the main form closes too.
            if (aboutDlg.CloseAppOnClose)
            {
                Close();
            }
        }

        private void panelExSlides_Click(object sender, EventArgs e)
        {
            // Cassette printers open the hopper-type dialog with true, the same as
            // panelExCassettes_Click; other printers open the slide-level dialog. In both cases
            // UpdateSupplies(true) runs afterwards so the supply panel shows any change at once.
            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
            {
                FormHopperTypes dlg = new FormHopperTypes(true);
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ShowDialog();
                UpdateSupplies(true);

            }
            else
            {
                FormSlideLevel dlg = new FormSlideLevel();
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ShowDialog();
                UpdateSupplies(true);
            }
        }

        private void backgroundWorkerCloseQuaroTro_DoWork(object sender, DoWorkEventArgs e)
        {
            //We aren't yet sure why this is neccessary, but without it our form won't close

            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// The form is closed only after the one-second pause in DoWork has finished.
        /// </summary>
        private void backgroundWorkerCloseQuaroTro_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        private void panelExSetupBtn_Click(object sender, EventArgs e)
        {
            // The guard makes a second click on the active tab do nothing.
            if (_uiState != UIState.Setup)
            {
                _uiState = UIState.Setup;

                _ctrlQueue.Visible = false;
                // Invalidate followed by Update repaints the form at once, after the queue control
                // is hidden and before the slide control is shown.
                Invalidate();
                Update();

                _ctrlSlide.Visible = true;

                // The active tab is painted white, and the other tab goes back to the panel
                // colour-scheme backgrounds.
                panelExSetupBtn.Style.BackColor1.Color = Color.White;
                panelExSetupBtn.Style.BackColor2.Color = Color.White;
                panelExQueueBtn.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
                panelExQueueBtn.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            }
        }

        private void panelExQueueBtn_Click(object sender, EventArgs e)
        {
            if (_uiState != UIState.Queue)
            {
                _uiState = UIState.Queue;

                // Unlike the setup handler, this one checks both controls for null before changing
                // their visibility.
                if (_ctrlSlide != null)
                {
                    _ctrlSlide.Visible = false;
                }

                Invalidate();
                Update();

                if (_ctrlQueue != null)
                {
                    _ctrlQueue.Visible = true;
                }

                panelExQueueBtn.Style.BackColor1.Color = Color.White;
                panelExQueueBtn.Style.BackColor2.Color = Color.White;
                panelExSetupBtn.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
                panelExSetupBtn.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            }
        }

        /// <summary>
        /// Chooses LogoPE.png when proVersion is true, otherwise Logo.png, both in the startup
        /// folder. If the file is missing, or fails to load, the current logo image stays in place.
        /// </summary>
        private void UpdateLogo(bool proVersion)
        {
            if (proVersion)
            {
                //Look for PE logo
                if (File.Exists(Application.StartupPath + "\\LogoPE.png"))
                {
                    try
                    {
                        // The bytes are read first and the image is built from a MemoryStream, so
                        // the file itself is not kept open by the image.
                        panelExLogo.Style.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\LogoPE.png")));
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("loading logo file from " + Application.StartupPath + "\\LogoPE.png",
                            ex);
                    }
                }
            }
            else
            {
                //Look for LX logo
                if (File.Exists(Application.StartupPath + "\\Logo.png"))
                {
                    try
                    {
                        panelExLogo.Style.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Application.StartupPath + "\\Logo.png")));
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("loading logo file from " + Application.StartupPath + "\\Logo.png", ex);
                    }
                }
            }

            // Any failure reading the location or size settings is swallowed, so the panel keeps
            // the layout it already had.
            try
            {
                panelExLogo.Location = Properties.Settings1.Default.LogoLocation;
                panelExLogo.Size = Properties.Settings1.Default.LogoSize;
            }
            catch
            {
                // ignored
            }

            // DisableLogoButton turns off the About dialog that panelExLogo_Click opens.
            panelExLogo.Enabled = !Properties.Settings1.Default.DisableLogoButton;
        }

        /// <summary>
        /// _currentLicenseState holds the result of the last check, so work happens only when the
        /// result changes. Example: the file appears, so on the next tick the handler starts and
        /// the PE logo loads; later ticks while it is still present do nothing.
        /// </summary>
        private void timerCheckLicense_Tick(object sender, EventArgs e)
        {
            //Check for change in license file
            if (LicenseManager.IsLicenseFound(Application.StartupPath) && !_currentLicenseState)
            {
                //License found, but wasn't detected before!
                _trace.LogMsg("PE License FOUND");
                _currentLicenseState = true;
                // HandlerActive is checked first so the input handler is never started twice or
                // stopped when it is not running.
                if (!_inputHandler.HandlerActive)
                {
                    _trace.LogMsg("Starting Input Handler");
                    _inputHandler.StartInputHandler();
                }

                UpdateLogo(true);
            }
            else if (!LicenseManager.IsLicenseFound(Application.StartupPath) && _currentLicenseState)
            {
                //License is no longer found, but was detected before!!
                _trace.LogMsg("PE License NOT FOUND");
                _currentLicenseState = false;
                if (_inputHandler.HandlerActive)
                {
                    _trace.LogMsg("Stopping Input Handler");
                    _inputHandler.StopInputHandler();
                }

                UpdateLogo(false);
            }
        }

        private void itemPanel1_ItemClick(object sender, EventArgs e)
        {
            ShowErrorDialog();    // Show Error Dialog
        }

        private void panelExInError_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// TestMode is set only while the verify dialog is open, and is cleared once ShowDialog
        /// returns.
        /// </summary>
        private void buttonXScanner_Click(object sender, EventArgs e)
        {
            try
            {
                _scannerHandler.TestMode = true;
                FormSlideVerify dlg = new FormSlideVerify {StartPosition = FormStartPosition.CenterParent};
                dlg.ShowDialog();
                _scannerHandler.TestMode = false;
            }
            catch (Exception ex)
            {
                _trace.LogException("Scanner click: ", ex);
            }
        }

        private void itemPanelPendingJobs_ItemAdded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the printer panel with one ButtonItem per printer in
        /// _torlafenPrinters.Printers, and selects one of them by raising its click.
        /// </summary>
        private void ReloadPrinterCombo()
        {
            //I could see users wanting to manually re-pick the printer, but 
            //that could have to be added back in if requested
            itemPanelPrinters.SuspendLayout();
            itemPanelPrinters.Items.Clear();
            bool bSetFirstPrinter = false;

            // j counts the printers handled so far and is compared with _torlafenPrinters.Count to
            // spot the last one.
            byte j = 0;

            foreach (TorlafenPrinter listedPrinter in _torlafenPrinters.Printers)
            {
                j++;

                ButtonItem button1 = new ButtonItem();
                button1.Name = listedPrinter.PrinterName;
                button1.ImagePosition = eImagePosition.Left;
                button1.ItemAlignment = eItemAlignment.Far;
                button1.ButtonStyle = eButtonStyle.ImageAndText;
                button1.ImagePaddingHorizontal = 25;
                // Every button shares button_PrinterClick, which finds the printer through the
                // button's Name, so Name must be the printer name.
                button1.Click += button_PrinterClick;
                button1.AutoCheckOnClick = true;
                button1.ColorTable = eButtonColor.Orange;
                listedPrinter.GetStatus(3, listedPrinter);

                {
                    if (listedPrinter is SlidePrinter)
                    {
                        button1.Image = new Bitmap((Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaroTro.Resources.SlidePrinterSmall.png")));
                        button1.Text = button1.Text =
                            "<div align=\"center\">" + GetPrinterDisplayName(listedPrinter) + "</div>";
                    }
                    else if (listedPrinter is CassettePrinter)
                    {
                        // A fresh CassettePrinter is made from the name so that its autoloader
                        // status can be read. The form-wide _cassettePrinter stays the selected one.
                        var printer = new CassettePrinter(listedPrinter.PrinterName);
                        printer.GetStatus(3, printer);

                        // A cassette printer with an autoloader attached gets the autoloader icon
                        // and a second "(Robotic Feed)" line; without one it gets the plain
                        // cassette icon.
                        if (!printer.IsAutoLoaderAttached)
                        {
                            button1.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaroTro.Resources.CassettePrinterSmall.png"));
                            button1.Text = button1.Text =
                                "<div align=\"center\">" + GetPrinterDisplayName(listedPrinter) + "</div>";

                        }
                        else
                        {
                            button1.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaroTro.Resources.AutoloaderSmall.png"));
                            button1.Text = "<div align=\"center\">" + GetPrinterDisplayName(listedPrinter) + "<br/>(Robotic Feed)</div>";
                        }
                    }
                }
                itemPanelPrinters.Items.Add(button1);
                button1.HotForeColor = Color.Gray;

                // Select based on Last Printer Used Stored in registry, or the first disk found to be safe.
                if (button1.Name == Properties.Settings1.Default.LastPrinterUsed || (!bSetFirstPrinter && (_torlafenPrinters.Count == j)))
                {
                    bSetFirstPrinter = true;
                    // RaiseClick runs button_PrinterClick straight away, while the rest of the
                    // list is still being built.
                    button1.RaiseClick();
                }

            }

            itemPanelPrinters.RecalcLayout();
            itemPanelPrinters.ResumeLayout();
            // The printer-name label is shown only when there is more than one printer to choose
            // from.
            if (_torlafenPrinters.Count > 1)
                labelXPrinter.Visible = true;
            else
                labelXPrinter.Visible = false;

        }

        /// <summary>
        /// Checks every ButtonItem whose Name equals name and unchecks the others; items of any
        /// other type, subclasses included, are left alone.
        /// </summary>
        private void UncheckAllBut(string name)
        {
            foreach (BaseItem bi in itemPanelPrinters.Items)
            {
                if (bi.GetType() == typeof (ButtonItem))
                {
                    ButtonItem button1 = bi as ButtonItem;
                    if (button1 != null && (button1.Name != name))
                    {
                        button1.Checked = false;
                    }
                    else if (button1 != null)
                        button1.Checked = true;
                }
            }
        }

        /// <summary>
        /// Makes the clicked printer current and saves its name. For cassette printers it also
        /// refreshes the cassette state and runs the first-time setup and head-clean checks, then
        /// restarts timerMonitorStatus.
        /// </summary>
        private void button_PrinterClick(object sender, EventArgs e)
        {
            if (_ctrlSlide != null)
            {
                _ctrlSlide.ClearTemplate();
            }

            var item = sender as ButtonItem;

            // The monitor timer is stopped so no tick runs UpdateSupplies while the current
            // printer is half switched; it is started again at the end of this method.
            timerMonitorStatus.Stop();

            //Save printer name selection to Properties
            Properties.Settings1.Default.LastPrinterUsed = item.Name;
            Properties.Settings1.Default.Save();

            labelXPrinter.Text = item.Name;

            item.ForeColor = Color.FromArgb(64, 64, 64);
            TorlafenPrinter selectedPrinter = _torlafenPrinters.GetPrinter(item.Name);
            _torlafenPrinters.CurrentPrinter = selectedPrinter;

            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
            {
                // A new CassettePrinter is built for the selected name, so its status and
                // autoloader flag are current. For a non-cassette printer, _cassettePrinter keeps
                // whatever it held before.
                _cassettePrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName);
                _cassettePrinter.GetStatus(3, _cassettePrinter);

                if (_cassettePrinter.IsAutoLoaderAttached)
                {
                    // The idle text is written to the robot display only when an autoloader is
                    // attached.
                    SetCassettePrinterIdleDisplay(_cassettePrinter);
                }
            }
            else
            {
                panelExCassettes.Visible = false;
                labelXCassettesRemaining.Visible = false;
            }


            // Unchecks the other printer buttons, because AutoCheckOnClick only checks the one
            // that was clicked.
            UncheckAllBut(item.Name);

            if (_ctrlSlide != null)
            {
                _ctrlSlide.UpdateMediaUI();
                _ctrlSlide.ReloadTemplates(); // Reload Templates to Pick up Printer Specific Rotations
                //If first time using cassette printer, and autoloader is attached, show cassette types
                if ((_torlafenPrinters.CurrentPrinter is CassettePrinter) && (!Properties.Settings1.Default.CassetteTypesConfigured) && (_cassettePrinter.IsAutoLoaderAttached))
                {
                    // First-time setup passes false, unlike the true passed by the Cassettes panel
                    // and Slides clicks; CassetteTypesConfigured decides whether this step is
                    // reached.
                    FormHopperTypes dlg = new FormHopperTypes(false);
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    dlg.ShowDialog();
                }

                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    // The head-clean check runs only on this path, so it is skipped when
                    // _ctrlSlide is null.
                    CassetteCleanWarning(_cassettePrinter);
                }
            }
            
            timerMonitorStatus.Start();
        }

        /// <summary>
        /// Shows a head-clean reminder when the printer's lifetime print count has passed the
        /// stored counter, then moves the counter to the next multiple of 1000 above PrintsTotal.
        /// </summary>
        private void CassetteCleanWarning(CassettePrinter cassettePrinter)
        {
            //Check for User to Clean Printheads
            bool showFormAndUpdateCounter = false;

            // The check is skipped whenever ErrorBytes is non-zero or any robot error is listed.
            if(cassettePrinter.ErrorBytes != 0 || cassettePrinter.RobotError.Count > 0) return;  //Skip this if Errors - this happens before upgrade

            //Have we exceeded threshold?
            if (cassettePrinter.Status.PrintsTotal > Properties.Settings1.Default.CassetteHeadCleanCounter)
            {
                //Exceeded Threshold, show warning, and update threshold
                _trace.LogMsg("Cassette head cleaning counter exceeded.  Show form...");
                
                FormMessage2 dlg = new FormMessage2();
                dlg.Message = string.Format(_myStringHandler.GetString("PrintheadCleanInstructions"), cassettePrinter.Status.PrintsTotal);
                dlg.Title = _myStringHandler.GetString("HeadCleanTitle");
                dlg.DisplayPic = "QuaroTro.Resources.PHClean.png";
                dlg.ShowDialog();
                _trace.LogMsg("Cassette clean form dismissed");
                showFormAndUpdateCounter = true;
            }
            //What if user has just changed printers?
            else if (cassettePrinter.Status.PrintsTotal + 1000 < Properties.Settings1.Default.CassetteHeadCleanCounter)
            {
                //We have changed printers, update threshold value, but don't show form
                _trace.LogMsg("User must have plugged in Cassette Printer with less prints than previous head clean warning");
                showFormAndUpdateCounter = true;
            }

            if (showFormAndUpdateCounter)
            {
                // Integer division drops the remainder. Example: PrintsTotal 12345 gives 12 * 1000
                // + 1000 = 13000; exactly 12000 also gives 13000.
                uint newCounter = ((cassettePrinter.Status.PrintsTotal / 1000) * 1000) + 1000;
                _trace.LogMsg(string.Format("Total Prints = {0}  Previous counter = {1}  New counter = {2}", cassettePrinter.Status.PrintsTotal, Properties.Settings1.Default.CassetteHeadCleanCounter, newCounter));
                
                Properties.Settings1.Default.CassetteHeadCleanCounter = newCounter;
                Properties.Settings1.Default.Save();
            }
        }

        /// <summary>
        /// The printer list is scanned again before the panel is rebuilt, so printers switched on
        /// after startup appear. The wait cursor stays on during both steps.
        /// </summary>
        private void buttonX_refreshPrinters_Click(object sender, EventArgs e)
        {
            //instead of calling ReloadCombo directly, this will rescan for printers
            //in case the printer was only turned on later
            Cursor = Cursors.WaitCursor;
            _torlafenPrinters.ScanForPrinters();
            ReloadPrinterCombo();
            Cursor = Cursors.Default;
        }

        private void buttonX_SetupPrinters_Click(object sender, EventArgs e)
        {
            //retaining this button and code for possible debugging purposes if we ever need it in a final
            //release, we can use it if we know there's an issue with the torlafen.config file
            FormPrinters setupPrinters = new FormPrinters();
            setupPrinters.ShowDialog();
            // The printer panel is rebuilt because the setup dialog may have changed the printer
            // list.
            ReloadPrinterCombo();  //recreate items in the menu
        }

        /// <summary>
        /// The dialog is refused while any job is queued or the cassette printer does not report
        /// PrinterReady.
        /// </summary>
        private void panelExCassettes_Click(object sender, EventArgs e)
        {
            //Not show if status = busy, or we are waiting?
            if(_queueHandler.QueuedJobs.Count >= 1 || _cassettePrinter.PrintingStatus != SPPrintingStatus.PrinterReady) return;
                

            FormHopperTypes dlg = new FormHopperTypes(true);
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.ShowDialog();
            UpdateSupplies(true);
            if (_ctrlSlide != null)
                _ctrlSlide.UpdateHopperSelections(); // Update Form Hopper types in case they change.
        }

        private void labelXCassettesRemaining_MouseEnter(object sender, EventArgs e)
        {
            // The timer is started before ShowDialog, because ShowDialog blocks this handler. The
            // timer's ticks still run during the modal dialog and close it once the mouse leaves
            // the label.
            timerHopperStatus.Start();

            _status = new HopperStatus();
            // The popup is placed at the left edge of the Cassettes panel, just above the supply
            // panel, with a 6 pixel gap.
            _status.Location =
                PointToScreen(new Point(panelExCassettes.Left,
                    ClientSize.Height - panelExSupplyStatus.Height - _status.Height - 6));
            _status.ShowDialog();
            // The popup is disposed once it has been closed; _status keeps pointing at it until
            // the next hover.
            _status.Dispose();
        }

        private void timerHopperStatus_Tick(object sender, EventArgs e)
        {
            // _status is null until the label has been hovered for the first time.
            if (_status == null) return;

            Point labelPosition = panelExSupplyStatus.Location;
            Point labelPositionOffset = labelXCassettesRemaining.Location;
            // The label's Location is taken as relative to panelExSupplyStatus, so the two offsets
            // are added to get form client coordinates. Example: panel at (0,500) and label at
            // (120,8) give a rectangle origin of (120,508).
            var calculatePos = new Point(labelPosition.X + labelPositionOffset.X, labelPosition.Y + labelPositionOffset.Y);
            Size size = labelXCassettesRemaining.Size;
            var r = new Rectangle(calculatePos, size);
            if (r.Contains(PointToClient(Cursor.Position)))
            {
                return;
            }
            timerHopperStatus.Stop();
            _status.Close();
        }

        /// <summary>
        /// Joins every line of AutoloaderIdleString, each followed by a newline, replaces %PR% with
        /// RibbonRemaining and sends the result to the robot display. Example: lines "Ready" and
        /// "%PR%% left" with 80 remaining become "Ready", "80% left".
        /// </summary>
        private void SetCassettePrinterIdleDisplay(CassettePrinter cassette)
        {
            //Make custom autoloader  dispaly here
            string strCombined = Properties.Settings1.Default.AutoloaderIdleString.Cast<string>().Aggregate("", (current, str) => current + (str + Environment.NewLine));
            if (strCombined.Contains("%PR%"))    //Percentage Remaining
                strCombined = strCombined.Replace("%PR%", cassette.RibbonRemaining.ToString());

            //Then write it out to the printer
            cassette.SetRobotDisplayString(strCombined);
        }

        /// <summary>
        /// Sends lx400.prn from the program data folder, as a raw file, to the label printer named
        /// in settings; if the file is missing, nothing happens.
        /// </summary>
        private void buttonXLXPRNPrint_Click(object sender, EventArgs e)
        {
            string file = _programDataPath + "\\lx400.prn";

            if (File.Exists(file))
            {
                var label = new PrintLabel { Printer = Properties.Settings1.Default.LabelPrinter, File = file };
                label.PrintRawFile();
            }
        }

        //This is a timer to check the Client-Only Mode Jobs periodically
        private void timerNetworkClientOnlyStatus_Tick(object sender, EventArgs e)
        {
            // Each tick asks the queue handler to refresh the jobs kept for Client-Only Mode.
            _queueHandler.UpdateClientOnlyJobs();
        }

        /// <summary>
        /// The designer components container is disposed only on an explicit Dispose, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    } // partial class
} // group
