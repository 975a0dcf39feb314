/*
 * Backs the Settings dialog. Load fills every control from Settings1 and the current printer while
 * _fLoadingForm is set, so the change handlers that save settings stay quiet; UpdateUI raises the
 * same flag while it copies printer values into controls. The panel handlers keep at most one
 * expandable panel open. Printer buttons go through SetPrinterValue, which sends one value and
 * then re-reads the printer through UpdateUI. Removing a template packs its folder into a zip
 * before deleting it, and the logging section edits Settings1.LogString, whose order drives both
 * field lists and the log view's columns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using ICSharpCode.SharpZipLib.Zip;

namespace QuaroTro
{
    /// <summary>
    /// The handlers and helpers of the Settings dialog that its designer wires and its other parts
    /// call.
    /// </summary>
    public sealed partial class FormAdvanced
    {
        /// <summary>
        /// The fields that can be logged; UpdateLogFields offers the ones not yet logged, in this
        /// order.
        /// </summary>
        private static readonly string[] LogFields = { LogDate, LogTime, LogTemplateInfo, LogBarcodeOut, LogUserName, LogUserID };

        #region Form

        /// <summary>
        /// Fills every control from the settings and the current printer; the change handlers
        /// guarded by _fLoadingForm stay quiet until the end.
        /// </summary>
        private void FormAdvanced_Load(object sender, EventArgs e)
        {
            _fLoadingForm = true;
            // The designer leaves Advanced Settings open over the other panels; it opens only
            // once enabled.
            expandablePanelAdvSettings.Expanded = false;
            // Enum.GetValues returns the values sorted, and Languages runs 0 to 18 without gaps,
            // so each item's index equals its enum number, which lets SelectedIndex and
            // Settings1.Language hold the same integer.
            foreach (Languages language in Enum.GetValues(typeof(Languages)))
            {
                comboBoxExLanguage.Items.Add(new ComboItem { Text = language.ToString() });
            }
            // Set while _fLoadingForm is true, so the selection handler neither saves nor raises
            // LanguageChanged.
            comboBoxExLanguage.SelectedIndex = Properties.Settings1.Default.Language;

            checkBoxXFullScreen.Checked = Properties.Settings1.Default.FullScreen;
            checkBoxXRequireLogin.Checked = Properties.Settings1.Default.RequireLogin;
            checkBoxXShowSlideLevel.Checked = Properties.Settings1.Default.ShowSlideLevel;
            checkBoxXMoveAllScannedJobsToPending.Checked = Properties.Settings1.Default.MoveAllScannedJobsToPending;
            checkBoxXMoveAllLISJobsToPending.Checked = Properties.Settings1.Default.MoveAllLISJobsToPending;
            checkBoxShowInputEmpty.Checked = Properties.Settings1.Default.ShowCassettePaperOut;
            checkBoxShowOutputFull.Checked = Properties.Settings1.Default.ShowCassetteOutputFull;

            var idleLines = new[] { textBoxXAutoloaderLine1, textBoxXAutoloaderLine2, textBoxXAutoloaderLine3, textBoxXAutoloaderLine4 };
            for (int i = 0; i < idleLines.Length && i < Properties.Settings1.Default.AutoloaderIdleString.Count; i++)
            {
                idleLines[i].Text = Properties.Settings1.Default.AutoloaderIdleString[i];
            }

            // With no current printer the `is` test is false, so the slide panel is shown.
            bool cassette = _torlafenPrinters.CurrentPrinter is CassettePrinter;
            panelExCassetteSettings.Visible = cassette;
            panelExSlideSettings.Visible = !cassette;
            if (_torlafenPrinters.CurrentPrinter != null)
            {
                UpdateUI();
            }

            ReloadTemplateList();
            UpdateLISDefaultButtons();
            UpdateScannerDefaultButtons();

            _logFile = OutputHandler.LogFile;
            textBoxXLogFile.Text = _logFile;
            UpdateLogFields();
            UpdateLogView();

            UpdateSoftwareInfo();
            UpdatePlugins();

            checkBoxXNetworkMode.Checked = Properties.Settings1.Default.NetworkMode;
            checkBoxXServerOnlyMode.Checked = Properties.Settings1.Default.ServerOnlyMode;
            checkBoxXClientOnlyMode.Checked = Properties.Settings1.Default.ClientOnlyMode;
            textBoxXNetworkPath.Text = Properties.Settings1.Default.ClientServerWatchFolderPath;
            textBoxXClientName.Text = Properties.Settings1.Default.ClientName;
            LoadNetworkModeUI();

            // Cleared only here, after every control is filled; from now on each change handler
            // writes straight to the settings.
            _fLoadingForm = false;
        }

        /// <summary>
        /// Ctrl+Shift+A opens the service settings: Advanced Settings becomes usable with its
        /// ribbon calibration, and Network Mode is shown.
        /// </summary>
        private void FormAdvanced_KeyDown(object sender, KeyEventArgs e)
        {
            // The panel and buttons are opened only here; nothing in this dialog hides them again.
            if (e.Control && e.Shift && e.KeyCode == Keys.A)
            {
                expandablePanelAdvSettings.Enabled = true;
                buttonXRibbonCalibration.Visible = true;
                expandablePanelNetworkMode.Visible = true;
                e.Handled = true;
            }
        }

        private void buttonXClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void OnTemplateAdded(EventArgs e)
        {
            if (AddingTemplate != null)
                AddingTemplate(this, e);
        }

        private void OnUpdateMainUI(EventArgs e)
        {
            if (UpdateMainUI != null)
                UpdateMainUI(this, e);
        }

        private static Font AppropriateFont(Graphics g, float minFontSize, float maxFontSize, Size layoutSize, string s, Font f, out SizeF extent)
        {
            return Form1.AppropriateFont(g, minFontSize, maxFontSize, layoutSize, s, f, out extent);
        }

        /// <summary>
        /// Fits the title text to its label, in the status text colour.
        /// </summary>
        private void OnPaint_TitleTextLabel(object sender, PaintEventArgs e)
        {
            var label = (LabelX)sender;
            // A plain copy of the label's font at its current size is what the fitting routine
            // measures against.
            using (var font = new Font(label.Font.Name, label.Font.SizeInPoints))
            {
                SizeF realSize;
                // The current size is the upper bound, so fitting can only shrink the text and
                // never makes it larger again.
                using (var fitted = AppropriateFont(e.Graphics, 5F, label.Font.SizeInPoints, label.Size, label.Text, font, out realSize))
                {
                    // The font is replaced only when the fitted size really differs; once the text
                    // fits, later repaints find the same size and leave the font alone.
                    if (Math.Abs(fitted.SizeInPoints - label.Font.SizeInPoints) > 0.000001)
                    {
                        label.Font = new Font(label.Font.FontFamily, fitted.SizeInPoints, label.Font.Style);
                    }
                }
            }
            label.ForeColor = Properties.Settings1.Default.OEMStatusText;
        }

        #endregion

        #region Panels

        /// <summary>
        /// Opening one panel collapses the others.
        /// </summary>
        private void CollapseAllBut(ExpandablePanel opened, ExpandedChangeEventArgs e)
        {
            // ExpandedChanging fires for collapsing too; returning then keeps a collapse from
            // closing the other panels.
            if (!e.NewExpandedValue) return;
            // The list holds all seven panels, so opening any panel whose handler calls this
            // closes whichever other one is open.
            foreach (var panel in new[] { expandablePanelAdvSettings, expandablePanelSWSettings, expandablePanelPrinterInfo,
                         expandablePanelTemplates, expandablePanelSoftwareInfo, expandablePanelLogging, expandablePanelNetworkMode })
            {
                if (panel != opened && panel.Expanded)
                    panel.Expanded = false;
            }
        }

        private void expandablePanelAdvSettings_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            CollapseAllBut(expandablePanelAdvSettings, e);
        }

        private void expandablePanelSWSettings_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            CollapseAllBut(expandablePanelSWSettings, e);
        }

        private void expandablePanel1_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            CollapseAllBut(expandablePanelPrinterInfo, e);
        }

        private void expandablePanelTemplates_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            CollapseAllBut(expandablePanelTemplates, e);
        }

        private void expandablePanelLogging_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            CollapseAllBut(expandablePanelLogging, e);
        }

        private void expandablePanelLogging_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            if (e.NewExpandedValue)
                UpdateLogView();
        }

        private void expandablePanelAdvSettings_Click(object sender, EventArgs e)
        {
        }

        private void expandablePanelSWSettings_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Settings

        private void comboBoxExLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected; that case saves nothing.
            if (_fLoadingForm || comboBoxExLanguage.SelectedIndex < 0) return;

            // The index is the Languages number (see Load), so it is stored as is and a
            // LanguageChanged listener can read it back from the settings.
            Properties.Settings1.Default.Language = comboBoxExLanguage.SelectedIndex;
            Properties.Settings1.Default.Save();
            if (LanguageChanged != null)
                LanguageChanged(this, EventArgs.Empty);
        }

        private void checkBoxXFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            if (_fLoadingForm) return;

            Properties.Settings1.Default.FullScreen = checkBoxXFullScreen.Checked;
            Properties.Settings1.Default.Save();
        }

        private void checkBoxXRequireLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (_fLoadingForm) return;

            Properties.Settings1.Default.RequireLogin = checkBoxXRequireLogin.Checked;
            Properties.Settings1.Default.Save();
        }

        #endregion

        #region Printer settings

        /// <summary>
        /// Sends the setting of the button pressed to the current printer, then shows what the
        /// printer reports. The slide and cassette panels share the heat buttons' handlers; the
        /// button pressed picks the input.
        /// </summary>
        private void SetPrinterValue(object button, string what)
        {
            // A null current printer throws inside the try and is logged; the UpdateUI call below
            // then returns at its own null check.
            TorlafenPrinter printer = _torlafenPrinters.CurrentPrinter;
            try
            {
                bool done;
                // The slide and cassette heat inputs share one setter; the ternary picks whichever
                // input belongs to the pressed button.
                if (button == buttonXSetBlackHeat || button == buttonXSetCassetteBlackHeat)
                    done = printer.SetOverallBlackPrintHeat((byte)(button == buttonXSetCassetteBlackHeat ? integerInputCassetteBlackHeat : integerInputBlackPrintHeat).Value);
                else if (button == buttonXSetColorHeat || button == buttonXSetCassetteColorHeat)
                    done = printer.SetOverallColorPrintHeat((byte)(button == buttonXSetCassetteColorHeat ? integerInputCassetteColorHeat : integerInputColorPrintHeat).Value);
                else if (button == buttonXSetVertOffset)
                    done = printer.SetVertOffset(Convert.ToByte(textBoxXVertOffset.Text));
                else if (button == buttonXSetHorzOffset)
                    done = printer.SetHorzOffset(Convert.ToByte(textBoxXHorzOffset.Text));
                else if (button == buttonXSetHeadResistance)
                    done = printer.SetHeadResistance(Convert.ToUInt16(textBoxXHeadResitance.Text));
                else
                    done = printer.RestoreFacDefaults();
                // A false result is logged but still followed by the re-read, so the controls show
                // what the printer really holds.
                if (!done)
                    _trace.LogError("Setting " + what + " failed");
            }
            catch (Exception ex)
            {
                _trace.LogException("Setting " + what, ex);
            }
            // Waits one second on the UI thread before reading the status back, so the dialog does
            // not respond during that time.
            System.Threading.Thread.Sleep(1000);
            UpdateUI();
        }

        private void buttonXSetBlackHeat_Click(object sender, EventArgs e)
        {
            SetPrinterValue(sender, "black print heat");
        }

        private void buttonXSetColorHeat_Click(object sender, EventArgs e)
        {
            SetPrinterValue(sender, "colour print heat");
        }

        private void buttonXSetVertOffset_Click(object sender, EventArgs e)
        {
            SetPrinterValue(sender, "vertical offset");
        }

        private void buttonXSetHorzOffset_Click(object sender, EventArgs e)
        {
            SetPrinterValue(sender, "horizontal offset");
        }

        private void buttonXSetHeadResistance_Click(object sender, EventArgs e)
        {
            SetPrinterValue(sender, "head resistance");
        }

        private void buttonXRestoreFacDefaults_Click(object sender, EventArgs e)
        {
            SetPrinterValue(sender, "factory defaults");
        }

        private void buttonXRefreshInfo_Click(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Reads the current printer and shows its values in the printer panels.
        /// </summary>
        private void UpdateUI()
        {
            var printer = _torlafenPrinters.CurrentPrinter;
            // The 3 is the status-read retry count the information views use; if the read fails
            // the controls keep their previous values.
            if (printer == null || !printer.GetStatus(3, printer)) return;

            // The previous flag is restored instead of cleared, so a call made during Load stays
            // guarded until Load ends.
            bool loading = _fLoadingForm;
            _fLoadingForm = true;
            integerInputCurrentSlideType.Value = printer.MediaType;
            checkBoxXPreload.Checked = printer.InPreloadMode;
            integerInputBlackPrintHeat.Value = printer.OverallBlackPrintHeat;
            integerInputColorPrintHeat.Value = printer.OverallColorPrintHeat;
            // The cassette heat inputs show the same two printer values as the slide inputs; only
            // one of the two panels is visible.
            integerInputCassetteBlackHeat.Value = printer.OverallBlackPrintHeat;
            integerInputCassetteColorHeat.Value = printer.OverallColorPrintHeat;
            integerInputBlackType2Offset.Value = printer.RibbonBurnAdjustMono2;
            integerInputColorType2Offset.Value = printer.RibbonBurnAdjustColor2;
            textBoxXVertOffset.Text = printer.TOFOffset.ToString();
            textBoxXHorzOffset.Text = printer.HorzOffset.ToString();
            textBoxXHeadResitance.Text = printer.HeadResistance.ToString();
            var cassettePrinter = printer as CassettePrinter;
            if (cassettePrinter != null)
            {
                comboBoxExCassetteMode.SelectedIndex = cassettePrinter.LoadControlMode;
                doubleInput1.Value = cassettePrinter.LoadControlDelay;
            }
            labelXPrinterInfo.Text = printer.GetString(true);
            _fLoadingForm = loading;
        }

        #endregion

        #region Templates

        /// <summary>
        /// One checkable item per template of the current printer's type, named by its full path.
        /// </summary>
        private void ReloadTemplateList()
        {
            itemPanel1.Items.Clear();
            // The item's Name carries the template's full path; buttonXRemoveTemplates_Click takes
            // the template folder from it.
            foreach (var template in GetTemplateHandler().Templates)
            {
                itemPanel1.Items.Add(new ButtonItem
                {
                    Name = template.FullPath,
                    Text = Path.GetFileNameWithoutExtension(template.TemplateName),
                    AutoCheckOnClick = true
                });
            }
            itemPanel1.RecalcLayout();
        }

        /// <summary>
        /// True, after telling the user, when a package's template number belongs to a template in
        /// another folder of the current printer's type.
        /// </summary>
        private bool CheckIfTemplateIdAlreadyUsed(string templatePackage)
        {
            // One temp file is reused for every SVG entry and overwritten each time; the finally
            // block deletes it on every exit, including the early return.
            string tempFile = Path.GetTempFileName();
            try
            {
                using (var zip = new ZipFile(templatePackage))
                {
                    foreach (ZipEntry entry in zip)
                    {
                        // Only entries ending in lower-case .svg are checked, and working copies
                        // ending in _tmp.svg are skipped.
                        if (!entry.Name.EndsWith(".svg") || entry.Name.EndsWith("_tmp.svg")) continue;

                        using (var input = zip.GetInputStream(entry))
                        using (var output = File.Create(tempFile))
                        {
                            input.CopyTo(output);
                        }
                        int templateNumber = new SVGParser(ParserType.Input).GetTemplateForFile(tempFile);
                        // The first path segment of the entry is its template folder, the same
                        // layout the remove handler writes.
                        string folder = entry.Name.Split('/')[0];
                        TemplateFile used = null;
                        foreach (TemplateFile t in GetTemplateHandler().Templates)
                        {
                            // A match in the same folder name is not a conflict, so a package for
                            // an existing folder passes. Example: entry A/a.svg with number 12
                            // conflicts with a template numbered 12 under folder B, but not with
                            // one under folder A.
                            if (used == null && t.TemplateNumber == templateNumber && new DirectoryInfo(Path.GetDirectoryName(t.FullPath)).Name != folder)
                                used = t;
                        }
                        if (used != null)
                        {
                            var msg = new FormMessage();
                            msg.Title = "Template ID in use";
                            msg.Message = "Template " + templateNumber + " is already used by " + used.TemplateName + ".";
                            msg.ShowDialog();
                            // The first conflict ends the check; later entries are not examined.
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the package is logged and the method answers false.
                _trace.LogException("Checking template ID of " + templatePackage, ex);
            }
            finally
            {
                File.Delete(tempFile);
            }
            return false;
        }

        /// <summary>
        /// Packs each chosen template's folder into _deletedTemplates, from where Recover brings it
        /// back, tells the main window and removes the folder.
        /// </summary>
        private void buttonXRemoveTemplates_Click(object sender, EventArgs e)
        {
            // The archive folder depends on the printer type, matching the template list loaded
            // for that type.
            string deletedFolder = _torlafenPrinters.CurrentPrinter is CassettePrinter ? TemplateHandler.DeletedCassetteTemplatePath : TemplateHandler.DeletedSlideTemplatePath;
            // Iterates a copy of the selection taken before any folder is removed; the list itself
            // is rebuilt only after the loop.
            foreach (ButtonItem item in new System.Collections.ArrayList(itemPanel1.SelectedItems))
            {
                try
                {
                    var folder = new DirectoryInfo(Path.GetDirectoryName(item.Name));
                    Directory.CreateDirectory(deletedFolder);
                    // Joined by plain concatenation, so the deleted-template path has to end with
                    // a directory separator; the package is named after the template folder.
                    string package = deletedFolder + folder.Name + "." + Properties.Settings1.Default.TemplateExtension;
                    // Removes any earlier package of the same name, so the newest removal replaces
                    // it.
                    File.Delete(package);
                    using (var zip = ZipFile.Create(package))
                    {
                        zip.BeginUpdate();
                        // Only the folder's top-level files are packed, each under "folder/file"
                        // so the package keeps its folder name.
                        foreach (var file in folder.GetFiles())
                            zip.Add(file.FullName, folder.Name + "/" + file.Name);
                        zip.CommitUpdate();
                    }
                    _trace.LogMsg("Removing template " + item.Name);
                    TemplatesChanged = true;
                    if (TemplateDeleted != null)
                        TemplateDeleted(this, new TemplateDeleteEvent(Path.GetFileName(item.Name)));
                    // Deleted last: if packing throws, the catch skips this line and the folder
                    // stays in place.
                    folder.Delete(true);
                }
                catch (Exception ex)
                {
                    _trace.LogException("Removing template " + item.Name, ex);
                }
            }
            // Refreshed once after all removals, so the list drops every deleted folder in one
            // pass.
            GetTemplateHandler().RefreshTemplates();
            ReloadTemplateList();
        }

        #endregion

        #region Logging

        /// <summary>
        /// Logged fields in their order; the others are available to add.
        /// </summary>
        private void UpdateLogFields()
        {
            listViewExLoggedFields.Items.Clear();
            listViewExAvaliableFields.Items.Clear();
            // The logged list keeps the saved order, and that order also sets the log view's
            // columns.
            foreach (string field in Properties.Settings1.Default.LogString)
                listViewExLoggedFields.Items.Add(field);
            foreach (string field in LogFields)
                if (!Properties.Settings1.Default.LogString.Contains(field))
                    listViewExAvaliableFields.Items.Add(field);
        }

        private void panelExAdd_Click(object sender, EventArgs e)
        {
            // Selected fields are appended to the end of LogString; the up and down buttons
            // reorder them afterwards.
            foreach (ListViewItem item in listViewExAvaliableFields.SelectedItems)
                Properties.Settings1.Default.LogString.Add(item.Text);
            Properties.Settings1.Default.Save();
            UpdateLogFields();
        }

        private void panelExRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewExLoggedFields.SelectedItems)
                Properties.Settings1.Default.LogString.Remove(item.Text);
            Properties.Settings1.Default.Save();
            UpdateLogFields();
        }

        private void buttonXUp_Click(object sender, EventArgs e)
        {
            MoveLogField(-1);
        }

        private void buttonXDown_Click(object sender, EventArgs e)
        {
            MoveLogField(1);
        }

        private void MoveLogField(int step)
        {
            // Only the first selected field moves, by one place per press.
            if (listViewExLoggedFields.SelectedItems.Count == 0) return;
            var fields = Properties.Settings1.Default.LogString;
            string field = listViewExLoggedFields.SelectedItems[0].Text;
            int index = fields.IndexOf(field);
            // A move past either end is ignored. Example: with [Date, Time, User] and Time
            // selected, step -1 gives index 0, so Time is removed and reinserted there, giving
            // [Time, Date, User], and item 0 is selected again.
            if (index + step < 0 || index + step >= fields.Count) return;

            fields.RemoveAt(index);
            fields.Insert(index + step, field);
            Properties.Settings1.Default.Save();
            UpdateLogFields();
            // UpdateLogFields rebuilt the list and dropped the selection, so the moved field is
            // selected again at its new place.
            listViewExLoggedFields.Items[index + step].Selected = true;
        }

        private void panelExLogFile_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = _logFile;
            // Choosing an existing file raises no overwrite prompt; the file is only selected
            // here, not written.
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

            _logFile = saveFileDialog1.FileName;
            textBoxXLogFile.Text = _logFile;
            Properties.Settings1.Default.LogFile = _logFile;
            // Stored in the settings so later logging uses the chosen file.
            Properties.Settings1.Default.Save();
            UpdateLogView();
        }

        /// <summary>
        /// Shows the print log, one row per printed job, one column per logged field.
        /// </summary>
        private void UpdateLogView()
        {
            listViewCurrentLog.Items.Clear();
            // Columns are rebuilt from the current LogString, so a reordered or changed field list
            // shows at once.
            listViewCurrentLog.Columns.Clear();
            foreach (string field in Properties.Settings1.Default.LogString)
                listViewCurrentLog.Columns.Add(field, 120);
            // With no log file only the empty columns are shown.
            if (string.IsNullOrEmpty(_logFile) || !File.Exists(_logFile)) return;

            // Each line becomes one row split on tabs; the i-th value lands under the i-th column.
            foreach (string line in File.ReadAllLines(_logFile))
                listViewCurrentLog.Items.Add(new ListViewItem(line.Split('\t')));
        }

        #endregion

        private void UpdateSoftwareInfo()
        {
            // The product name and licence count follow the licence check; the count shown is only
            // ever 1 or 0.
            bool licensed = LicenseManager.IsLicenseFound(Application.StartupPath);
            // LabelX renders the <br/> markup as a line break; %VER% in the localised string is
            // replaced with the program version.
            labelXVersion.Text = (licensed ? Properties.Settings1.Default.OEMProProductName : Properties.Settings1.Default.OEMProductName) +
                "<br/>" + _myStringHandler.GetString("ApplicationVersion").Replace("%VER%", Application.ProductVersion);
            labelXLicenseInfo.Text = _myStringHandler.GetString("LicensesOnComputer").Replace("%COUNT%", licensed ? "1" : "0");
        }
    }
}
