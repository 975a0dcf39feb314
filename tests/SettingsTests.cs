/*
 * Drives the Settings dialog, the About box and the start-up checks through the main window
 * against simulated printers. WithSettings starts Form1 on a chosen printer, clicks its Settings
 * button, and hands the FormAdvanced dialog to a test action before closing it. Assertions read
 * Settings1.Default, the simulator's recorded state, and the message-box texts that AnswerNewForms
 * collects. Tests that change persisted settings put them back and call Save at the end, so later
 * tests start from the usual values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using ICSharpCode.SharpZipLib.Zip;
using QuaroTro.Properties;
using Xunit;
using static QuaroTro.Tests.FormTester;

namespace QuaroTro.Tests
{
    /// <summary>
    /// The Settings dialog, the About box and the start-up checks, used from the main window.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class SettingsTests
    {
        public SettingsTests()
        {
            // Printers are plugged in before any test builds a Form1, because each test starts the
            // main window on one of them.
            MainWindowTests.PlugInPrintersAndSkipStartDialogs(false);
            // A desktop session has its desktop folder; this machine may have none.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// Starts the main window on the printer, opens Settings from its button and acts on it.
        /// </summary>
        private static void WithSettings(string printer, Action<Form1, FormAdvanced> act)
        {
            // The printer is set before Form1 is constructed, so the window starts on it.
            Settings1.Default.LastPrinterUsed = printer;
            var window = new Form1();
            // Every form opened by the Settings click goes to this callback, but only FormAdvanced
            // is acted on. Closing it afterwards lets the click, and so ShowModal, return.
            ShowModal(window, () => AnswerNewForms(() => Get<ButtonX>(window, "buttonXSettings").PerformClick(), f =>
            {
                if (f is FormAdvanced)
                {
                    act(window, (FormAdvanced)f);
                    Get<ButtonX>(f, "buttonXClose").PerformClick();
                }
            }, window));
        }

        private static void Click(Form form, string button)
        {
            Get<ButtonX>(form, button).PerformClick();
        }

        private static void Press(Form box, string button)
        {
            box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// A template package: a zip of one folder holding the sample slide template under the
        /// folder's name, with the given template number.
        /// </summary>
        private static string MakePackage(string name, int number)
        {
            // The package is built from the sample templates. For example,
            // MakePackage("SlideLabel2", 2) gives SlideLabel2/SlideLabel2.svg with
            // TemplateNumber="2", zipped as SlideLabel2.qtp.
            string folder = TestPaths.NewTempFolder();
            new FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), folder, "");
            Directory.Move(folder + "/SlideLabel", folder + "/" + name);
            // The temporary SVG is removed so the package holds a single template SVG.
            File.Delete(folder + "/" + name + "/SlideLabel_tmp.svg");
            string svg = File.ReadAllText(folder + "/" + name + "/SlideLabel.svg").Replace("TemplateNumber=\"1\"", "TemplateNumber=\"" + number + "\"");
            File.Delete(folder + "/" + name + "/SlideLabel.svg");
            File.WriteAllText(folder + "/" + name + "/" + name + ".svg", svg);
            string package = folder + "/" + name + ".qtp";
            // The zip is written inside the folder it zips. Because the filter accepts only .svg
            // and .png files, the .qtp itself is left out.
            new FastZip().CreateZip(package, folder, true, "\\.(svg|png)$");
            return package;
        }

        private static string[] Listed(ItemPanel list)
        {
            // Item names hold paths, so they are reduced to file names and sorted; this keeps
            // assertions independent of panel order.
            return list.Items.Select(i => Path.GetFileName(i.Name)).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void TemplatesAreAddedRefusedRemovedRecoveredAndMadeDefaults()
        {
            // Template folders left by an earlier run are removed first, so the list starts with
            // only SlideLabel.svg.
            foreach (string left in new[] { "SlideLabel2", "Clash" }.Select(n => TemplateHandler.SlideTemplatePath + n).Where(Directory.Exists))
            {
                Directory.Delete(left, true);
            }
            Settings1.Default.ScannerDefaultTemplate = "";
            Settings1.Default.PluginDefaultTemplate = "";
            string package = MakePackage("SlideLabel2", 2);
            // Clash reuses template number 1, which SlideLabel.svg already has, so adding it must
            // be refused.
            string clash = MakePackage("Clash", 1);
            WithSettings("Torlafen XE", (window, f) =>
            {
                var list = Get<ItemPanel>(f, "itemPanel1");
                Assert.Equal(new[] { "SlideLabel.svg" }, Listed(list));

                AnswerNewForms(() => Click(f, "buttonXAddTemplate"), d => ChooseFile(d, package), f);
                Assert.Equal(new[] { "SlideLabel.svg", "SlideLabel2.svg" }, Listed(list));
                // TemplatesChanged is set once a template has been added through the dialog.
                Assert.True(f.TemplatesChanged);

                // Adding the same package again asks to overwrite. Cancel is pressed there, and
                // the file dialog is answered with the package.
                var seen = AnswerNewForms(() => Click(f, "buttonXAddTemplate"), d =>
                {
                    if (d is FormMessage) Get<ButtonX>(d, "buttonXCancel").PerformClick(); else ChooseFile(d, package);
                }, f);
                Assert.Contains(seen, t => t.Contains("Overwrite Template?"));

                seen = AnswerNewForms(() => Click(f, "buttonXAddTemplate"), d =>
                {
                    if (d is FormMessage) d.Close(); else ChooseFile(d, clash);
                }, f);
                Assert.Contains(seen, t => t.Contains("already used by SlideLabel.svg"));
                // A refused package leaves no folder in the template path.
                Assert.False(Directory.Exists(TemplateHandler.SlideTemplatePath + "Clash"));

                ((ButtonItem)list.Items.Single(i => i.Name.EndsWith("SlideLabel2.svg"))).RaiseClick();
                Click(f, "buttonXSetScannerDefault");
                ((ButtonItem)list.Items.Single(i => i.Name.EndsWith("SlideLabel2.svg"))).RaiseClick();
                Click(f, "buttonXLISDefault");
                // Both defaults were set from the selected item and are stored as the template's
                // file name.
                Assert.Equal("SlideLabel2.svg", Settings1.Default.ScannerDefaultTemplate);
                Assert.Equal("SlideLabel2.svg", Settings1.Default.PluginDefaultTemplate);
                foreach (JobSource source in new[] { JobSource.Scan, JobSource.Plugin })
                {
                    var job = new PrintJob { JobID = "Default_" + source };
                    // ParseJob returns an empty string on success. With both defaults set to
                    // SlideLabel2, jobs from both the scan and plugin sources get template 2.
                    Assert.Equal("", JobParser.Instance.ParseJob("(1);S24-01234;DOE, JOHN;0;0;111;0", ref job, source, true));
                    Assert.Equal(2, job.Template);
                }
                Click(f, "buttonXClearScannerDefault");
                Click(f, "buttonXClearLISDefault");
                // Both defaults are cleared, so their concatenation is empty.
                Assert.Equal("", Settings1.Default.ScannerDefaultTemplate + Settings1.Default.PluginDefaultTemplate);

                ((ButtonItem)list.Items.Single(i => i.Name.EndsWith("SlideLabel2.svg"))).RaiseClick();
                Click(f, "buttonXRemoveTemplates");
                // A removed template is kept as a .qtp under the deleted-templates path, which the
                // recover button reads from.
                string deleted = TemplateHandler.DeletedSlideTemplatePath + "SlideLabel2.qtp";
                Assert.True(File.Exists(deleted));
                Assert.Equal(new[] { "SlideLabel.svg" }, Listed(list));

                AnswerNewForms(() => Click(f, "buttonXRecoverDeletedTemplates"), d => ChooseFile(d, deleted), f);
                Assert.Equal(new[] { "SlideLabel.svg", "SlideLabel2.svg" }, Listed(list));
                ((ButtonItem)list.Items.Single(i => i.Name.EndsWith("SlideLabel2.svg"))).RaiseClick();
                // The recovered template is removed again, so later tests see only SlideLabel.svg.
                Click(f, "buttonXRemoveTemplates");
            });
        }

        [Fact]
        public void ChosenLanguageTurnsTheTextsAtOnce()
        {
            WithSettings("Torlafen XE", (window, f) =>
            {
                // The slide screen's Print button is read while Settings stays open, which shows
                // that the language change applies at once.
                var print = Get<ButtonX>(Get<SlideControl>(window, "_ctrlSlide"), "buttonXPrint");
                Get<ComboBoxEx>(f, "comboBoxExLanguage").SelectedIndex = (int)Languages.ChineseSimp;
                Assert.Equal("打印", print.Text);
                Get<ComboBoxEx>(f, "comboBoxExLanguage").SelectedIndex = (int)Languages.English;
                Assert.Equal("Print", print.Text);
            });
        }

        [Fact]
        public void SoftwareAndSlidePrinterSettingsReachTheProgramAndThePrinter()
        {
            WithSettings("Torlafen XE", (window, f) =>
            {
                Get<ComboBoxEx>(f, "comboBoxExLanguage").SelectedIndex = (int)Languages.English;
                // Each control writes its setting as soon as it changes, without closing the
                // dialog.
                Assert.Equal((int)Languages.English, Settings1.Default.Language);
                Get<CheckBoxX>(f, "checkBoxXFullScreen").Checked = true;
                Get<CheckBoxX>(f, "checkBoxXRequireLogin").Checked = true;
                Get<CheckBoxX>(f, "checkBoxXShowSlideLevel").Checked = false;
                Get<CheckBoxX>(f, "checkBoxXMoveAllScannedJobsToPending").Checked = true;
                Get<CheckBoxX>(f, "checkBoxXMoveAllLISJobsToPending").Checked = true;
                Assert.True(Settings1.Default.FullScreen && Settings1.Default.RequireLogin && !Settings1.Default.ShowSlideLevel);
                Assert.True(Settings1.Default.MoveAllScannedJobsToPending && Settings1.Default.MoveAllLISJobsToPending);

                Get<IntegerInput>(f, "integerInputCurrentSlideType").Value = 7;
                Click(f, "buttonXSetSlideType");
                Get<IntegerInput>(f, "integerInputBlackPrintHeat").Value = 9;
                Click(f, "buttonXSetBlackHeat");
                Get<IntegerInput>(f, "integerInputColorPrintHeat").Value = 11;
                Click(f, "buttonXSetColorHeat");
                var printer = Simulator.Get("Torlafen XE");
                Assert.Equal(7, printer.MediaType);
                // The set buttons send values to the printer; the simulator shows the black and
                // color heats at setup bytes 12 and 13.
                Assert.Equal(new byte[] { 9, 11 }, new[] { printer.Setup[12], printer.Setup[13] });
                // The heat field keeps the value just sent.
                Assert.Equal(9, Get<IntegerInput>(f, "integerInputBlackPrintHeat").Value);

                Get<CheckBoxX>(f, "checkBoxXPreload").Checked = true;
                Assert.True(TorlafenPrinters.Instance.CurrentPrinter.InPreloadMode);

                // The simulator's media count is changed behind the dialog, and the refresh button
                // reads it back into the info label.
                Simulator.Set("Torlafen XE", p => p.Media = 42);
                Click(f, "buttonXRefreshInfo");
                Assert.Contains("42", Get<LabelX>(f, "labelXPrinterInfo").Text);
            });
            // The settings changed above are reset by name through the indexer, and Save persists
            // the reset for later tests.
            foreach (string setting in new[] { "FullScreen", "RequireLogin", "MoveAllScannedJobsToPending", "MoveAllLISJobsToPending" })
            {
                Settings1.Default[setting] = false;
            }
            Settings1.Default.ShowSlideLevel = true;
            Settings1.Default.Save();
        }

        [Fact]
        public void CassettePrinterSettingsReachThePrinter()
        {
            WithSettings("Torlafen SE", (window, f) =>
            {
                // The cassette settings panel is shown when the current printer is the SE.
                Assert.True(Get<PanelEx>(f, "panelExCassetteSettings").Visible);
                Get<IntegerInput>(f, "integerInputCassetteBlackHeat").Value = 20;
                Click(f, "buttonXSetCassetteBlackHeat");
                Get<IntegerInput>(f, "integerInputCassetteColorHeat").Value = 30;
                Click(f, "buttonXSetCassetteColorHeat");
                Get<ComboBoxEx>(f, "comboBoxExCassetteMode").SelectedIndex = 1;
                Get<DoubleInput>(f, "doubleInput1").Value = 2.0;
                Click(f, "buttonXAutoModeDelay");
                var printer = Simulator.Get("Torlafen SE");
                // After the sets, the test expects the heats at setup bytes 12 and 13, mode index
                // 1 at byte 15, and the value 50 at byte 16 for a 2.0 delay.
                Assert.Equal(new byte[] { 20, 30, 1, 50 }, new[] { printer.Setup[12], printer.Setup[13], printer.Setup[15], printer.Setup[16] });

                Get<CheckBox>(f, "checkBoxShowInputEmpty").Checked = false;
                Get<CheckBox>(f, "checkBoxShowOutputFull").Checked = false;
                // Unchecking the two boxes clears both cassette warning settings at once.
                Assert.False(Settings1.Default.ShowCassettePaperOut || Settings1.Default.ShowCassetteOutputFull);
                // The hopper button opens exactly one form, which is closed straight away.
                var opened = AnswerNewForms(() => Click(f, "buttonXHopperDialog"), d => d.Close(), f);
                Assert.Single(opened);

                // Ctrl+Shift+A opens the service settings, the autoloader's idle display among them.
                Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.A));
                // This text is stored as index 1 of AutoloaderIdleString, and the simulator's
                // display shows it together with the remaining-prints line.
                Get<TextBoxX>(f, "textBoxXAutoloaderLine2").Text = "  READY TO PRINT";
                Click(f, "buttonXSetAutoloaderDisplay");
                Assert.Contains("READY TO PRINT", Simulator.Get("Torlafen SE").DisplayText);
                Assert.Contains("300 PRINTS REMAIN", Simulator.Get("Torlafen SE").DisplayText);
                Assert.Equal("  READY TO PRINT", Settings1.Default.AutoloaderIdleString[1]);
                Click(f, "buttonXRestoreAutoloaderDefaults");
                // Restoring defaults leaves the simulator's display text empty.
                Assert.Equal("", Simulator.Get("Torlafen SE").DisplayText);
            });
            Settings1.Default.ShowCassettePaperOut = true;
            Settings1.Default.ShowCassetteOutputFull = true;
            // The idle line and both warning settings are restored and saved for later tests.
            Settings1.Default.AutoloaderIdleString[1] = "  PRINTER IS ONLINE";
            Settings1.Default.Save();
        }

        [Fact]
        public void AdvancedAndNetworkSettingsOpenWithTheKeyCombination()
        {
            WithSettings("Torlafen XE", (window, f) =>
            {
                // The advanced panel stays disabled until Ctrl+Shift+A, and the key press also
                // shows the network panel.
                Assert.False(Get<ExpandablePanel>(f, "expandablePanelAdvSettings").Enabled);
                Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.A));
                Assert.True(Get<ExpandablePanel>(f, "expandablePanelAdvSettings").Enabled);
                Assert.True(Get<ExpandablePanel>(f, "expandablePanelNetworkMode").Visible);

                Get<TextBoxX>(f, "textBoxXVertOffset").Text = "3";
                Click(f, "buttonXSetVertOffset");
                Get<TextBoxX>(f, "textBoxXHorzOffset").Text = "4";
                Click(f, "buttonXSetHorzOffset");
                Get<TextBoxX>(f, "textBoxXHeadResitance").Text = "1100";
                Click(f, "buttonXSetHeadResistance");
                Get<IntegerInput>(f, "integerInputColorType2Offset").Value = -2;
                Get<IntegerInput>(f, "integerInputBlackType2Offset").Value = 3;
                // No message box appears when the two type-2 offsets are set.
                var boxes = AnswerNewForms(() =>
                {
                    Click(f, "buttonXSetColorType2Offset");
                    Click(f, "buttonXSetBlackType2Offset");
                }, d => d.Close(), f);
                Assert.Empty(boxes);
                var printer = Simulator.Get("Torlafen XE");
                // Each value lands at its own setup byte: vertical 3 at 10, horizontal 4 at 11,
                // color −2 at 8 and black 3 at 7. As an unsigned byte, −2 reads back as 254.
                Assert.Equal(new byte[] { 3, 4, 254, 3 }, new[] { printer.Setup[10], printer.Setup[11], printer.Setup[8], printer.Setup[7] });
                Assert.Equal(1100, printer.HeadResistance);

                boxes = AnswerNewForms(() => Click(f, "buttonXRibbonCalibration"), d => d.Close(), f);
                Assert.Contains(boxes, t => t.Contains("Success"));
                Click(f, "buttonXRestoreFacDefaults");
                // The printer is fetched again after the reset so its counters are current; each
                // action ran once, and the vertical offset field shows "0" again.
                printer = Simulator.Get("Torlafen XE");
                Assert.Equal(new[] { 1, 1 }, new[] { printer.RibbonCalibrations, printer.FactoryResets });
                Assert.Equal("0", Get<TextBoxX>(f, "textBoxXVertOffset").Text);

                Get<CheckBoxX>(f, "checkBoxXNetworkMode").Checked = true;
                Assert.True(Settings1.Default.NetworkMode && Get<CheckBoxX>(f, "checkBoxXServerOnlyMode").Enabled);
                // Without the dongle, checking Server Only shows a message and leaves
                // ServerOnlyMode off, while ClientOnlyMode ends up on.
                boxes = AnswerNewForms(() => Get<CheckBoxX>(f, "checkBoxXServerOnlyMode").Checked = true, d => d.Close(), f);
                Assert.Contains(boxes, t => t.Contains("QuaroTro PE dongle required to use Server Only Mode"));
                Assert.False(Settings1.Default.ServerOnlyMode);
                Assert.True(Settings1.Default.ClientOnlyMode);
                AnswerNewForms(() => Click(f, "buttonXBrowseNetwork"), d =>
                {
                    var tree = Descendants(d).OfType<TreeView>().Single();
                    // Selecting the tree's first node and pressing OK stores the desktop path as
                    // the watch folder, and the path text box shows it too.
                    tree.SelectedNode = tree.Nodes[0];
                    Descendants(d).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }, f);
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Settings1.Default.ClientServerWatchFolderPath);
                Assert.Equal(Settings1.Default.ClientServerWatchFolderPath, Get<TextBoxX>(f, "textBoxXNetworkPath").Text);
                Get<TextBoxX>(f, "textBoxXClientName").Text = "Bench 2";
                Click(f, "buttonXClientNameSet");
                Assert.Equal("Bench 2", Settings1.Default.ClientName);
                Get<CheckBoxX>(f, "checkBoxXNetworkMode").Checked = false;
                // Turning network mode off clears both NetworkMode and ClientOnlyMode.
                Assert.False(Settings1.Default.NetworkMode || Settings1.Default.ClientOnlyMode);
            });
            Settings1.Default.ClientServerWatchFolderPath = "";
            Settings1.Default.ClientName = "";
            Settings1.Default.Save();
        }

        [Fact]
        public void LoggedFieldsAreChosenAndEachPrintIsLogged()
        {
            string log = TestPaths.NewTempFolder() + "/PrintLog.txt";
            // The list starts with these four fields, and it is restored to them at the end.
            Settings1.Default.LogString.Clear();
            Settings1.Default.LogString.AddRange(new[] { "Date", "Time", "Template Info", "Output Barcode" });
            WithSettings("Torlafen XE", (window, f) =>
            {
                var available = Get<ListViewEx>(f, "listViewExAvaliableFields");
                var logged = Get<ListViewEx>(f, "listViewExLoggedFields");
                // The moves go as follows. Adding User ID gives Date, Time, Template Info, Output
                // Barcode, User ID. Removing Output Barcode leaves Date, Time, Template Info, User
                // ID. Up swaps User ID with Template Info.
                available.Items.Cast<ListViewItem>().Single(i => i.Text == "User ID").Selected = true;
                Click(f, "buttonXAdd");
                logged.Items.Cast<ListViewItem>().Single(i => i.Text == "Output Barcode").Selected = true;
                Click(f, "buttonXRemove");
                logged.Items.Cast<ListViewItem>().Single(i => i.Text == "User ID").Selected = true;
                Click(f, "buttonXUp");
                Assert.Equal(new[] { "Date", "Time", "User ID", "Template Info" }, Settings1.Default.LogString.Cast<string>().ToArray());
                // The first Down puts User ID last again. The second Down has no further place to
                // go, so the order stays as asserted.
                Click(f, "buttonXDown");
                Click(f, "buttonXDown");
                Assert.Equal(new[] { "Date", "Time", "Template Info", "User ID" }, Settings1.Default.LogString.Cast<string>().ToArray());

                AnswerNewForms(() => Click(f, "buttonXLogFile"), d => ChooseFile(d, log), f);
                Assert.Equal(log, Settings1.Default.LogFile);
            });

            // The user print code set here is the value expected in the logged User ID column.
            OutputHandler.Instance.UserPrintCode = "AD";
            var printing = new Form1();
            ShowModal(printing, () =>
            {
                Get<ButtonX>(Get<SlideControl>(printing, "_ctrlSlide"), "buttonXPrint").PerformClick();
                // The log file is created by the print, so its existence shows that the job was
                // logged.
                WaitFor(() => File.Exists(log));
                AnswerNewForms(() => Get<ButtonX>(printing, "buttonXSettings").PerformClick(), f =>
                {
                    Get<ExpandablePanel>(f, "expandablePanelLogging").Expanded = true;
                    var view = Get<ListView>(f, "listViewCurrentLog");
                    Assert.Equal(1, view.Items.Count);
                    Assert.Equal(DateTime.Now.ToShortDateString(), view.Items[0].SubItems[0].Text);
                    // The columns follow the field order chosen above: date first, then Template
                    // Info at index 2 and User ID at index 3.
                    Assert.StartsWith("1 S00-00000", view.Items[0].SubItems[2].Text);
                    Assert.Equal("AD", view.Items[0].SubItems[3].Text);
                    Click(f, "buttonXClearLog");
                    // Clearing the log deletes the file and empties the view.
                    Assert.False(File.Exists(log));
                    Assert.Equal(0, view.Items.Count);
                    f.Close();
                }, printing);
            });
            Settings1.Default.LogFile = "";
            Settings1.Default.LogString.Clear();
            Settings1.Default.LogString.AddRange(new[] { "Date", "Time", "Template Info", "Output Barcode" });
            Settings1.Default.Save();
        }

        [Fact]
        public void SoftwareInfoShowsTheVersionAndAsksTheUpdaterForUpdates()
        {
            string versions = TestPaths.ProgramFile("SWFWUpdater/LatestVersions.txt");
            // The original versions text is kept so the finally block can restore the file
            // whatever the asserts do.
            string latest = File.ReadAllText(versions);
            try
            {
                WithSettings("Torlafen XE", (window, f) =>
                {
                    Get<ExpandablePanel>(f, "expandablePanelSoftwareInfo").Expanded = true;
                    Assert.Equal("QuaroTro<br/>Version 1.0.0.0", Get<LabelX>(f, "labelXVersion").Text);
                    Click(f, "buttonXTransferLicenseToComputer");
                    Click(f, "buttonXTransferLicenseToUSB");
                    // After the two transfer clicks, the dialog reports no licenses on this
                    // computer.
                    Assert.Equal("Licenses on this computer: 0", Get<LabelX>(f, "labelXLicenseInfo").Text);

                    // The cassette printer is up to date; its robot (2.11) is not.
                    var boxes = AnswerNewForms(() => Click(f, "buttonXCheckForUpdates"), d => d.Close(), f);
                    Assert.Contains(boxes, t => t.Contains("|An update is available. Install it now?"));

                    // Setting the listed robot version to 2.11 makes everything up to date, which
                    // is the baseline for the next two checks.
                    string upToDate = latest.Replace("robot 3.05", "robot 2.11");
                    File.WriteAllText(versions, upToDate);
                    boxes = AnswerNewForms(() => Click(f, "buttonXCheckForUpdates"), d => d.Close(), f);
                    Assert.Contains(boxes, t => t.Contains("The software and firmware are up to date."));

                    // A newer listed slide firmware version brings the update prompt back.
                    File.WriteAllText(versions, upToDate.Replace("slide 1.42", "slide 1.50"));
                    boxes = AnswerNewForms(() => Click(f, "buttonXCheckForUpdates"), d => d.Close(), f);
                    Assert.Contains(boxes, t => t.Contains("An update is available. Install it now?"));

                    // A newer listed software version produces a message saying the program closes
                    // to install it.
                    File.WriteAllText(versions, upToDate.Replace("software 1.0.0.0", "software 1.1.0.0"));
                    boxes = AnswerNewForms(() => Click(f, "buttonXCheckForUpdates"), d => d.Close(), f);
                    Assert.Contains(boxes, t => t.Contains("The program closes to install it."));
                });
            }
            finally
            {
                File.WriteAllText(versions, latest);
            }
        }
        [Fact]
        public void AboutBoxShowsTheProductAndSavesTheSupportReport()
        {
            var window = new Form1();
            ShowModal(window, () => AnswerNewForms(() => Get<PanelEx>(window, "panelExLogo").PerformClick(), about =>
            {
                // The About box shows the title, the version with the current language, and the
                // OEMInfo setting.
                Assert.Equal("About QuaroTro", Get<LabelX>(about, "labelXTitle").Text);
                Assert.Equal("Version 1.0.0.0<br/>Language: English", Get<LabelX>(about, "labelXApplicationVersion").Text);
                Assert.Equal(Settings1.Default.OEMInfo, Get<LabelX>(about, "labelX1").Text);

                var boxes = AnswerNewForms(() => Get<ButtonX>(about, "buttonXGenerateReport").PerformClick(), d => d.Close(), about);
                const string savedTo = "The support report was saved to ";
                // The collected message text is split on '|', and the part that starts with the
                // saved-to sentence gives the report path. The report itself is that path plus
                // ".zip".
                string saved = boxes.Single().Split('|').Single(t => t.StartsWith(savedTo)).Substring(savedTo.Length);
                Assert.True(File.Exists(saved + ".zip"), saved);
                File.Delete(saved + ".zip");

                // The cassette printer is up to date; its robot (2.11) is not.
                boxes = AnswerNewForms(() => Get<ButtonX>(about, "buttonXCheckForUpdates").PerformClick(), d => d.Close(), about);
                Assert.Contains(boxes, t => t.Contains("|An update is available. Install it now?"));
                about.Close();
            }, window));
        }

        [Fact]
        public void StartCountsLaunchesForTheUpdateCheckAndRemindsToRegister()
        {
            // Worked example: a count of 2 becomes 3 after one start, so no update check runs on
            // this launch. The registration reminder appears and is dismissed with Do not show
            // again.
            Settings1.Default.timesSinceLastUpdateCheck = 2;
            Settings1.Default.ShowRegistration = true;
            Settings1.Default.Save();
            var seen = AnswerNewForms(() => ShowModal(new Form1(), () => { }), f =>
            {
                if (f is FormRegister)
                {
                    Get<CheckBoxX>(f, "checkBoxXDoNotShowAgain").Checked = true;
                    f.Close();
                }
            });
            Assert.Contains(seen, t => t.Contains("Do not show again"));
            // Checking Do not show again clears ShowRegistration, so the next start below shows no
            // reminder.
            Assert.False(Settings1.Default.ShowRegistration);
            Assert.Equal(3, Settings1.Default.timesSinceLastUpdateCheck);

            // A count one above the launch interval makes the next start run the update check,
            // which resets the count to 0.
            Settings1.Default.timesSinceLastUpdateCheck = Settings1.Default.checkForUpdateEveryXLaunches + 1;
            seen = AnswerNewForms(() => ShowModal(new Form1(), () => { }), f => f.Close());
            Assert.DoesNotContain(seen, t => t.Contains("Do not show again"));
            Assert.Equal(0, Settings1.Default.timesSinceLastUpdateCheck);
        }
    }
}
