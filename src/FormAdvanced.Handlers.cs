using System;
using System.Reflection;
using System.Windows.Forms;

namespace QuaroTro
{
    public sealed partial class FormAdvanced : DevComponents.DotNetBar.Office2007Form
    {
        #region Template File Management

/// <summary>
/// Installs each chosen template package into the current printer's template folder. Packages are
/// zip files with one top-level folder per template. Every step runs inside one try, so a failure
/// ends the whole batch; it is logged and no message is shown.
/// </summary>
private void buttonXAddTemplate_Click(object sender, EventArgs e)
{
	try
	{
		openFileDialog1.Filter = "TemplateFiles | *." + global::QuaroTro.Properties.Settings1.Default.TemplateExtension;
		openFileDialog1.InitialDirectory = global::QuaroTro.Properties.Settings1.Default.TemplateDirectory;
		openFileDialog1.FileName = "";

		// Listing taken once, before any extraction. Folders created by earlier files in the same
		// batch are not in it, so they don't trigger the overwrite prompt.
		var templatePath = this.GetPrinterTemplatePath();
		var templateListing = new System.IO.DirectoryInfo(templatePath);

        if (System.Windows.Forms.DialogResult.OK == openFileDialog1.ShowDialog())
		{
            foreach (var templatefile in openFileDialog1.FileNames)
            {
                // Set for every chosen file, even one that is skipped below.
                this.TemplatesChanged = true;
			
			    _trace.LogMsg("Adding Template " + templatefile);
			
			    // The next Add dialog opens in the folder of the last file picked. This is saved
			    // even when the file is then rejected.
			    global::QuaroTro.Properties.Settings1.Default.TemplateDirectory = System.IO.Path.GetDirectoryName(templatefile);
			    global::QuaroTro.Properties.Settings1.Default.Save();

				// CheckIfTemplateIdAlreadyUsed shows its own message when it returns true, so a
				// rejected file is skipped here without another prompt.
				if (System.IO.File.Exists(templatefile) && !this.CheckIfTemplateIdAlreadyUsed(templatefile))
				{
					// A valid file has been selected, unzip it to the template directory

					// Verify we are not overwriting an existing template by check the directory

					var previousTemplateSelection = QuaroTro.Properties.Settings1.Default.LastTemplateSelected;
					var templateNameTemp = "";
					var fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();

					// The package is read twice: here only to learn its image name and folder
					// names, and again by FastZip when it extracts. Closing the input stream in
					// the finally releases the file before that second read.
					var fs = System.IO.File.OpenRead(templatefile);
					var entry = new ICSharpCode.SharpZipLib.Zip.ZipInputStream (fs);

					var bOverWrite = false;
					ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
					try
					{
						while ((theEntry = entry.GetNextEntry()) != null)
						{
							// Drops the leading folder, e.g. "Foo/Foo.svg" gives "Foo.svg". A name
							// with no "/" has IndexOf -1 and is kept whole.
							templateNameTemp = theEntry.Name.Substring(theEntry.Name.IndexOf("/") + 1);
							if (templateNameTemp.Contains(".svg"))
							{
								// Entries ending in "_tmp.svg" are never taken as the template
								// image.
								if (!templateNameTemp.Contains("_tmp.svg"))
								{
									// This file is the template image, set it as the last selected
									QuaroTro.Properties.Settings1.Default.LastTemplateSelected = templateNameTemp;
									// Written while scanning, before the overwrite prompt. The
									// check further down compares it against the selection saved
									// before the scan.
									QuaroTro.Properties.Settings1.Default.Save();
								}
							}

							// An entry collides when it names an existing folder. That covers a
							// directory entry such as "Foo/" after trimming, and any file entry
							// whose first segment is "Foo".
							foreach (var templateDirectory in templateListing.GetDirectories())
							{
								if (templateDirectory.Name == theEntry.Name.Trim(new char[] { '/' }))
								{
									bOverWrite = true;
									break;
								}
								if (templateDirectory.Name == theEntry.Name.Split('/')[0])
								{
									bOverWrite = true;
									break;
								}
							}						
						}
					}
					finally
					{
						entry.Close();
					}

					if (bOverWrite)
					{
                        var msg = new QuaroTro.FormMessage();
                        msg.Title = "Overwrite Template?";
                        msg.Message = "You are attempting to overwrite an existing template, are you sure you want to continue?";
                        var result = msg.ShowDialog();
						
						if (result == DialogResult.Cancel)
						{
							// Skips only this package; the remaining chosen files are still
							// processed.
							continue;
						}
						
						// UI will update automatically when showing a new template IF we are overwriting the currently selected template
						if (previousTemplateSelection == QuaroTro.Properties.Settings1.Default.LastTemplateSelected)
						{
							this.OnTemplateAdded(null);
						}
					}

					// Extracts every entry into the printer's template path, keeping each entry's
					// folder. An existing template folder of the same name gets its files
					// replaced, which is why the prompt above comes first.
					fastZip.ExtractZip(templatefile, templatePath, string.Empty);
				}
            }
		}

		// Runs even when the dialog was cancelled, so the list always matches the folders on disk.
		this.GetTemplateHandler().RefreshTemplates();
		this.ReloadTemplateList();

		}
		catch (Exception ex)
		{
			_trace.LogException("AddingTemplate: ", ex);
		}
  }

