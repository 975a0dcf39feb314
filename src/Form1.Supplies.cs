/*
 * Keeps the main window's supplies and status area in step with polls of the current printer, and
 * drives the main form's startup, settings, login and error-dialog flows. UpdateSupplies is the
 * per-poll entry point. It asks the current printer for status and counts failed polls, then calls
 * UpdateRibbon and UpdatePrintableMedia to redraw slide or cassette levels. It then chooses a
 * robot error, a system error, or a cover, queue, paused or idle message for the status label, and
 * shows or hides the one error dialog held in _errorDialog. Fields carry state from poll to poll:
 * the _last* values suppress redraws and repeated dialogs until something changes,
 * _nValidStatusCounter counts failed polls, and _shownUnknownSlideLevel limits the slide-level
 * question to one per cartridge removal. Form1_Shown runs the startup sequence and may start
 * timerMonitorStatus, and the settings button stops the status timers while its modal form is
 * open.
 */
#region References

using System;
using System.Data;
using System.Drawing;
using System.Management;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using ICSharpCode.SharpZipLib.Zip;
using BarcodeModule;
using PTPluginInterface;
using QuaroTro;

#endregion

namespace QuaroTro
{
    public partial class Form1 : Office2007Form
    {
        #region Supplies display
        /// <summary>
        /// Sets panel visibility by printer kind, then handles the cassette idle display, missing
        /// hoppers or the slide-cartridge prompt when validStatus is true. It redraws the media
        /// panel only when the slide count, media type, template slide type, hopper count or
        /// current hopper differs from the cached value, or on startup. When validStatus is false
        /// it shows the missing-slides state once and then leaves it alone until the caches change
        /// or startup is passed.
        /// </summary>
        private void UpdatePrintableMedia(bool startup, bool validStatus)
        {
            // the cassette printer has some different visible data
            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
            { 
                _cassettePrinter.GetStatus(PrintableInfo.ALL_INFO, _cassettePrinter);
                // If this status read succeeds and no autoloader is attached, both slide and
                // cassette panels are hidden. If the read fails or an autoloader is attached, the
                // cassettes panel and its label are shown instead.
                if(_cassettePrinter.GetStatus(PrintableInfo.ALL_INFO, _cassettePrinter) && !_cassettePrinter.IsAutoLoaderAttached )
                {
                    panelExSlides.Visible = false;
                    panelExCassettes.Visible = false;
                    labelXSlidesLeft.Visible = false;
                    labelXCassettesRemaining.Visible = false;
                }
                else
                {
                    panelExSlides.Visible = false;
                    panelExCassettes.Visible = true;
                    labelXSlidesLeft.Visible = false;
                    labelXCassettesRemaining.Visible = true;
                }
            }
            else
            {
                // --- default settings - currently just a SLIDE printer 
                panelExSlides.Visible = true;
                panelExCassettes.Visible = false;
                labelXSlidesLeft.Visible = true;
                labelXCassettesRemaining.Visible = false;
            }
            // validStatus is the caller's verdict on its own status poll, so the hopper, cartridge
            // and level logic below runs only after a good read.
            if (validStatus)
            {                
                // --- Poll Cassette Printer if it's not currently printing and its showing a default status of
                // --- Slides remainings
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    // Refreshes the cassette state, because IsAutoLoaderAttached, HoppersMissing
                    // and CurrentHopper are all read straight after this call.
                    _cassettePrinter.GetStatus(PrintableInfo.ALL_INFO, _torlafenPrinters.CurrentPrinter);

                    // _updateDisplayInterval counts valid polls while an autoloader is attached.
                    // Once it passes 45, the idle display is set and _updateDisplay turns true.
                    // Nothing shown here clears that flag, so this happens once.
                    if (_updateDisplay == false && _cassettePrinter.IsAutoLoaderAttached)
                    {
                        _updateDisplayInterval++;
                        if (_updateDisplayInterval > 45)
                        {
                            _updateDisplay = true;
                            SetCassettePrinterIdleDisplay(_cassettePrinter);
                        }
                    }

                    // --- if this printer is an cassette printer check for missing hoppers
                    if (_cassettePrinter.IsAutoLoaderAttached && _cassettePrinter.HoppersMissing.Count > 0)
                    {
                        // Only a missing hopper that equals CurrentHopper changes the display;
                        // missing hoppers that are not current are ignored. A first argument of 2
                        // to GetImageForLevel is used for every cassette-panel image in this file,
                        // and 1 for every slide-panel image.
                        foreach (int hopperNumber in _cassettePrinter.HoppersMissing)
                        {
                            // --- if the current hopper is the one that is empty then show missing hopper image
                            if (_cassettePrinter.CurrentHopper == hopperNumber)
                            {
                                panelExCassettes.Style.BackgroundImage = GetImageForLevel(2, 0);
                                labelXCassettesRemaining.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusMissingCassettes") + "</div>";
                                labelXHopperType.Text = "";
                                labelXHopperNumber.Text = "??";
                            }
                        }
                    }
                }
                else if (_torlafenPrinters.CurrentPrinter.CartridgeHasBeenRemoved &&
                    _torlafenPrinters.CurrentPrinter.MediaType != 255 && !_shownUnknownSlideLevel)
                {
                    // The flag is set before the prompt, so the question is asked at most once
                    // until CartridgeHasBeenRemoved reads false and the branch below clears it.
                    _shownUnknownSlideLevel = true;
                    // --- ask the user "how many slides are in there?"
                    _trace.LogMsg("Slide Cartridge has been removed and put back in");
                    // The prompt appears only below the ShowSlideRefillAt setting. For example,
                    // with a setting of 20, five remaining slides open the dialog, but thirty
                    // remaining slides only produce the log line and set the flag.
                    if (_torlafenPrinters.CurrentPrinter.SlidesRemaining < QuaroTro.Properties.Settings1.Default.ShowSlideRefillAt)
                    {
                        _trace.LogMsg("Slides are below empty level ask if this is a new cartridge");
                        var frmSlideLevel = new FormSlideLevel {StartPosition = FormStartPosition.CenterScreen};
                        // The dialog is modal, so this poll waits until it is closed; its result
                        // is not read here.
                        frmSlideLevel.ShowDialog();

                    }
                }
                else if (_torlafenPrinters.CurrentPrinter.CartridgeHasBeenRemoved == false)
                {
                    // Re-arms the prompt so that a later removal of the cartridge asks again.
                    _shownUnknownSlideLevel = false;
                }

                // --- Update Slides panel if necessary - this should only update if we change slides/templates
                if (_lastSlideValue != _torlafenPrinters.CurrentPrinter.SlidesRemaining || _lastSlideModel != _torlafenPrinters.CurrentPrinter.MediaType || _lastCurrentTemplateSlideType != _ctrlSlide.CurrentSlideType || (_torlafenPrinters.CurrentPrinter is CassettePrinter && _cassettePrinter.IsAutoLoaderAttached && _cassettePrinter.GetHopperCount(_cassettePrinter.CurrentHopper) != _lastHopperCount) || (_torlafenPrinters.CurrentPrinter is CassettePrinter && _cassettePrinter.IsAutoLoaderAttached && _lastHopper != _cassettePrinter.CurrentHopper) || startup)
                {
								   // Reaching here means a cached value differs or this is
								   // startup. The caches are refreshed first, so the next poll
								   // with unchanged values skips the redraw. Hopper count and
								   // hopper are cached only for cassette printers with an
								   // autoloader, because only those take part in the trigger
								   // condition.
								   if( _torlafenPrinters.CurrentPrinter is CassettePrinter && _cassettePrinter.IsAutoLoaderAttached )
								   {
									  _lastHopperCount = _cassettePrinter.GetHopperCount(_cassettePrinter.CurrentHopper);
									  _lastHopper = _cassettePrinter.CurrentHopper;
								   }
								   _lastSlideValue = _torlafenPrinters.CurrentPrinter.SlidesRemaining;
								   _lastSlideModel = _torlafenPrinters.CurrentPrinter.MediaType;
								   // Stored as a byte and compared against CurrentSlideType in the
								   // trigger condition on the next poll.
								   _lastCurrentTemplateSlideType = (byte)_ctrlSlide.CurrentSlideType;
								   // MediaType 255 is drawn as missing slides. The return skips
								   // UpdateSlideTypeCompatibleUI at the end. The caches are
								   // already updated, so this state is not redrawn until one of
								   // them changes.
								   if (_torlafenPrinters.CurrentPrinter.MediaType == 255)
								   {
									  // --- if this printer is an cassette printer don't show slide printer images
									  if (_torlafenPrinters.CurrentPrinter is SlidePrinter)
									  {
										 panelExSlides.Style.BackgroundImage = GetImageForLevel(1, 0);
										 labelXSlideType.Text = "";
										 labelXSlidesLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusMissingSlides") + "</div>";
									  }
									  return;
								   }

								   // MediaType 254 is drawn as invalid slides, and the raw type
								   // number is shown in the type label. Like 255, it returns
								   // before the slide control is updated.
								   if (_torlafenPrinters.CurrentPrinter.MediaType == 254)
								   {
									  // --- if this printer is an cassette printer don't show slide printer images
									  if (_torlafenPrinters.CurrentPrinter is SlidePrinter)
									  {
										 panelExSlides.Style.BackgroundImage = GetImageForLevel(1, 0);
										 labelXSlideType.Text = _torlafenPrinters.CurrentPrinter.MediaType.ToString();
										 labelXSlidesLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusInvalidSlides") + "</div>";
									  }
									  return;
								   }

								   // A nonzero template slide type triggers a compatibility check
								   // against the installed media. Zero takes the else branch,
								   // which simply shows the remaining count.
								   if(_ctrlSlide.CurrentSlideType != 0)
								   {
									  if( _torlafenPrinters.CurrentPrinter is CassettePrinter )
									  {
										 // Polled again so that IsCassetteTypeInstalled,
										 // MediaPercentRemaining and the hopper queries reflect
										 // the printer's state at this point.
										 _cassettePrinter.GetStatus(PrintableInfo.ALL_INFO, _torlafenPrinters.CurrentPrinter);

										 // if this doesn't match up then the cassette is invalid
										 if (_cassettePrinter.IsAutoLoaderAttached && _cassettePrinter.IsCassetteTypeInstalled(_ctrlSlide.CurrentSlideType) == false)
										 {
											panelExCassettes.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.MediaPercentRemaining);
											labelXCassettesRemaining.Text = "<div align=\"center\">Invalid Cassette for Template</div>";
											labelXHopperNumber.Text = "H" + _cassettePrinter.CurrentHopper;
											labelXHopperType.Text = _cassettePrinter.GetHopperStringPosition(_cassettePrinter.CurrentHopper).ToString();
										 }
										 else
										 {
											panelExCassettes.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.MediaPercentRemaining);
											// The %CAS% placeholder in the localized string is
											// replaced by the count of the current hopper, and the
											// hopper label shows "H" followed by the hopper
											// number.
											labelXCassettesRemaining.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusCassettesRemaining").Replace("%CAS%", _cassettePrinter.GetHopperCount(_cassettePrinter.CurrentHopper).ToString()) + " </div>";
											labelXHopperNumber.Text = "H" + _cassettePrinter.CurrentHopper;
											labelXHopperType.Text = _cassettePrinter.GetHopperStringPosition(_cassettePrinter.CurrentHopper).ToString();
										 }

										 labelXHopperType.Text = _cassettePrinter.GetHopperStringPosition(_cassettePrinter.CurrentHopper).ToString();
									  }
										else if (_ctrlSlide.CurrentSlideType != _torlafenPrinters.CurrentPrinter.MediaType)
									  {
										 // --- doesn't match - change the display to report an error
										 if (_torlafenPrinters.CurrentPrinter is SlidePrinter)
										 {
											// The template wants a slide type other than the
											// loaded MediaType. The level image still reflects
											// MediaPercentRemaining, and the type label is set for
											// any printer kind.
											panelExSlides.Style.BackgroundImage = GetImageForLevel(1, _torlafenPrinters.CurrentPrinter.MediaPercentRemaining);                                
											labelXSlidesLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusInvalidSlideForTemplate") + "</div>";
										 }
										 labelXSlideType.Text = _torlafenPrinters.CurrentPrinter.MediaType.ToString();
									  }
									  else
									  {
										 // --- if this printer is an cassette printer don't show slide printer images
										 if (_torlafenPrinters.CurrentPrinter is SlidePrinter)
										 {
											// Types match, so the %SLIDES% placeholder in the
											// localized string is replaced by SlidesRemaining.
											panelExSlides.Style.BackgroundImage = GetImageForLevel(1, _torlafenPrinters.CurrentPrinter.MediaPercentRemaining);                                
											labelXSlidesLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusSlidesRemaining").Replace("%SLIDES%", _torlafenPrinters.CurrentPrinter.SlidesRemaining.ToString()) + " </div>";
										 }
											labelXSlideType.Text = _torlafenPrinters.CurrentPrinter.MediaType.ToString();
									  }
								   }
								   else
								   {
									  // --- if this printer is an cassette printer don't show slide printer images
									  if (_torlafenPrinters.CurrentPrinter is SlidePrinter)
									  {
										 // No template type is selected, so slide printers show
										 // the level, count and type without any compatibility
										 // check.
										 panelExSlides.Style.BackgroundImage = GetImageForLevel(1, _torlafenPrinters.CurrentPrinter.MediaPercentRemaining);
										 labelXSlidesLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusSlidesRemaining").Replace("%SLIDES%", _torlafenPrinters.CurrentPrinter.SlidesRemaining.ToString()) + " </div>";
										 labelXSlideType.Text = _torlafenPrinters.CurrentPrinter.MediaType.ToString();
									  }
									  else if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
									  {
										 // The cassette branch repeats the status poll before
										 // reading level and hopper data, as in the template-type
										 // path above.
										 _cassettePrinter.GetStatus(PrintableInfo.ALL_INFO, _torlafenPrinters.CurrentPrinter);

										 panelExCassettes.Style.BackgroundImage = GetImageForLevel(2, _cassettePrinter.MediaPercentRemaining);
										 labelXCassettesRemaining.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusCassettesRemaining").Replace("%CAS%", _cassettePrinter.GetHopperCount(_cassettePrinter.CurrentHopper).ToString()) + " </div>";
										 labelXHopperNumber.Text = "H" + _cassettePrinter.CurrentHopper;
										 labelXHopperType.Text = _cassettePrinter.GetHopperStringPosition(_cassettePrinter.CurrentHopper).ToString();
									  }
								   }
								   // Runs after every redraw that did not return early on
								   // MediaType 255 or 254, so the slide control sees the new media
								   // state.
								   _ctrlSlide.UpdateSlideTypeCompatibleUI();
                }
					 
            }
            else
            {
                // --- don't show media until we first get a chance to see if we can
                if (_lastSlideValue != 0 || _lastSlideModel != 255 || startup)
                {
                    // Setting the caches to 0 and 255 makes further failed polls skip this block.
                    // When status becomes valid again, any real values that differ trigger a full
                    // redraw in the branch above.
                    _lastSlideValue = 0;
                    _lastSlideModel = 255;

                    panelExSlides.Style.BackgroundImage = GetImageForLevel(1, 0);
                    labelXSlidesLeft.Text = "<div align=\"center\">" + _myStringHandler.GetString("StatusMissingSlides") + "</div>";
                    labelXSlideType.Text = "";
                    _lastSlideModel = 255;
                }
            }
        }

        /// <summary>
        /// Runs one full status cycle. It polls the printer, updates the ribbon and media panels
        /// according to whether the poll succeeded, and then, only on success, reconciles the
        /// highlighted printer and picks the status text and error dialog. Robot errors take
        /// priority over system errors, and system errors take priority over the cover, queue,
        /// paused and idle messages.
        /// </summary>
        private void UpdateSupplies(bool startup)
        {
            // --- This routine is the real big status updater - Updates the Ribbon with the Printer driver info
            var validStatus = false;

            // --- only poll 'everything' if printer is valid
            if (_torlafenPrinters.CurrentPrinter != null)
            {
                // With no current printer nothing is polled, and the cycle is treated like a
                // failed poll.
                validStatus = _torlafenPrinters.CurrentPrinter.GetStatus(PrintableInfo.ALL_INFO, _torlafenPrinters.CurrentPrinter);
            }

            if (validStatus == false)
            {
                // Counts consecutive failed polls. It is reset by a successful poll, or when the
                // no-status display is refreshed below.
                _nValidStatusCounter++;

                // Once the count reaches TimeoutNetworkRetry, EnableTrendnetPrinter is called with
                // the printer name on every further failed poll until the counter is reset.
                if (_nValidStatusCounter >= QuaroTro.Properties.Settings1.Default.TimeoutNetworkRetry && _torlafenPrinters.CurrentPrinter != null)
                {
                    _ctrlSlide.EnableTrendnetPrinter(_torlafenPrinters.CurrentPrinter.PrinterName);
                }
                // The no-status display is refreshed only every TimeoutNoStatusDisplay failures,
                // or at startup. With a setting of 5, it is redrawn on the fifth consecutive
                // failure, and the counter restarts at 0.
                if (_nValidStatusCounter >= QuaroTro.Properties.Settings1.Default.TimeoutNoStatusDisplay || startup)
                {
                    _nValidStatusCounter = 0;
                    UpdateRibbon(startup, false);

                    // Slide media is drawn only when the ShowSlideLevel setting is on and the
                    // printer is a SlidePrinter. Cassette printers always fall into the clearing
                    // branch first and then get their own UpdatePrintableMedia call below.
                    if (QuaroTro.Properties.Settings1.Default.ShowSlideLevel && _torlafenPrinters.CurrentPrinter is SlidePrinter)
                    {
                        UpdatePrintableMedia(startup, false);
                    }
                    else
                    {
                        panelExSlides.Style.BackgroundImage = null;
                        labelXSlidesLeft.Text = "";
                        labelXSlideType.Text = "";
                    }

                    if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                    {
                        UpdatePrintableMedia(startup, false);
                    }
                }
            }
            else
            {
                _nValidStatusCounter = 0;
                UpdateRibbon(startup, true);

                // Same split as in the failed-poll path, but with validStatus true, so the level,
                // hopper and error-state logic in UpdatePrintableMedia runs.
                if (QuaroTro.Properties.Settings1.Default.ShowSlideLevel && _torlafenPrinters.CurrentPrinter is SlidePrinter)
                {
                    UpdatePrintableMedia(startup, true);
                }
                else
                {
                    panelExSlides.Style.BackgroundImage = null;
                    labelXSlidesLeft.Text = "";
                    labelXSlideType.Text = "";
                }

                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    UpdatePrintableMedia(startup, true);
                }
            }

            if (validStatus)
            {
                // If the label shows a different name, the printer panel's ButtonItem whose Name
                // equals the current printer's name is clicked, so the selection UI follows the
                // printer actually being polled.
                if (_torlafenPrinters.CurrentPrinter.PrinterName != labelXPrinter.Text)
                {
                    foreach (var item in itemPanelPrinters.Items)
                    {
                        // The exact type comparison means items of a subclass of ButtonItem are
                        // skipped.
                        if (item.GetType() == typeof(ButtonItem))
                        {
                            var b = item as ButtonItem;

                            if (b.Name == _torlafenPrinters.CurrentPrinter.PrinterName)
                            {
                                _trace.LogMsg("Current Printer not highlighted. Click on " + b.Name);
                                b.RaiseClick();
                                break;
                            }
                        }
                    }
                }

                // --- determine error and update the status dialog if necessary
                // --- placing these in the status list gives them priority over
                // --- other errors that the printer might be reporting
                
                // --- Update the picture on the printer button
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    // Redrawn on each valid poll, because the image and caption depend on whether
                    // an autoloader is attached right now.
                    UpdateButtonImage();
                }

                var errorSet = false;
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    // Refreshes the cassette state so that IsAutoLoaderAttached, RobotError and
                    // SystemError below come from the same read.
                    _cassettePrinter.GetStatus(PrintableInfo.ALL_INFO, _cassettePrinter);
                    if (_cassettePrinter.IsAutoLoaderAttached)
                    {
                        // Only the first robot error in the list is acted on.
                        if (_cassettePrinter.RobotError.Count > 0)
                        {
                            try
                            {
                                var err = (RobotErrors) _cassettePrinter.RobotError[0];
                                errorSet = true;
                                // The dialog is rebuilt only when the first error changes, so the
                                // same error on later polls leaves the label and dialog as they
                                // are. Because errorSet is already true, the method returns below
                                // whether or not anything changed.
                                if (err != _lastRobotErrorDisplayed)
                                {
                                    // Show the Error that's a new errorid if the dialog is still up this method will close it and update to current error 
                                    HideErrorDialog(true , false);
                                    _lastRobotErrorDisplayed = err;
                                    _trace.LogError("Error: " + err);
                                    labelXStatus.Text = GetRobotErrorShortString(err);
                                    panelExInError.Visible = true;
                                    ShowErrorDialog();
                                }
                            }
                            catch (Exception e)
                            {
                                // A failure while casting or showing the dialog is logged.
                                // errorSet may already be true, in which case the system-error and
                                // idle handling are still skipped.
                                _trace.LogError(@"Exception displaying robot error: " + e);
                            }
                        }
                        else
                        {
                            // Show the Robot is good - no error
                            errorSet = false;
                            // Clearing the remembered robot error means the same error is shown
                            // again if it returns later.
                            _lastRobotErrorDisplayed = RobotErrors.None;
                          
                        }

                        // Robot error has been cleared so make sure that all errors in the last set are the same to avoid supurios errors
                        // after we finish robot error display offtimers
                        if (_cassettePrinter.SystemError.Count == 0 && _cassettePrinter.RobotError.Count == 0)
                        {
                            // The system-error memory is cleared as well, so a system error that
                            // reappears later is treated as new and displayed.
                            _lastRobotErrorDisplayed = RobotErrors.None;
                            _lastErrorDisplayed = SPSystemErrors.None;
                            HideErrorDialog(true , false);
                        }
                    }
                }
                // An active robot error suppresses the system-error and idle-status handling for
                // this cycle.
                if (errorSet == true)
                {
                    return;
                }

                // Not a robot error so go ahead and display system error
                if (_torlafenPrinters.CurrentPrinter.SystemError.Count > 0)
                {
                    if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                    {
                        // Without an autoloader, any new first system error is displayed. The same
                        // error on later polls leaves the display unchanged.
                        if (_cassettePrinter.IsAutoLoaderAttached == false)
                        {
                            var err = (SPSystemErrors)_torlafenPrinters.CurrentPrinter.SystemError[0];
                            if (err != _lastErrorDisplayed)
                            {
                                // --- set a class instance so we don't show the error dialog on each status loop 
                                HideErrorDialog(true , false);
                                _lastErrorDisplayed = err;
                                _trace.LogError("System Error " + err);
                                labelXStatus.Text = GetErrorShortString(err);
                                panelExInError.Visible = true;
                                ShowErrorDialog();
                                return;
                            }
                        }
                        else
                        {
                            // With an autoloader, PaperOut and OutputFull are never displayed.
                            // _lastErrorDisplayed is not updated for them, so the previous display
                            // is kept.
                            var err = (SPSystemErrors)_torlafenPrinters.CurrentPrinter.SystemError[0];
                            // --- don't report paper out or output full as errors
                            if (err != _lastErrorDisplayed && err != SPSystemErrors.PaperOut && err != SPSystemErrors.OutputFull)
                            {
                                // --- set a class instance so we don't show the error dialog on each status loop 
                                HideErrorDialog(true , false);
                                _lastErrorDisplayed = err;
                                _trace.LogError("Autoloader System Error " +err);
                                labelXStatus.Text = GetErrorShortString(err);
                                panelExInError.Visible = true;
                                ShowErrorDialog();
                                return;
                            }
                        }
                    }   
                    else
                    {
                        // Slide printers follow the same rule: only a change in the first system
                        // error replaces the dialog and label.
                        var err = (SPSystemErrors)_torlafenPrinters.CurrentPrinter.SystemError[0];
                        if (err != _lastErrorDisplayed)
                        {
                            // --- set a class instance so we don't show the error dialog on each status loop 
                            HideErrorDialog(true , false);
                            _lastErrorDisplayed = err;
                            _trace.LogError("Slide System Error " + err);
                            labelXStatus.Text = GetErrorShortString(err);
                            panelExInError.Visible = true;
                            ShowErrorDialog();
                            return;
                        }
                    }
                }
                else
                {
                    // No system error, so both memories are cleared. The label then shows the
                    // first of these that applies: cover open, queued jobs, robot paused, or idle.
                    _lastRobotErrorDisplayed = RobotErrors.None;
                    _lastErrorDisplayed = SPSystemErrors.None;
                    if (_torlafenPrinters.CurrentPrinter.CoverFlag == SPCoverFlag.Open)
                    {
                        labelXStatus.Text = _myStringHandler.GetString("CoverOpen");
                        panelExInError.Visible = true;
                    }
                    else if (_queueHandler.QueuedJobs.Count > 0)
                    {
                        panelExInError.Visible = false;
                        // The %JOBS% placeholder is replaced by the queue length, and the error
                        // panel is hidden because queued jobs are not an error.
                        labelXStatus.Text = _myStringHandler.GetString("QueueJobStatus").Replace("%JOBS%", _queueHandler.QueuedJobs.Count.ToString());
                    }
                    else if (_torlafenPrinters.CurrentPrinter is CassettePrinter && _cassettePrinter.IsAutoLoaderAttached && _cassettePrinter.RobotPaused)
                    {
                        // The paused state leaves panelExInError as it was, unlike the idle
                        // branch.
                        labelXStatus.Text = "Paused";
                    }
                    else
                    {
                        labelXStatus.Text = _myStringHandler.GetString("StatusIdle");
                        panelExInError.Visible = false;
                    }

                    // Any open error dialog is closed whenever the printer reports no system
                    // error.
                    HideErrorDialog(true , false);
                }
            }
        }

        /// <summary>
        /// Splits a name of the form "Name (detail)" onto two lines. For "Printer X (USB)", '(' is
        /// at 10 and ')' at 14, so the detail is Substring(11, 3) = "USB" and the name is
        /// Substring(0, 9) = "Printer X", giving "Printer X&lt;br/&gt;USB". The character just
        /// before '(' (the space) is dropped. If the first ')' comes before the first '(', or
        /// either is absent, the name is returned unchanged.
        /// </summary>
        private String GetPrinterDisplayName(TorlafenPrinter printer)
        {
            int detailIndex = printer.PrinterName.IndexOf("(",System.StringComparison.OrdinalIgnoreCase);
            int lastDetailIndex = printer.PrinterName.IndexOf(")",System.StringComparison.OrdinalIgnoreCase);

            if (detailIndex != -1 && lastDetailIndex != -1 && lastDetailIndex > detailIndex)
            {
                string protocol = printer.PrinterName.Substring(detailIndex+1, lastDetailIndex-(detailIndex+1));
                string className = printer.PrinterName.Substring(0, detailIndex - 1);

                return string.Format("{0}<br/>{1}", className, protocol);
            }             
            return printer.PrinterName;
        }

        //--- Update the printer button image
        private void UpdateButtonImage()
        {
            // Only the button whose Name equals the current printer's name is changed. Its image
            // and caption are chosen by whether _cassettePrinter has an autoloader; a null
            // _cassettePrinter takes the robotic-feed branch.
            foreach (var item in itemPanelPrinters.Items)
            {
                if (item.GetType() == typeof(ButtonItem))
                {
                    var b = item as ButtonItem;

                    if (b.Name == _torlafenPrinters.CurrentPrinter.PrinterName)
                    {
                        // The image made on the last poll is replaced, so it is released.
                        Image oldImage = b.Image;
                        if (_cassettePrinter != null && !_cassettePrinter.IsAutoLoaderAttached)
                        {
                            // A new Bitmap is created from the embedded resource on every call,
                            // which is why the previous image is disposed below.
                            b.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaroTro.Resources.CassettePrinterSmall.png"));
                            b.Text = b.Text = "<div align=\"center\">" + GetPrinterDisplayName(_torlafenPrinters.CurrentPrinter) + "</div>";
                        }
                        else
                        {
                            b.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaroTro.Resources.AutoloaderSmall.png"));
                            b.Text = "<div align=\"center\">" + GetPrinterDisplayName(_torlafenPrinters.CurrentPrinter) + "<br/>(Robotic Feed)</div>";
                        }
                        // The old image is disposed only after the button holds the new one, so
                        // the button never shows a disposed bitmap.
                        if (oldImage != null)
                        {
                            oldImage.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the stored language and refreshes the form's strings, then redraws supplies with
        /// startup true. Without startup true, the cached _last* values would suppress the redraw
        /// and old-language text would stay in the media labels.
        /// </summary>
        private void LanguageChangedEventHandler(object sender, EventArgs e)
        {
            SetLanguage((Languages)QuaroTro.Properties.Settings1.Default.Language);
            UpdateStrings();
            UpdateSupplies(true);
        }
        #endregion

        #region Settings events
        private void myAdv_TemplateDeleted(object sender, TemplateDeleteEvent e)
        {
            // The current template is cleared through the button's own click path before the slide
            // control is told which template is being deleted.
            buttonXClearTemplate.PerformClick();
            _ctrlSlide.TemplateDeleted(e.TemplateBeingDeleted);
        }

        #endregion

        private void buttonXSettings_Click(object sender, EventArgs e)
        {
            // Both status timers are stopped so that no poll runs while the modal settings form is
            // open. The network timer is restarted below only in ClientOnlyMode.
            timerMonitorStatus.Stop();
            timerNetworkClientOnlyStatus.Stop();
            Cursor = Cursors.WaitCursor;
            Thread.Sleep(100);
            // --- the advanced form contains most of the PS/Lab functionality
            var advancedSettings = new FormAdvanced();
            advancedSettings.LanguageChanged += LanguageChangedEventHandler;
            advancedSettings.LanguageChanged += _ctrlQueue.LanguageChangedEventHandler;
            advancedSettings.LanguageChanged += _ctrlSlide.LanguageChangedEventHandler;
            advancedSettings.TemplateDeleted += myAdv_TemplateDeleted;
            advancedSettings.UpdateMainUI += myAdv_UpdateMainUI;
            advancedSettings.StartPosition = FormStartPosition.CenterParent;
            advancedSettings.AddingTemplate += myAdv_AddingTemplate;
            advancedSettings.ShowDialog();
            Cursor = Cursors.Default;
            // Restarted after the dialog closes, so polling resumes before the string refresh and
            // template reload below.
            timerMonitorStatus.Start();
            if (QuaroTro.Properties.Settings1.Default.ClientOnlyMode)
            {
                timerNetworkClientOnlyStatus.Start();
            }
            // The settings form can ask the application to close.
            if (advancedSettings.CloseAppOnClose)
            {
                Close();
            }

            UpdateStrings();
            _ctrlSlide.UpdateStrings();
            _ctrlQueue.UpdateStrings();

            // Templates are reloaded only when the settings form reports that they changed.
            if(advancedSettings.TemplatesChanged)
            {
              // --- if the user made any changes to the template select template - might be added (selected) or deleted (nothing selected or first in list selected)
              _ctrlSlide.ReloadTemplates();
            }

        }

        private void myAdv_AddingTemplate(object sender, EventArgs e)
        {
            // Adding a template starts from an empty selection, both in the form and in the slide
            // control.
            buttonXClearTemplate.PerformClick();
            _ctrlSlide.ClearTemplate();
        }

        private void myAdv_UpdateMainUI(object sender, EventArgs e)
        {
            // startup true forces a full redraw that ignores the cached supply values.
            UpdateSupplies(true);
        }

        /// <summary>
        /// Runs the startup sequence in a fixed order: registration, driver check and status timer,
        /// update-check counter, login, cassette setup, then the client-only timer.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            _trace.LogMsg("Form1_Shown");
            // --- status display
            panelExInfo.Visible = false;

            // --- if the registration dialog hasn't been shown - DO SHOW IT!
            _trace.LogMsg("Handle Registration");
            // The three settings show the same FormRegister, and the else-if chain shows it at
            // most once per start.
            if (QuaroTro.Properties.Settings1.Default.ShowRegistration)
            {
                _trace.LogMsg("Showing Registration");
                FormRegister frmRegister = new FormRegister();
                frmRegister.StartPosition = FormStartPosition.CenterScreen;
                frmRegister.ShowDialog();
                _trace.LogMsg("Registration Closed");
            }
            else if (QuaroTro.Properties.Settings1.Default.ShowCassetteRegistration)
            {
                _trace.LogMsg("Showing Registration");
                FormRegister frmRegister = new FormRegister();
                frmRegister.StartPosition = FormStartPosition.CenterScreen;
                frmRegister.ShowDialog();
                _trace.LogMsg("Registration Closed");
            }
            else if (QuaroTro.Properties.Settings1.Default.ShowCassetteAutoloaderRegistration)
            {
                _trace.LogMsg("Showing Registration");
                FormRegister frmRegister = new FormRegister();
                frmRegister.StartPosition = FormStartPosition.CenterScreen;
                frmRegister.ShowDialog();
                _trace.LogMsg("Registration Closed");
            }
            else
            {
                _trace.LogMsg("Registration Not Shown");
            }

            // With no driver and not in network mode, the status timer is not started here, so no
            // status polling happens.
            if (_torlafenPrinters.DriverInstalledFlag == false && 
                QuaroTro.Properties.Settings1.Default.NetworkMode == false)
            {
                _trace.LogMsg("No printers installed - warn user");
                var driverWarning = new FormMessage
                {
                    Title = "Error:  No printer is installed",
                    Message = "No printer driver is installed.  Status and printing will be disabled until you install the printer driver and restart the software."
                };
                driverWarning.ShowDialog();
            }
            else
            {
                // The poll interval is taken from the StatusLoopTimeout setting before the first
                // start.
                timerMonitorStatus.Interval = QuaroTro.Properties.Settings1.Default.StatusLoopTimeout;
                timerMonitorStatus.Start();
            }

            // --- place update check here to prevent community refresh problems
            _trace.LogMsg("Handle Check for udpates");
            // The stored counter rises by one per launch until it exceeds the setting. With a
            // setting of 10, it climbs from 0 to 11 over eleven launches, and the twelfth launch
            // checks and resets it. It is reset even when there is no internet connection, so the
            // next attempt waits another full cycle.
            if (QuaroTro.Properties.Settings1.Default.timesSinceLastUpdateCheck > QuaroTro.Properties.Settings1.Default.checkForUpdateEveryXLaunches)
            {
                // --- check to see if we have internet connection, if yes then clear flag
                if (UtilityFunctions.CheckForInternetConnection(500))
                {
                    _trace.LogMsg("Check for Updates valid internet connection");
                    CheckForUpdate();
                }
                else
                {
                    _trace.LogError("Check for Updates Failed no internet connection");
                }
                QuaroTro.Properties.Settings1.Default.timesSinceLastUpdateCheck = 0;
                QuaroTro.Properties.Settings1.Default.Save();
            }
            else
            {
                QuaroTro.Properties.Settings1.Default.timesSinceLastUpdateCheck = QuaroTro.Properties.Settings1.Default.timesSinceLastUpdateCheck + 1;
                _trace.LogMsg("Update times since last update to " + QuaroTro.Properties.Settings1.Default.timesSinceLastUpdateCheck);
                QuaroTro.Properties.Settings1.Default.Save();
            }

            // --- place login after registration
            _trace.LogMsg("Handle Login");
            // Login is shown only when RequireLogin is set, and the user button is shown only in
            // that mode.
            if (QuaroTro.Properties.Settings1.Default.RequireLogin)
            {
                _trace.LogMsg("Showing Login");
                // --- have to hook the user up after we initialize all strings
                if (!ShowLogin())
                {
                    _trace.LogMsg("LogIn Failed");
                    Close();
                }

                buttonXUser.Visible = true;
            }
            else
            {
                _trace.LogMsg("NOT Showing Login");
                buttonXUser.Visible = false;
            }

            // A separate CassettePrinter is built from the printer name and polled just to decide
            // on the idle display and hopper setup. CassetteCleanWarning below is given the
            // _cassettePrinter field instead.
            if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
            {
                // --- poll the cassette printer for status
                CassettePrinter cp = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName);
                cp.GetStatus(PrintableInfo.ALL_INFO, cp);

                if (cp.IsAutoLoaderAttached)
                {
                    SetCassettePrinterIdleDisplay(cp);
                    _trace.LogMsg("Cassette Printer Idle Display Set");
                }

                // --- if we have a printer attached and we haven't configured the hoppers then do so now
                if (cp.IsAutoLoaderAttached && QuaroTro.Properties.Settings1.Default.CassetteTypesConfigured == false)
                {
                    var frmHopperTypes = new FormHopperTypes(false) { StartPosition = FormStartPosition.CenterParent };
                    frmHopperTypes.ShowDialog();
                }

                CassetteCleanWarning(_cassettePrinter);
            }

            // Always start the client mode checker
            if (QuaroTro.Properties.Settings1.Default.ClientOnlyMode)
            {
                // The client-only status timer is started only in ClientOnlyMode.
                timerNetworkClientOnlyStatus.Start();
            }
            _trace.LogMsg("Form1_Shown Exiting");
        }

        private void buttonXUser_Click(object sender, EventArgs e)
        {
            // Admins go to user management first and see the login only if they choose to switch
            // users. Everyone else, including when no user is set, goes straight to the login.
            if (_currentUser != null && _currentUser.UserType == UserType.Admin)
            {
                var l = new FormManageUsers();
                l.StartPosition = FormStartPosition.CenterScreen;
                l.ShowDialog();

                if (l.SwitchUsers)
                {
                    ShowLogin();
                }
            }
            else
            {
                ShowLogin();
            }

        }

        /// <summary>
        /// Closes and disposes the current dialog and sets the field to null, so the next
        /// ShowErrorDialog builds a fresh one. It does nothing when no dialog is open.
        /// </summary>
        private void HideErrorDialog(bool bValidStatus, bool bJobInProgress)
        {
            if (_errorDialog != null)
            {
                _trace.LogMsg("Hiding Error Dialog");
                _errorDialog.Hide();
                _errorDialog.Dispose();
                _errorDialog = null;
            }
        }

        /// <summary>
        /// Builds a message from the first robot error (cassette printers only) and then from the
        /// first system error. A dialog is created only when _errorDialog is null, so if the robot
        /// message opened one, the system message is not shown in the same call. Callers close any
        /// old dialog first, so that a new error gets a fresh one.
        /// </summary>
        private void ShowErrorDialog()
        {
            string imageName = null;
            string dialogMessage = "";

            _trace.LogMsg("Showing Error Dialog");
            try
            {            
                if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
                {
                    RobotErrors err;
                    if (_cassettePrinter.RobotError.Count > 0)
                    {
                        err = (RobotErrors) _cassettePrinter.RobotError[0];
                    }
                    else
                    {
                        err = RobotErrors.None;
                    }

                    // imageName is passed by reference and may be set here. The same variable is
                    // then passed to GetErrorMessagePicture, which can keep or replace it.
                    dialogMessage = GetRobotErrorMessagePicture(err, ref imageName);
                }

                // Robot Error dialog - handle all errors
                if (!string.IsNullOrEmpty(dialogMessage))
                {
                    if (_errorDialog == null)
                    {
                        _trace.LogMsg("Create new Robot Error Dialog");
                        _errorDialog = new FormError();
                        _errorDialog.Button1Title = _myStringHandler.GetString("Ok");
                        _errorDialog.Button2Title = _myStringHandler.GetString("Cancel");
                        _errorDialog.Button3Title = "";
                        _errorDialog.Message = dialogMessage;
                        _errorDialog.StartPosition = FormStartPosition.CenterParent;

                        if (!string.IsNullOrEmpty(imageName))
                        {
                            _errorDialog.ErrorImageResource = imageName;
                        }

                        _errorDialog.Show();
                    }
                    _trace.LogMsg("RobotErrorDialogShown");
                }

                // System Error
                SPSystemErrors sysError;
                if (_torlafenPrinters.CurrentPrinter.SystemError.Count > 0)
                {
                    sysError = (SPSystemErrors) _torlafenPrinters.CurrentPrinter.SystemError[0];
                }
                else
                {
                    sysError = SPSystemErrors.None;
                }

                // Starts true; GetErrorMessagePicture can turn it off to suppress the dialog for
                // that error.
                bool showDialog = true;
                string dialogMessage2 = GetErrorMessagePicture(sysError, ref imageName, ref showDialog);

                if (!string.IsNullOrEmpty(dialogMessage2))
                {
                    if (showDialog)
                    {
                        if (_errorDialog == null)
                        {
                            _trace.LogMsg("Create new System Error Dialog");
                            _errorDialog = new FormError();
                            // Only the system-error dialog is told which error it shows.
                            _errorDialog.Error = sysError;
                            _errorDialog.Button1Title = _myStringHandler.GetString("Ok");
                            _errorDialog.Button2Title = _myStringHandler.GetString("Cancel");
                            _errorDialog.Button3Title = "";
                            _errorDialog.Message = dialogMessage2;
                            _errorDialog.StartPosition = FormStartPosition.CenterParent;

                            if (!string.IsNullOrEmpty(imageName))
                            {
                                _errorDialog.ErrorImageResource = imageName;
                            }

                            _errorDialog.Show();
                        }
                        _trace.LogMsg("SystemErrorDialogShown");
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so the status loop that called this method
                // carries on.
                _trace.LogException("Showing Error Dialog: ", e);
            }
        }

        void ErrorDialog_Button1Pressed(object sender, EventArgs e)
        {
        }

    }
}