        /// <summary>
        /// Re-installs packages that Remove packed into the deleted-templates folder of the current
        /// printer type. There is no overwrite prompt here.
        /// </summary>
        private void buttonXRecoverDeletedTemplates_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "TemplateFiles | *." + global::QuaroTro.Properties.Settings1.Default.TemplateExtension;
            string deletedTemplatesFolder =
            _torlafenPrinters.CurrentPrinter is CassettePrinter ? TemplateHandler.DeletedCassetteTemplatePath : TemplateHandler.DeletedSlideTemplatePath;
            openFileDialog1.InitialDirectory = deletedTemplatesFolder;
            openFileDialog1.FileName = "";

            var templatePath = this.GetPrinterTemplatePath();

            if (System.Windows.Forms.DialogResult.OK == openFileDialog1.ShowDialog())
            {
                // Set once for the whole batch, before any file is checked.
                this.TemplatesChanged = true;
                foreach (var templatefile in openFileDialog1.FileNames)
            	{			
                	_trace.LogMsg("Adding Template " + templatefile);
			
               	 	global::QuaroTro.Properties.Settings1.Default.TemplateDirectory = System.IO.Path.GetDirectoryName(templatefile);
               		 global::QuaroTro.Properties.Settings1.Default.Save();
				
                	if (System.IO.File.Exists(templatefile) && !this.CheckIfTemplateIdAlreadyUsed(templatefile))
                   	 {
                        // Each package has its own try, so one failing package shows the error and
                        // the loop moves on to the next.
                        try
                       	    {
                            	var fastZip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                           	 	fastZip.ExtractZip(templatefile, templatePath, string.Empty);
                        	}
                       	catch (Exception ex)
                        	{
                            	System.Windows.Forms.MessageBox.Show("Error trying to recover template.  Restart the software and try again.");
                            	_trace.LogException("Trying to recover template: ", ex);
                        	}
                   	 }
          }
      }

      // The list is refreshed after the loop, including when the dialog was cancelled.
      this.GetTemplateHandler().RefreshTemplates();
      this.ReloadTemplateList();
}

private void checkBoxXShowSlideLevel_CheckedChanged(object sender, EventArgs e)
{
	// Skipped while the form fills its controls, so loading doesn't save the value it just read.
	if (this._fLoadingForm) return;

	global::QuaroTro.Properties.Settings1.Default.ShowSlideLevel = checkBoxXShowSlideLevel.Checked;
	global::QuaroTro.Properties.Settings1.Default.Save();
	// Raises UpdateMainUI so the main window can redraw with the new setting.
	this.OnUpdateMainUI(null);
}

#endregion

        #region Printer Settings

private void buttonXSetSlideType_Click(object sender, EventArgs e)
{
	try
	{
		// Convert.ToByte throws for values outside 0 to 255. The catch logs it, and the pause and
		// refresh below still run.
		byte slideType = Convert.ToByte(integerInputCurrentSlideType.Value);
		_torlafenPrinters.CurrentPrinter.SetSlideType(slideType);
	}
	catch (Exception exception)
	{
		this._trace.LogException("Setting Slide Type", exception);
	}
	// Gives the printer time to apply the setting before UpdateUI reads its status back.
	System.Threading.Thread.Sleep(1000);
	this.UpdateUI();
}

private void checkBoxXPreload_CheckedChanged(object sender, EventArgs e)
{
	// UpdateUI sets this box while _fLoadingForm is true, so showing the printer's state never
	// sends it back to the printer.
	if (_fLoadingForm) return;

	if (checkBoxXPreload.Checked)
	{
		// Preload mode is sent as 1 for on and 0 for off.
		_torlafenPrinters.CurrentPrinter.SetSlidePreloadMode(1);
	}
	else
	{
		_torlafenPrinters.CurrentPrinter.SetSlidePreloadMode(0);
	}
	System.Threading.Thread.Sleep(1000);
	this.UpdateUI();
}

#endregion

        #region Plugin/LIS Settings

private void expandablePanelPlugins_ExpandedChanging(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
{
	// Only opening collapses the other panels; closing this one leaves the others as they are.
	if (e.NewExpandedValue == true)
	{
		if (expandablePanelAdvSettings.Expanded == true)
		{
			expandablePanelAdvSettings.Expanded = false;
		}
		if (expandablePanelLogging.Expanded == true)
		{
			expandablePanelLogging.Expanded = false;
		}
		if (this.expandablePanelPrinterInfo.Expanded == true)
		{
			this.expandablePanelPrinterInfo.Expanded = false;
		}
		if (this.expandablePanelTemplates.Expanded == true)
		{
			this.expandablePanelTemplates.Expanded = false;
		}
		if (this.expandablePanelSWSettings.Expanded == true)
		{
			this.expandablePanelSWSettings.Expanded = false;
		}
		if (this.expandablePanelSoftwareInfo.Expanded == true)
		{
			this.expandablePanelSoftwareInfo.Expanded = false;
		}
	}
}

private void buttonXClearLog_Click(object sender, EventArgs e)
{
	try
	{
		// File.Delete does not throw when the file is already missing. The log view then shows
		// only the column headers.
		System.IO.File.Delete(_logFile);
	}
	catch (Exception ex)
	{
		this._trace.LogException("Unable to delete log file " + _logFile, ex);
	}
	this.UpdateLogView();
}

private void buttonXRibbonCalibration_Click(object sender, EventArgs e)
{
	// Calibration is attempted only when a ribbon is reported. None and Missing both lead to the
	// no-ribbon message.
	if (_torlafenPrinters.CurrentPrinter.RibbonType != RibbonModels.None && _torlafenPrinters.CurrentPrinter.RibbonType != RibbonModels.Missing)
	{
		if (_torlafenPrinters.CurrentPrinter.PerformRibbonCalibration())
		{
			QuaroTro.FormMessage msg = new FormMessage();
			msg.Title = _myStringHandler.GetString("Success");
			msg.Message = _myStringHandler.GetString("RibbonCalSuccess");
			msg.ShowDialog();
		}
		else
		{
			QuaroTro.FormMessage msg = new FormMessage();
			msg.Title = _myStringHandler.GetString("Error");
			msg.Message = _myStringHandler.GetString("RibbonCalError");
			msg.ShowDialog();
		}
	}
	else
	{
		QuaroTro.FormMessage msg = new FormMessage();
		msg.Title = _myStringHandler.GetString("RibbonCalNoRibbonErrorTitle");
		msg.Message = _myStringHandler.GetString("RibbonCalNoRibbonErrorMsg");
		msg.ShowDialog();
	}
}

private void buttonXLearnMore_Click(object sender, EventArgs e)
{
	// Opens the address held in the setting with the shell's default handler.
	System.Diagnostics.Process.Start(global::QuaroTro.Properties.Settings1.Default.LearnMorePESite);
}

#endregion

        #region Software Info

/// <summary>
/// Asks the updater about firmware for every connected printer and about the software, then offers
/// to start the update. Only the software part is inside the try.
/// </summary>
private void buttonXCheckForUpdates_Click(object sender, EventArgs e)
{
	Cursor = Cursors.WaitCursor;
	var strversion = "";
	var sfwcommandlineargs = "";
	var bFWUpdateAvailable = false;

	// Each printer that answers appends its own argument group to the line, e.g. ` -fwprinter"P1"
	// -fwver1.23 -fwcassetteTrue -fwrobotFalse`. A bool prints as True or False.
	foreach (TorlafenPrinter prFW in _torlafenPrinters.Printers)
	{
		var cassette = false;
		var robot = false;
		if (prFW is CassettePrinter)
		{
			cassette = true;
			// Cassette printers are queried through a fresh CassettePrinter object of the same
			// name, not through the shared printer object.
			var cp = new CassettePrinter(prFW.PrinterName);
			if (cp.GetStatus(3, cp))
			{
				// Substring(0, 4) requires a firmware string of at least four characters.
				strversion = cp.FWVersion.Substring(0, 4);
				sfwcommandlineargs += " -fwprinter\"" + prFW.PrinterName + "\"  -fwver" + strversion + " -fwcassette" + cassette + " -fwrobot"+ robot;

				if (cp.IsAutoLoaderAttached)
				{
					robot = true;
					strversion = cp.RobotFirmware.Substring(0, 4);
					// An attached autoloader adds a second group for the same printer, with the
					// robot's firmware version and -fwrobotTrue.
					sfwcommandlineargs += " -fwprinter\"" + prFW.PrinterName + "\"  -fwver" + strversion + " -fwcassette" + cassette + " -fwrobot" + robot;
				}
			}
		}
		else
		{
			if (prFW.GetStatus(3, prFW))
			{
				strversion = prFW.FWVersion.Substring(0, 4);
				sfwcommandlineargs += " -fwprinter\"" + prFW.PrinterName + "\"  -fwver" + strversion + " -fwcassette" + cassette + " -fwrobot" + robot;
			}
		}
	}

	// Firmware is checked only when at least one printer answered its status request.
	if (!string.IsNullOrEmpty(sfwcommandlineargs))
	{
		_trace.LogMsg("Check for FW Update. CmdLine: " + sfwcommandlineargs);
		_updater.FWUpdateAvailable(sfwcommandlineargs, System.Windows.Forms.Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe", global::QuaroTro.Properties.Settings1.Default.UpdateLocation, System.Windows.Forms.Application.ProductVersion, out bFWUpdateAvailable);
		if (bFWUpdateAvailable)
		{
			_trace.LogMsg("FW Update IS available.");
		}
	}

	try
	{
		_trace.LogMsg("Check for SW Update");
		var bSWUpdateAvailable = false;
		_updater.SWUpdateAvailable(global::QuaroTro.Properties.Settings1.Default.Printer, System.Windows.Forms.Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe", System.Windows.Forms.Application.ProductVersion, global::QuaroTro.Properties.Settings1.Default.UpdateLocation, out bSWUpdateAvailable);
		if (bSWUpdateAvailable)
		{
			_trace.LogMsg("SW Update IS available.");
		}

		Cursor = Cursors.Default;

		if (bSWUpdateAvailable || bFWUpdateAvailable) // Either one
		{
			// The restart wording is used only when the software itself will be updated; a
			// firmware-only update keeps the app running.
			var updateMsg = _myStringHandler.GetString("UpdateAvailMsgWithRestart");
			if (!bSWUpdateAvailable)
			{
				updateMsg = _myStringHandler.GetString("UpdateAvailMsg");
			}
			var rs = DevComponents.DotNetBar.MessageBoxEx.Show(updateMsg, _myStringHandler.GetString("UpdateAvailTitle"), MessageBoxButtons.OKCancel);
			if (rs == System.Windows.Forms.DialogResult.OK)
			{
				// A restart path is passed only for a software update, because only then is the
				// app closed below.
				var sfwRestart = "";
				if (bSWUpdateAvailable)
				{
					sfwRestart = System.Windows.Forms.Application.ExecutablePath;
				}

				_updater.StartUpdate(System.Windows.Forms.Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe", System.Windows.Forms.Application.ProductVersion, 
					sfwcommandlineargs, global::QuaroTro.Properties.Settings1.Default.UpdateLocation, sfwRestart);
                        if (bSWUpdateAvailable)
                        {
                            // Set before Close so the owner sees the flag when it handles this
                            // form closing.
                            CloseAppOnClose = true;
                            this.Close();
                        }
					
            }
		}
		else
		{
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

private void expandablePanelSoftwareInfo_ExpandedChanging(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
{
	if (e.NewExpandedValue == true)
	{
		if (expandablePanelAdvSettings.Expanded == true)
		{
			expandablePanelAdvSettings.Expanded = false;
		}
		if (this.expandablePanelSWSettings.Expanded == true)
		{
			this.expandablePanelSWSettings.Expanded = false;
		}
		if (this.expandablePanelPrinterInfo.Expanded == true)
		{
			this.expandablePanelPrinterInfo.Expanded = false;
		}
		if (this.expandablePanelLogging.Expanded == true)
		{
			this.expandablePanelLogging.Expanded = false;
		}
		if (this.expandablePanelSoftwareInfo.Expanded == true)
		{
			this.expandablePanelSoftwareInfo.Expanded = false;
		}
		if (this.expandablePanelTemplates.Expanded == true)
		{
			this.expandablePanelTemplates.Expanded = false;
		}
	}
}

private void buttonXTransferLicenseToComputer_Click(object sender, EventArgs e)
{

	// A failed transfer is only logged. The software info is refreshed either way, so the license
	// count shown reflects the actual result.
	if (!LicenseManager.Transfer_USBtoPC(System.Windows.Forms.Application.StartupPath))
	{
        this._trace.LogError("Error TransferLicenseToComputer");
	}
	this.UpdateSoftwareInfo();
}

#endregion

        #region Licence Transfer
private void buttonXTransferLicenseToUSB_Click(object sender, EventArgs e)
{
	if (!LicenseManager.Transfer_PCtoUSB(System.Windows.Forms.Application.StartupPath))
	{
        this._trace.LogError("Error TransferLicenseToComputer");
	}
	this.UpdateSoftwareInfo();
}
#endregion

        #region Software Info Panel
private void buttonXClear_Click(object sender, EventArgs e)
{
	panelEx1.Text = "";
}



/// <summary>
/// License and version are read again each time the panel opens, because a transfer may have
/// changed them.
/// </summary>
private void expandablePanelSoftwareInfo_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
{
	if (e.NewExpandedValue == true)
	{
		this.UpdateSoftwareInfo();
	}
}

#endregion

        #region LIS and Scanner Default Templates
private void buttonXLISDefault_Click(object sender, EventArgs e)
{
	// Only the first selected item counts. Its Name is the template's full path, so GetFileName
	// leaves the file name, which is what gets stored.
	if (itemPanel1.SelectedItems.Count > 0)
	{
		DevComponents.DotNetBar.ButtonItem buttonItem = (DevComponents.DotNetBar.ButtonItem)itemPanel1.SelectedItems[0];
		var thumbNailName = System.IO.Path.GetFileName(buttonItem.Name);
		if (!string.IsNullOrEmpty(thumbNailName))
		{
			// Cassette and slide printers keep separate LIS defaults.
			if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
			{
				global::QuaroTro.Properties.Settings1.Default.PluginDefaultTemplateCassette = thumbNailName;
			}
			else
			{
				global::QuaroTro.Properties.Settings1.Default.PluginDefaultTemplate = thumbNailName;
			}
			global::QuaroTro.Properties.Settings1.Default.Save();
			this.ReloadTemplateList();
			UpdateLISDefaultButtons();
		}
	}
}
/// <summary>
/// Set is enabled only when the selection differs from the stored default, compared
/// case-insensitively. Clear is enabled only when a default is stored, with "" meaning none.
/// </summary>
private void UpdateLISDefaultButtons()
{
	if (itemPanel1.SelectedItems.Count > 0)
	{
		DevComponents.DotNetBar.ButtonItem buttonItem = (DevComponents.DotNetBar.ButtonItem)itemPanel1.SelectedItems[0];
		var thumbNailName = System.IO.Path.GetFileName(buttonItem.Name);

		if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
		{
			if (thumbNailName.ToLower() == global::QuaroTro.Properties.Settings1.Default.PluginDefaultTemplateCassette.ToLower())
			{
				this.buttonXLISDefault.Enabled = false;
			}
			else
			{
				this.buttonXLISDefault.Enabled = true;
			}
		}

		else if (thumbNailName.ToLower() == global::QuaroTro.Properties.Settings1.Default.PluginDefaultTemplate.ToLower())
		{
			this.buttonXLISDefault.Enabled = false;
		}
		else
		{
			this.buttonXLISDefault.Enabled = true;
		}

	}
	else
	{
		this.buttonXLISDefault.Enabled = false;
	}

	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
		if (QuaroTro.Properties.Settings1.Default.PluginDefaultTemplateCassette == "")
		{
			this.buttonXClearLISDefault.Enabled = false;
		}
		else
		{
			this.buttonXClearLISDefault.Enabled = true;
		}
	}
	else
	{
		if (QuaroTro.Properties.Settings1.Default.PluginDefaultTemplate == "")
		{
			this.buttonXClearLISDefault.Enabled = false;
		}
		else
		{
			this.buttonXClearLISDefault.Enabled = true;
		}
	}


}

/// <summary>
/// Same rules as UpdateLISDefaultButtons, applied to the scanner defaults.
/// </summary>
private void UpdateScannerDefaultButtons()
{
	if (itemPanel1.SelectedItems.Count > 0)
	{
		DevComponents.DotNetBar.ButtonItem buttonItem = (DevComponents.DotNetBar.ButtonItem)itemPanel1.SelectedItems[0];
		var thumbNailName = System.IO.Path.GetFileName(buttonItem.Name);

		if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
		{
			if (thumbNailName.ToLower() == global::QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplateCassette.ToLower())
			{
				this.buttonXSetScannerDefault.Enabled = false;
			}
			else
			{
				this.buttonXSetScannerDefault.Enabled = true;
			}
		}

		else if (thumbNailName.ToLower() == global::QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplate.ToLower())
		{
			this.buttonXSetScannerDefault.Enabled = false;
		}
		else
		{
			this.buttonXSetScannerDefault.Enabled = true;
		}
	}
	else
	{
		this.buttonXSetScannerDefault.Enabled = false;
	}

	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
		if (QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplateCassette == "")
		{
			this.buttonXClearScannerDefault.Enabled = false;
		}
		else
		{
			this.buttonXClearScannerDefault.Enabled = true;
		}
	}
	else
	{
		if (QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplate == "")
		{
			this.buttonXClearScannerDefault.Enabled = false;
		}
		else
		{
			this.buttonXClearScannerDefault.Enabled = true;
		}
	}
}
private void itemPanel1_SelectedIndexChanged(object sender, EventArgs e)
{
}
private void buttonXClearLISDefault_Click(object sender, EventArgs e)
{
	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
		QuaroTro.Properties.Settings1.Default.PluginDefaultTemplateCassette = "";
	}
	else
	{
		QuaroTro.Properties.Settings1.Default.PluginDefaultTemplate = "";
	}
	QuaroTro.Properties.Settings1.Default.Save();
	this.ReloadTemplateList();
	UpdateLISDefaultButtons();
}
private void buttonXClearScannerDefault_Click(object sender, EventArgs e)
{
	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
		QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplateCassette = "";
	}
	else
	{
		QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplate = "";
	}
	QuaroTro.Properties.Settings1.Default.Save();
	this.ReloadTemplateList();
	UpdateScannerDefaultButtons();
}

private void buttonXSetScannerDefault_Click(object sender, EventArgs e)
{
	if (itemPanel1.SelectedItems.Count > 0)
	{
		DevComponents.DotNetBar.ButtonItem buttonItem = (DevComponents.DotNetBar.ButtonItem)itemPanel1.SelectedItems[0];
		var thumbNailName = System.IO.Path.GetFileName(buttonItem.Name);
		if (!string.IsNullOrEmpty(thumbNailName))
		{
			if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
			{
				global::QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplateCassette = thumbNailName;
			}
			else
			{
				global::QuaroTro.Properties.Settings1.Default.ScannerDefaultTemplate = thumbNailName;
			}
			global::QuaroTro.Properties.Settings1.Default.Save();
			this.ReloadTemplateList();
			UpdateScannerDefaultButtons();
		}
	}
}
#endregion

private void UncheckAll()
{
	for (int i = 0; i < itemPanel1.Items.Count; i++)
	{
		DevComponents.DotNetBar.ButtonItem btn = itemPanel1.Items[i] as DevComponents.DotNetBar.ButtonItem;
		try
		{
			btn.Checked = false;
		}
		catch (Exception ex)
		{
			var str = ex.Message;
		}
	}
}

/// <summary>
/// Items are matched by Name, which is the template's full path and so unique per template. With
/// null, nothing is changed.
/// </summary>
private void UncheckAllBut(DevComponents.DotNetBar.ButtonItem btn)
{
	// Uncheck all unless arg button is passed,then keep that one checked.
	if (null != btn)
	{
		for (int i = 0; i < itemPanel1.Items.Count; i++)
		{
			DevComponents.DotNetBar.ButtonItem btnChecked = itemPanel1.Items[i] as DevComponents.DotNetBar.ButtonItem;
			if (btnChecked.Name != btn.Name)
			{
				try
				{
					btnChecked.Checked = false;
				}
				catch (Exception ex)
				{
					var str = ex.Message;
				}
			}
		}
		btn.Checked = true;
	}
}

private void itemPanel1_ItemClick(object sender, EventArgs e)
{
	// A click can change the selection, so both sets of default buttons are re-evaluated.
	UpdateLISDefaultButtons();
	UpdateScannerDefaultButtons();
}

#region Pending Queue Options

private void checkBoxXMoveAllScannedJobsToPending_CheckedChanged(object sender, EventArgs e)
{
    // Not guarded by _fLoadingForm. During load it saves back the value just read.
    global::QuaroTro.Properties.Settings1.Default.MoveAllScannedJobsToPending = checkBoxXMoveAllScannedJobsToPending.Checked;
    global::QuaroTro.Properties.Settings1.Default.Save();
}

private void checkBoxXMoveAllLISJobsToPending_CheckedChanged(object sender, EventArgs e)
{
    global::QuaroTro.Properties.Settings1.Default.MoveAllLISJobsToPending = checkBoxXMoveAllLISJobsToPending.Checked;
    global::QuaroTro.Properties.Settings1.Default.Save();
}

#endregion 

#region Color Offsets

private void buttonXSetColorType2Offset_Click(object sender, EventArgs e)
{
	// The (byte) cast keeps only the low eight bits of the input value.
	byte ribbonOffsetValue = (byte)integerInputColorType2Offset.Value;
	_torlafenPrinters.CurrentPrinter.SetRibbonHeat(ribbonOffsetValue, SPRibbonTypes.Color2);

	// The do-while reads the status 6 times: once, then 5 more while the counter counts down from
	// 5 to 0. The worst case is 700 + 6 × 200 = 1900 ms before the error is shown.
	int iTimeOutAttempts = 5;
	Cursor = Cursors.WaitCursor;
	System.Threading.Thread.Sleep(700); // These printers are slow!

	do
	{
		// Allow printer some time to update it's status, value should now be updated in our printer object.
		_torlafenPrinters.CurrentPrinter.GetStatus(3, _torlafenPrinters.CurrentPrinter);
		// The reading is cast to byte so it compares equal to the byte that was sent.
		if ((byte)_torlafenPrinters.CurrentPrinter.RibbonBurnAdjustColor2 == ribbonOffsetValue)
		{
			Cursor = Cursors.Default;
			return;
		}
		System.Threading.Thread.Sleep(200);
	} while (iTimeOutAttempts-- > 0);

	Cursor = Cursors.Default;
	MessageBox.Show(_myStringHandler.GetString("ErrColor2Offset"));
}
private void buttonXSetBlackType2Offset_Click(object sender, EventArgs e)
{
	// The same send-and-poll steps as the colour offset, for the mono type 2 ribbon.
	byte ribbonOffsetValue = (byte)integerInputBlackType2Offset.Value;
	_torlafenPrinters.CurrentPrinter.SetRibbonHeat(ribbonOffsetValue, SPRibbonTypes.Mono2);

	int iTimeOutAttempts = 5;
	Cursor = Cursors.WaitCursor;
	System.Threading.Thread.Sleep(700); // These printers are slow!

	do
	{
		// Allow printer some time to update it's status, value should now be updated in our printer object.
		_torlafenPrinters.CurrentPrinter.GetStatus(3, _torlafenPrinters.CurrentPrinter);
		if ((byte)_torlafenPrinters.CurrentPrinter.RibbonBurnAdjustMono2 == ribbonOffsetValue)
		{
			Cursor = Cursors.Default;
			return;
		}
		System.Threading.Thread.Sleep(200);
	} while (iTimeOutAttempts-- > 0);

	Cursor = Cursors.Default;
	MessageBox.Show(_myStringHandler.GetString("ErrBlk2Offset"));
}

#endregion 

#region Cassette Printer Settings

private void buttonXHopperDialog_Click(object sender, EventArgs e)
{
	var frmHopperTypes = new FormHopperTypes(true);
	frmHopperTypes.StartPosition = FormStartPosition.CenterScreen;
	frmHopperTypes.ShowDialog();
}
private void comboBoxExCassetteMode_SelectedIndexChanged(object sender, EventArgs e)
{
	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
        var tmpPrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName); // use a local that doesn't change any readings in the current printer
		if (tmpPrinter.GetStatus(3, _torlafenPrinters.CurrentPrinter))
		{
			// The combo's index is the mode byte sent to the printer, so item order must match the
			// printer's modes.
			var newMode = (byte)this.comboBoxExCassetteMode.SelectedIndex;
			var bSetMode = tmpPrinter.SetCassetteControlMode(newMode);
			System.Threading.Thread.Sleep(500);

			// Sometimes the printer doesn't handle the setting properly, so try again, but don't attemp too many times / might tie up this Advanced dialog.
			if (!bSetMode || (tmpPrinter.GetStatus(3, _torlafenPrinters.CurrentPrinter) && (tmpPrinter.LoadControlMode != newMode)))
			{
				bSetMode = tmpPrinter.SetCassetteControlMode(newMode);
			}
			System.Threading.Thread.Sleep(500);

			// We tried ... we failed. Oh well, at least this isn't an enterprise app.
			if (!bSetMode || (tmpPrinter.GetStatus(3, _torlafenPrinters.CurrentPrinter) && (tmpPrinter.LoadControlMode != newMode)))
			{
				MessageBox.Show(_myStringHandler.GetString("CasControlModeNotUpdated"));
			}
		}
	}
}
private void buttonXAutoModeDelay_Click(object sender, EventArgs e)
{
	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
        var tmpPrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName); // use a local that doesn't change any readings in the current printer
		if (tmpPrinter.GetStatus(3, tmpPrinter))
		{
			// Maps 1.0 upward in steps of 0.02 to 0, 1, 2 and so on; e.g. 1.5 gives 0.5 / 0.02 =
			// 25. The 0.001 lifts a quotient just below a whole number, so the cast doesn't
			// truncate it one step down. Only inputs from 1.0 to 6.1 fit a byte.
			var newAutoDelay = (byte)(((this.doubleInput1.Value - 1.0) / 0.02) + 0.001);
			tmpPrinter.SetCassetteAutoModeDelay(newAutoDelay);
		}
	}
}
private void checkBoxShowInputEmpty_CheckedChanged(object sender, EventArgs e)
{
	if (this.checkBoxShowInputEmpty.Checked)
	{
		global::QuaroTro.Properties.Settings1.Default.ShowCassettePaperOut = true;
	}
	else
	{
		global::QuaroTro.Properties.Settings1.Default.ShowCassettePaperOut = false;
	}
	global::QuaroTro.Properties.Settings1.Default.Save();
}
private void checkBoxShowOutputFull_CheckedChanged(object sender, EventArgs e)
{
	if (this.checkBoxShowOutputFull.Checked)
	{
		global::QuaroTro.Properties.Settings1.Default.ShowCassetteOutputFull = true;
	}
	else
	{
		global::QuaroTro.Properties.Settings1.Default.ShowCassetteOutputFull = false;
	}
	global::QuaroTro.Properties.Settings1.Default.Save();
}
private void buttonXSetAutoloaderDisplay_Click(object sender, EventArgs e)
{
	// The four lines are saved before the printer is checked, so they persist even with no
	// autoloader attached.
	global::QuaroTro.Properties.Settings1.Default.AutoloaderIdleString.Clear();
	global::QuaroTro.Properties.Settings1.Default.AutoloaderIdleString.Add(this.textBoxXAutoloaderLine1.Text);
	global::QuaroTro.Properties.Settings1.Default.AutoloaderIdleString.Add(this.textBoxXAutoloaderLine2.Text);
	global::QuaroTro.Properties.Settings1.Default.AutoloaderIdleString.Add(this.textBoxXAutoloaderLine3.Text);
	global::QuaroTro.Properties.Settings1.Default.AutoloaderIdleString.Add(this.textBoxXAutoloaderLine4.Text);
	global::QuaroTro.Properties.Settings1.Default.Save();

	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
        var tmpPrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName); // use a local that doesn't change any readings in the current printer
		if (tmpPrinter.GetStatus(3, tmpPrinter))
		{
			if (tmpPrinter.IsAutoLoaderAttached)
			{
				// Every line, including the fourth, ends with a newline. On Windows, lines "A",
				// "B", "", "" become "A\r\nB\r\n\r\n\r\n".
				var newDisplayString = this.textBoxXAutoloaderLine1.Text + System.Environment.NewLine +
									   this.textBoxXAutoloaderLine2.Text + System.Environment.NewLine +
									   this.textBoxXAutoloaderLine3.Text + System.Environment.NewLine +
									   this.textBoxXAutoloaderLine4.Text + System.Environment.NewLine;
				if (newDisplayString.Contains("%PR%"))
				{
					// %PR% is replaced with the ribbon remaining at the moment of sending. The
					// saved lines keep the placeholder.
					newDisplayString = newDisplayString.Replace("%PR%", tmpPrinter.RibbonRemaining.ToString());
				}

				tmpPrinter.SetRobotDisplayString(newDisplayString);
			}
		}
	}
}

private void buttonXRestoreAutoloaderDefaults_Click(object sender, EventArgs e)
{
	if (_torlafenPrinters.CurrentPrinter is CassettePrinter)
	{
        var tmpPrinter = new CassettePrinter(_torlafenPrinters.CurrentPrinter.PrinterName); // use a local that doesn't change any readings in the current printer
		if (tmpPrinter.GetStatus(3, tmpPrinter))
		{
			if (tmpPrinter.IsAutoLoaderAttached)
			{
				// Only sent when an autoloader is reported attached.
				tmpPrinter.RestoreAutoloaderFactoryDefaults();
			}
		}
	}
}

#endregion 

#region Startup options for Networking & Client ID

private void checkBoxXClientOnlyMode_CheckedChanged(object sender, EventArgs e)
{
    global::QuaroTro.Properties.Settings1.Default.ClientOnlyMode = checkBoxXClientOnlyMode.Checked;

    // Server and client mode are kept in step only while network mode is on.
    if (checkBoxXNetworkMode.Checked == true)
    {
        if (LicenseManager.IsLicenseFound(Application.StartupPath))
        {
            // If we've just enabled client, then leave server unchecked, otherwise (can't have both off) set it if client is not checked.
            checkBoxXServerOnlyMode.Checked = !checkBoxXClientOnlyMode.Checked;
        }
        else
        {
            // Can't be in server mode without a license
            checkBoxXServerOnlyMode.Checked = false;
        }
    }

    global::QuaroTro.Properties.Settings1.Default.Save();
    LoadClientOnlyUI();
}

private void buttonXBrowseNetwork_Click(object sender, EventArgs e)
{
    FolderBrowserDialog folderBrowserDialogClientOnlyMode = new FolderBrowserDialog();
    Type folderBrowserType = folderBrowserDialogClientOnlyMode.GetType();
    // rootFolder is a private field of the dialog and can only be reached by reflection. Setting
    // it makes the dialog start at that root instead of the desktop.
    FieldInfo fieldInfo = folderBrowserType.GetField("rootFolder", BindingFlags.NonPublic | BindingFlags.Instance);
    var networkRootFolder = (Environment.SpecialFolder)18; // network neighbourhood, has no named member in the enum
    // Mono's folder dialog knows no network neighbourhood; there it starts at its own root.
    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        fieldInfo.SetValue(folderBrowserDialogClientOnlyMode, networkRootFolder);
    // The chosen path is stored only on OK; cancelling keeps the previous watch folder.
    if (folderBrowserDialogClientOnlyMode.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
    {
        textBoxXNetworkPath.Text = folderBrowserDialogClientOnlyMode.SelectedPath.ToString();
        global::QuaroTro.Properties.Settings1.Default.ClientServerWatchFolderPath = folderBrowserDialogClientOnlyMode.SelectedPath.ToString();
        global::QuaroTro.Properties.Settings1.Default.Save();
    }
}

private void buttonXClientNameSet_Click(object sender, EventArgs e)
{
    // Stored as typed; an empty name is saved too.
    global::QuaroTro.Properties.Settings1.Default.ClientName = textBoxXClientName.Text;
    global::QuaroTro.Properties.Settings1.Default.Save();
}
#endregion 
    }
}
